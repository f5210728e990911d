/*
 * Shows one job with its tasks and drives its status changes through `IJobService`. The job id
 * comes from the `JobId` intent extra. `RefreshActivity` reloads the job, its tasks and the unread
 * message count, then hands the drawing to `UpdateUI` on the UI thread. `UpdateUI` rebuilds the
 * task adapter and header, then calls `UpdateJobButton`, which picks the left and right buttons
 * and the status label from the job's status. `OnLeft` and `OnRight` call the service for reject,
 * accept, start, interrupt or finish, and patch the local status so the buttons change before the
 * next reload. A one-second timer reloads only while `NeedToRefresh` is set, and the validation
 * dialog text and scroll position survive activity recreation through the saved bundle.
 */
namespace JobDispatch.Client.Android.JobDetail
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Reflection;
    using System.Timers;
    using Base;
    using Core;
    using Core.Business.Model;
    using Core.Services;
    using Core.Utils;
    using JobList;
    using JobMessageList;
    using TaskDetail;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.Net;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;
    using Rms.Models.Enums;
    using Result = global::Android.App.Result;
    using Timer = System.Timers.Timer;
    using Microsoft.Practices.Unity;

    [Activity(Name = "drametec.activity.jobdetailactivity")]
    public class JobDetailActivity : JobDispatchActivity
    {
        /// <summary>
        /// Holds the text of the validation dialog while it is showing. The OK button clears it,
        /// `OnSaveInstanceState` saves it when it is not empty, and `OnCreate` shows the dialog
        /// again from it.
        /// </summary>
        private string _validationRulesDialogText = string.Empty;

        /// <summary>
        /// A value of -1 means no scroll position was saved. `UpdateUI` uses a saved position only
        /// when no task is focused.
        /// </summary>
        private int _visiblePosition = -1;
        private const string ValidationDialogTextBundle = "validationdialogtext";

        #region Service

        private IJobService _jobService;

        #endregion

        #region private fields

        private IJobMessageService _messageService;
        /// <summary>
        /// Set from the `JobId` extra, or -1 when the extra is absent. `OnNewIntent` and
        /// `OnModifiedOfflineJob` replace it.
        /// </summary>
        private long _jobId;

        /// <summary>
        /// Reloaded on each refresh. Between reloads, `OnLeft` and `OnRight` overwrite
        /// `JobStatusId` locally after service calls.
        /// </summary>
        private Job _theJob;

        /// <summary>
        /// A value of -1 means no task is focused. It is set when a task is opened or when the task
        /// screen returns `NextTaskId`, and `UpdateUI` scrolls to it.
        /// </summary>
        private long _focusedTaskId;

        private ListView _tasksListView;

        // Task list refresh timer 
        private Timer _listRefresh;

        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Written by `RefreshActivity`, which may run on the timer thread, and read by `UpdateUI`
        /// on the UI thread.
        /// </summary>
        private int _unreadMessagesCount;

        /// <summary>
        /// These are cached so that `UpdateJobButton` can remove and then re-add the same delegate
        /// instances. A new lambda on each call would not match on `-=`, so handlers would pile up
        /// and one tap would run the action several times.
        /// </summary>
        private EventHandler _rightHandler;
        private EventHandler _leftHandler;

        #endregion

        #region JobDispatchActivity implementation

        /// <summary>
        /// Set only when the activity was opened with the updated-notification extra.
        /// `OnActivityBind` uses it together with the id below.
        /// </summary>
        private bool _clearUpdatedNotifications;
        private int _notificationIdForClearing;
        private AlertDialog.Builder _validationRulesDialog;

        /// <summary>
        /// True only between `OnRight` starting the job and `OnListItemClick` passing it on as the
        /// `StartTask` extra. It is reset right after.
        /// </summary>
        private bool _startTask;

        protected override void OnCreate(Bundle bundle)
        {
            // Only the `Settings` bit is on, and `DrawerListAdapter` keeps just the entries whose
            // `Id` overlaps this mask.
            MenuItemsMask = (uint)MenuItemEnum.Settings;

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.JobDetail);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _jobService = App.Container.Resolve<IJobService>();
            _messageService = App.Container.Resolve<IJobMessageService>();

            UserId = Configuration.Instance.LastLoginId;

            _jobId = Intent.GetLongExtra("JobId", -1);

            _tasksListView = FindViewById<ListView>(Resource.Id.jobDetailList);

            _tasksListView.FastScrollEnabled = true;

            View header = LayoutInflater.Inflate(Resource.Layout.JobListHeader, null);
            // The header is not selectable and occupies list position 0, so list positions are one
            // ahead of adapter indexes. It is added before any adapter is set, which older Android
            // versions require.
            _tasksListView.AddHeaderView(header, "Job", false);
            _tasksListView.ItemClick += OnListItemClick;

            // The timer starts at once and fires every 1000 ms on a thread-pool thread, not on the
            // UI thread. `OnRefreshTimer` does work only when `NeedToRefresh` is set.
            _listRefresh = new Timer { Interval = 1000, Enabled = true };
            _listRefresh.Elapsed += OnRefreshTimer;

            SupportActionBar.SetCustomView(Resource.Layout.CustomAbsLayout);
            SupportActionBar.SetDisplayShowCustomEnabled(true);


            var indicatorBtn = FindViewById<ImageView>(Resource.Id.indicatorBtn);
            indicatorBtn.Click += MenuMessages;

            Bundle extras = Intent.Extras;
            _clearUpdatedNotifications = false;
            if (extras != null && extras.ContainsKey("jobdispatchnotificationdeletebroadcastupdated"))
            {
                _notificationIdForClearing = extras.GetInt("jobdispatchnotificationdeletebroadcastupdated", -1);
                _clearUpdatedNotifications = true;
            }

            // One builder is reused for every validation message, and `SetMessage` is called again
            // before each `Show`.
            _validationRulesDialog = new AlertDialog.Builder(this);
            _validationRulesDialog.SetCancelable(true);
            _validationRulesDialog.SetTitle(Resource.String.startTaskValidationDialogTitle);
            _validationRulesDialog.SetPositiveButton(Resource.String.commonOkBtn,
                delegate
                {
                    _validationRulesDialogText = string.Empty;
                });

            // A non-null bundle means the activity is being recreated. The saved scroll position
            // is restored and a pending validation message is shown again.
            if (bundle != null)
            {
                _visiblePosition = bundle.GetInt("VisiblePosition", -1);
                _validationRulesDialogText = bundle.GetString(ValidationDialogTextBundle);
                if (!string.IsNullOrEmpty(_validationRulesDialogText))
                {
                    _validationRulesDialog.SetMessage(_validationRulesDialogText);
                    _validationRulesDialog.Show();
                }
            }

            _focusedTaskId = -1L;
        }

        protected override void OnResume()
        {
            base.OnResume();
            // `RefreshActivity` runs synchronously on the UI thread here and clears the flag at
            // its end. The timer is enabled again afterwards.
            NeedToRefresh = true;
            RefreshActivity();
            _listRefresh.Enabled = true;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Stops timer refreshes while the activity is not in the foreground.
            _listRefresh.Enabled = false;
        }

        protected override void OnDestroy()
        {
            _listRefresh.Dispose();
            base.OnDestroy();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // A new intent can switch this activity to another job, with -1 when the extra is
            // missing, and the activity reloads at once.
            _jobId = intent.GetLongExtra("JobId", -1);
            RefreshActivity();
        }

        public override void OnBackPressed()
        {
            // Back always leads to the job list and finishes this screen, instead of following the
            // default back stack.
            BackToJobList();
        }

        public override void OnModifiedOfflineJob(long offlineJobId, long serverJobId)
        {
            // Swap in the server copy only when the job shown is the offline one that was
            // replaced. _jobId follows the server id, since RefreshActivity reloads by it.
            if (_theJob != null && _theJob.JobId == offlineJobId)
            {
                _jobId = serverJobId;
                _theJob = _jobService.GetJob(serverJobId, UserId);
                RefreshActivity();
            }
        }

        private void MenuMessages(object sender, EventArgs eventArgs)
        {
            var commentsIntent = new Intent(this, typeof(JobMessageListActivity));
            commentsIntent.AddFlags(ActivityFlags.ReorderToFront);
            // Opens the message list for the job that is currently loaded.
            commentsIntent.PutExtra("JobId", _theJob.JobId);
            StartActivity(commentsIntent);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            if (!string.IsNullOrEmpty(_validationRulesDialogText))
            {
                outState.PutString(ValidationDialogTextBundle, _validationRulesDialogText);
            }
            // Saves the first visible list row, header included, for `OnCreate` to restore.
            outState.PutInt("VisiblePosition", _tasksListView.FirstVisiblePosition);
            base.OnSaveInstanceState(outState);
        }

        public override void OnActivityBind()
        {
            base.OnActivityBind();
            // This does nothing until a binder exists. The flag is never reset, so every later
            // bind repeats the clearing call.
            if (_clearUpdatedNotifications && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().ClearUpdatedNotifications(_notificationIdForClearing);
            }
        }

        public override void SetOfflineState(bool isOffline)
        {
            base.SetOfflineState(isOffline);
            RefreshActivity();
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A result that carries data gives the next task to focus. An Ok result with no data
            // closes this activity as well.
            if (requestCode == NextTaskRequest && resultCode == Result.Ok)
            {
                if (data != null)
                {
                    _focusedTaskId = data.GetLongExtra("NextTaskId", -1);
                }
                else
                {
                    Finish();
                }
            }
        }
        #endregion

        #region private methods

        private void OnRefreshTimer(object source, ElapsedEventArgs e)
        {
            // The timer callback runs off the UI thread. The lock keeps the check-and-clear of
            // `NeedToRefresh` from overlapping other code that takes `TheRefreshLock`.
            lock (TheRefreshLock)
            {
                if (NeedToRefresh)
                {
                    NeedToRefresh = false;
                    RefreshActivity();
                }
            }
        }

        // Refresh task list and activity widgets
        private void RefreshActivity()
        {
            // The service calls run on whichever thread called this method, which is the UI thread
            // or the timer thread; only `UpdateUI` is posted to the UI thread. When the job cannot
            // be loaded, the activity closes.
            _theJob = _jobService.GetJob(_jobId, UserId);
            if (_theJob == null)
            {
                Finish();               
                return;
            }
            IList<Job> jobTasks = _jobService.GetJobTasks(_theJob.JobId, UserId);
            _unreadMessagesCount = _messageService.GetUnreadJobMessagesCount(_theJob.JobId);
            RunOnUiThread(() => UpdateUI(jobTasks));
            // The flag is cleared right after the UI update is queued, not after it has run.
            NeedToRefresh = false;
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            FlurryService.LogEvent("JobDetailActivity.ListItem.OnListItemClick");
            var itemList = sender as ListView;
            if (itemList != null)
            {
                var headerAdapter = itemList.Adapter as HeaderViewListAdapter;
                if (headerAdapter != null)
                {
                    var adapter = headerAdapter.WrappedAdapter as JobDetailAdapter;
                    if (adapter != null)
                    {
                        // Subtracting one skips the header row. For example, tapping the first
                        // task gives position 1, which maps to adapter index 0.
                        Job item = adapter[e.Position - 1];

                        var taskActivityIntent = new Intent(this, typeof(TaskDetailActivity));
                        taskActivityIntent.AddFlags(ActivityFlags.ReorderToFront);
                        taskActivityIntent.PutExtra("TaskId", item.JobId);
                        taskActivityIntent.PutExtra("TaskPosition", e.Position);
                        // The count leaves out the header, while `TaskPosition` stays the raw list
                        // position, which starts at 1 for tasks.
                        taskActivityIntent.PutExtra("TaskCount", itemList.Count - 1);
                        taskActivityIntent.PutExtra("StartTask", _startTask);
                        // Remembering the task lets `UpdateUI` scroll back to it after the task
                        // screen returns.
                        _focusedTaskId = item.JobId;
                        StartActivityForResult(taskActivityIntent, NextTaskRequest);
                        _startTask = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns user-facing error messages, and an empty list means the job may be finished. The
        /// opened-tasks check runs only when at least one of the three job flags is set, and it
        /// adds a single message however many tasks are open. For example, `TaskOrderValidation`
        /// with 2 open tasks yields 1 error.
        /// </summary>
        private List<string> ValidateFinishJob()
        {
            var validationErrors = new List<string>();

            if (_theJob.StartTimeValidation || _theJob.CompleteJobInRadiusValidation || _theJob.TaskOrderValidation)
            {
                //check for opened tasks only
                IList<Job> notDoneTasks = _jobService.GetOpenedTask(_jobId, UserId);
                if (notDoneTasks.Count > 0)
                {
                    validationErrors.Add(Resources.GetString(Resource.String.startTaskValidationOpenedTasksError));
                }
            }
            return validationErrors;
        }

        public void OnLeft()
        {
            ActualizePosition();
            // The left action depends on status: New rejects, Assigned (accepted) starts (the job's
            // only button), and InProgress interrupts back to Assigned.
            switch ((JobStatusEnum)_theJob.JobStatusId)
            {
                case JobStatusEnum.NotAssigned:
                    Log.WarnFormat("Application received NotAssigned Job!!");
                    break;
                case JobStatusEnum.New:
                    FlurryService.LogEvent("JobDetailActivity.ButtonLeft.Reject");
                    // Rejecting needs a connected network. When offline, only a toast is shown and
                    // the status stays `New`.
                    NetworkInfo activeConnection = ConnectivityManager.ActiveNetworkInfo;
                    bool isOnline = activeConnection != null && activeConnection.IsConnected;

                    if (isOnline)
                    {
                        var rejectJobQuestionDialog = new AlertDialog.Builder(this);
                        rejectJobQuestionDialog.SetTitle(Resource.String.rejectJobQuestionDialogTitle);
                        rejectJobQuestionDialog.SetMessage(Resource.String.rejectJobQuestion);
                        // On Yes, the job is rejected with a fresh GUID as request number, marked
                        // `NotAssigned` locally, and the user returns to the job list.
                        rejectJobQuestionDialog.SetPositiveButton(Resource.String.commonYes, (sender, e) =>
                        {
                            String guidReqNum = Guid.NewGuid().ToString();
                            _jobService.RejectJob(_theJob.JobId,
                                UserId, LastPosition, guidReqNum, 0, null);
                            _theJob.JobStatusId = (int) JobStatusEnum.NotAssigned;
                            RefreshNavigationWidget();
                            BackToJobList();
                        });
                        rejectJobQuestionDialog.SetNegativeButton(Resource.String.commonNo, (sender, e) =>
                        {
                            return;
                        });
                        rejectJobQuestionDialog.Show();
                    }
                    else
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.rejectJobInOfflineMode), ToastLength.Long).Show();
                    }
                    break;
                case JobStatusEnum.Assigned: // an accepted job shows only the left button, which starts it
                    OnRight();
                    return;
                case JobStatusEnum.InProgress:
                    FlurryService.LogEvent("JobDetailActivity.ButtonLeft.Interrupt");
                    string guidIntReqNum = Guid.NewGuid().ToString();
                    // Interrupting has no connectivity check. The local status drops back to
                    // `Assigned`, so the start button shows again.
                    _jobService.InterruptJob(_theJob.JobId,
                        UserId, LastPosition, guidIntReqNum, 0, null);
                    _theJob.JobStatusId = (int) JobStatusEnum.Assigned;
                    break;
                case JobStatusEnum.Done: // do nothing for left button or cannot happen
                    break;
            }
            // These run after every case that breaks out of the switch. The `Assigned` case
            // returns early because `OnRight` already ran both calls.
            RefreshNavigationWidget();
            UpdateJobButton();
        }

        public void OnRight()
        {
            // The device position is updated before the switch, so each service call below sends a
            // current `LastPosition`.
            ActualizePosition();
            switch ((JobStatusEnum)_theJob.JobStatusId)
            {
                case JobStatusEnum.NotAssigned:
                    Log.WarnFormat("Application received NotAssigned Job!!!");
                    // should not happen
                    break;
                case JobStatusEnum.New:
                    FlurryService.LogEvent("JobDetailActivity.ButtonRight.Accept");
                    NetworkInfo activeConnection = ConnectivityManager.ActiveNetworkInfo;
                    bool isOnline = activeConnection != null && activeConnection.IsConnected;

                    // Accepting needs a connected network. When offline, the status stays `New`
                    // and the toast reuses the string shown for an offline reject.
                    if (isOnline)
                    {
                        String stringAcceptViewReqNum = Guid.NewGuid().ToString();
                        _jobService.AcceptJob(_theJob.JobId, UserId,
                            LastPosition, stringAcceptViewReqNum, 0, null);
                        _theJob.JobStatusId = (int) JobStatusEnum.Assigned;
                    }
                    else
                    {
                        Toast.MakeText(this, Resources.GetString(Resource.String.rejectJobInOfflineMode), ToastLength.Long).Show();
                    }
                    break;

                case JobStatusEnum.Assigned:
                    FlurryService.LogEvent("JobDetailActivity.ButtonRight.Start");
                    string guidStartReqNum = Guid.NewGuid().ToString();
                    _jobService.StartJob(_theJob, UserId, LastPosition, guidStartReqNum, 0, null);
                    // StartJob moves the local job to InProgress, which is the state that offers
                    // finish and interrupt.
                    _theJob.JobStatusId = (int) JobStatusEnum.InProgress;
                    // This is a hard cast, so the list must hold a `HeaderViewListAdapter` that
                    // wraps a `JobDetailAdapter`; otherwise an `InvalidCastException` is thrown.
                    var adapter = (JobDetailAdapter) ((HeaderViewListAdapter) _tasksListView.Adapter).WrappedAdapter;
                    if (adapter != null)
                    {
                        int firstTask = adapter.GetFirstOpenedTaskPosition();
                        if (firstTask > -1)
                        {
                            _startTask = true;
                            // Adding one turns the adapter index into a list position, and
                            // `OnListItemClick` subtracts it again. For example, an open task at
                            // index 2 becomes position 3 and reads `adapter[2]`. `_startTask` is
                            // set first so the opened task screen gets `StartTask` true.
                            OnListItemClick(_tasksListView, new AdapterView.ItemClickEventArgs(null, _tasksListView, firstTask + 1, _tasksListView.Id));
                        }
                    }
                    break;
                case JobStatusEnum.InProgress:
                    FlurryService.LogEvent("JobDetailActivity.ButtonRight.Done");
                    // When validation fails, the messages are joined by newlines into the dialog,
                    // and the early return skips the button refresh. Otherwise the comment screen
                    // opens and the local status is not changed here.
                    List<string> validationErrors = ValidateFinishJob();
                    if (validationErrors.Count > 0)
                    {
                        _validationRulesDialogText = string.Join("\n", validationErrors);
                        _validationRulesDialog.SetMessage(_validationRulesDialogText);
                        _validationRulesDialog.Show();
                        return;
                    }
                    ActualizePosition();
                    // Show add comment dialog
                    var commentDialogIntent = new Intent(this, typeof(AddCommentActivity));
                    commentDialogIntent.AddFlags(ActivityFlags.ReorderToFront);
                    commentDialogIntent.PutExtra("JobId", _theJob.JobId);
                    commentDialogIntent.PutExtra("JobName", _theJob.Name);
                    StartActivity(commentDialogIntent);
                    break;
            }
            RefreshNavigationWidget();
            UpdateJobButton();
        }

        private string GetLabel()
        {
            // Both views are reset to their defaults first: image shown, link text hidden. Each
            // status case then changes only what differs from that.
            var jobStatusImageView = _tasksListView.FindViewById<ImageView>(Resource.Id.jobDetailStatusImage);
            jobStatusImageView.Visibility = ViewStates.Visible;
            var jobTextAsLink = _tasksListView.FindViewById<TextView>(Resource.Id.jobDetailStatusTextAsLink);
            jobTextAsLink.Visibility = ViewStates.Gone;
            // A deleted job shows the blocked icon and the deleted text, whatever its status.
            if (_theJob.Deleted)
            {
                jobStatusImageView.SetImageResource(Resource.Drawable.jd_blocked);
                return Resources.GetString(Resource.String.jobDeleted);
            }
            switch ((JobStatusEnum)_theJob.JobStatusId)
            {
                case JobStatusEnum.NotAssigned:
                    jobStatusImageView.Visibility = ViewStates.Gone;
                    return Resources.GetString(Resource.String.jobStatusNotAssigned);
                case JobStatusEnum.New:
                    jobStatusImageView.Visibility = ViewStates.Gone;
                    jobTextAsLink.Visibility = ViewStates.Visible;
                    return Resources.GetString(Resource.String.jobStatusAssigned);
                case JobStatusEnum.Assigned:
                    jobStatusImageView.SetImageResource(Resource.Drawable.map_marker_delegated);
                    return Resources.GetString(Resource.String.jobStatusStarted);
                case JobStatusEnum.InProgress:
                    jobStatusImageView.SetImageResource(Resource.Drawable.map_marker_completed);
                    return Resources.GetString(Resource.String.jobStatusCompleted);
                case JobStatusEnum.Done:
                    jobStatusImageView.SetImageResource(Resource.Drawable.map_marker_locked);
                    return Resources.GetString(Resource.String.jobStatusClosed);
                default:
                    jobStatusImageView.Visibility = ViewStates.Gone;
                    return "Unknown";
            }
        }

        public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            // The action-bar Home button also returns to the job list.
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                BackToJobList();
                Finish();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        private void BackToJobList()
        {
            var jobListIntent = new Intent(this, typeof(JobListActivity));
            jobListIntent.AddFlags(ActivityFlags.ReorderToFront);
            StartActivity(jobListIntent);
            Finish();
        }

        private void UpdateJobButton()
        {
            var btnLeft = FindViewById<Button>(Resource.Id.jobDetailButtonLeft);
            var btnRight = FindViewById<Button>(Resource.Id.jobDetailButtonRight);

            // Both buttons start hidden and enabled, and each status shows only what it needs. A
            // deleted job, or one that is `NotAssigned` or `Done`, ends with no buttons.
            btnLeft.Visibility = ViewStates.Gone;
            btnRight.Visibility = ViewStates.Gone;

            btnLeft.Enabled = true;
            btnRight.Enabled = true;

            EventHandler rightHandler = _rightHandler ?? (_rightHandler = (s, a) => OnRight());
            EventHandler leftHandler = _leftHandler ?? (_leftHandler = (s, a) => OnLeft());

            btnLeft.Click -= leftHandler;
            btnLeft.Click += leftHandler;
            btnRight.Click -= rightHandler;
            btnRight.Click += rightHandler;

            // Right Button tap actions
            if (!_theJob.Deleted)
            {
                switch ((JobStatusEnum)_theJob.JobStatusId)
                {
                    //  We have received a job - show accept buttons
                    case JobStatusEnum.New:
                        // When offline, accept and reject are disabled and drawn with the disabled
                        // text colours, matching the connectivity checks in `OnLeft` and
                        // `OnRight`.
                        btnLeft.Enabled = !IsOffline;
                        btnLeft.Text = Resources.GetString(Resource.String.jobDetailBtnLeftReject);
                        btnLeft.SetBackgroundResource(Resource.Drawable.reject_job_btn_green);
                        btnLeft.SetTextColor(Resources.GetColor(IsOffline ? Resource.Color.jobDetailButtonTextColorGreenDisabled : Resource.Color.jobDetailButtonTextColorGreen));

                        btnRight.Enabled = !IsOffline;
                        btnRight.Text = Resources.GetString(Resource.String.jobDetailBtnRightAccept);
                        btnRight.SetBackgroundResource(Resource.Drawable.accept_job_btn_green);
                        btnRight.SetTextColor(Resources.GetColor(IsOffline ? Resource.Color.jobDetailButtonTextColorWhiteDisabled : Resource.Color.jobDetailButtonTextColorWhite));

                        btnLeft.Visibility = ViewStates.Visible;
                        btnRight.Visibility = ViewStates.Visible;
                        break;
                    // We have accepted a job - show button for starting a job
                    case JobStatusEnum.Assigned:
                        // An accepted job shows only the left button, and `OnLeft` forwards it to
                        // the start action in `OnRight`.
                        btnLeft.Text = Resources.GetString(Resource.String.btnLeftJobStartedNotAssigned);
                        btnLeft.SetBackgroundResource(Resource.Drawable.reject_job_btn_green);
                        btnLeft.SetTextColor(Resources.GetColor(Resource.Color.jobDetailButtonTextColorGreen));

                        btnLeft.Visibility = ViewStates.Visible;
                        break;
                    // We have started job - show buttons for finishing a job
                    case JobStatusEnum.InProgress:
                        btnLeft.Text = Resources.GetString(Resource.String.btnLeftJobArrivedNotStarted);
                        btnLeft.SetBackgroundResource(Resource.Drawable.reject_job_btn_green);
                        btnLeft.SetTextColor(Resources.GetColor(Resource.Color.jobDetailButtonTextColorGreen));

                        btnRight.Text = Resources.GetString(Resource.String.btnRightJobFinished);
                        btnRight.SetBackgroundResource(Resource.Drawable.accept_job_btn_green);
                        btnRight.SetTextColor(Resources.GetColor(Resource.Color.jobDetailButtonTextColorWhite));

                        btnLeft.Visibility = ViewStates.Visible;
                        btnRight.Visibility = ViewStates.Visible;
                        break;
                }
            }

            // Update Job status text and icon
            _tasksListView.FindViewById<TextView>(Resource.Id.jobDetailStatusText).Text = GetLabel();
        }

        

        private void UpdateUI(IEnumerable<Job> jobTasks)
        {
            //Show archived in Title
            string archived = _theJob.Deleted ? Resources.GetString(Resource.String.jobDeleted) : string.Empty;
            Title = string.Format("{0} {1}", _theJob.Name, archived);

            // A new adapter is built on each refresh, which resets the scroll position, so focus
            // and scroll are applied again below. Once a header exists, the `Adapter` getter
            // returns the `HeaderViewListAdapter` that wraps the `JobDetailAdapter`, hence the
            // unwrapping.
            _tasksListView.Adapter = new JobDetailAdapter(this, jobTasks);

            if (_focusedTaskId != -1)
            {
                var headerAdapter = _tasksListView.Adapter as HeaderViewListAdapter;
                if (headerAdapter != null)
                {
                    var adapter = headerAdapter.WrappedAdapter as JobDetailAdapter;
                    if (adapter != null)
                    {
                        // The row to select comes from the adapter for the focused task id.
                        int position = adapter.GetNextPosition(_focusedTaskId);
                        _tasksListView.SetSelection(position);
                        _tasksListView.RequestFocus();
                    }
                }
            }

            // A null `Arrival` or `Departure` shows the "to be set" text.
            _tasksListView.FindViewById<TextView>(Resource.Id.jobDetailStartTimeValue).Text = _theJob.Arrival ?? Resources.GetString(Resource.String.jobListStartTimeToBeSet);
            _tasksListView.FindViewById<TextView>(Resource.Id.jobDetailEndTimeValue).Text = _theJob.Departure ?? Resources.GetString(Resource.String.jobListStartTimeToBeSet);

            var details = _tasksListView.FindViewById<TextView>(Resource.Id.jobHeaderDetailsText);
            var dashLine = _tasksListView.FindViewById(Resource.Id.jobHeader_details_dash_line);

            // The details text and its dash line are shown or hidden together.
            if (!String.IsNullOrEmpty(_theJob.Details))
            {               
                details.Text = _theJob.Details;
                details.Visibility = ViewStates.Visible;
                dashLine.Visibility = ViewStates.Visible;
            }
            else {
                details.Visibility = ViewStates.Gone;
                dashLine.Visibility = ViewStates.Gone;
            }

            // Show / Hide indicator of new message
            var msgUnread = FindViewById<TextView>(Resource.Id.newMessagesCount);
            if (_unreadMessagesCount > 0)
            {
                msgUnread.Text = _unreadMessagesCount.ToString(CultureInfo.InvariantCulture);
                msgUnread.Visibility = ViewStates.Visible;
            }
            else
            {
                // `Invisible` keeps the counter's space in the layout, where `Gone` would not.
                msgUnread.Visibility = ViewStates.Invisible;
            }

            // Scroll position
            if (_focusedTaskId == -1 && _visiblePosition != -1)
            {
                _tasksListView.SetSelection(_visiblePosition);
                _tasksListView.RequestFocus();
            }

            // The buttons and status label are rebuilt last, from the job that was just loaded.
            UpdateJobButton();
        }

        #endregion
    }
}
