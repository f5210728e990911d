/*
 * Shows one task of a parent job and lets the user accept or decline the parent job, start or
 * finish the task, scan barcodes, edit custom fields, call the contact, start navigation and step
 * between sibling tasks. Intent extras, and saved state when the activity is recreated, set
 * _taskId; RefreshActivity then reloads the task and its parent job from the job service and
 * queues UpdateUI on the UI thread, which rebuilds every view from those two jobs. A one-second
 * timer checks the shared NeedToRefresh flag under TheRefreshLock and triggers the same reload, so
 * changes from other screens or the server appear without user action. Button clicks and dialog
 * answers send status messages through the job service, change the local status and refresh, and
 * some then leave for the job list, the job detail or the comment screen. OnCreate must resolve
 * the services and set UserId before any reload, because every query and status message passes
 * UserId.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Barcode;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure;
using JobDispatch.Client.Android.Infrastructure.CustomDialogs;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Android.JobDetail;
using JobDispatch.Client.Android.JobList;
using JobDispatch.Client.Android.JobMessageList;
using JobDispatch.Client.Android.Navigation;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Java.Interop;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;
using Timer = System.Timers.Timer;
using ElapsedEventArgs = System.Timers.ElapsedEventArgs;

namespace JobDispatch.Client.Android.TaskDetail
{
    /// <summary>
    /// The fixed Name gives the Android component a stable Java class name instead of a generated
    /// one, and the theme shows the screen without a title bar.
    /// </summary>
    [global::Android.App.Activity(Name = "fleetwork.activity.taskdetailactivity", Theme = "@style/Theme.NoTitle")]
    public class TaskDetailActivity : JobDispatchActivity
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type.
        /// </summary>
        private readonly static Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Resolved from the container in OnCreate; used to load the task and parent job and to
        /// send every status change.
        /// </summary>
        private IJobService _jobService;
        private ICustomFieldsService _customFieldsService;
        private IBarcodeService _barcodeService;
        /// <summary>
        /// Built in OnCreate with this activity as its context and empty texts; OnScan sets TopText
        /// before each scan.
        /// </summary>
        private IBarcodeScannerService _barcodeScannerService;
        /// <summary>
        /// Built with this activity as its context; returns the list of messages that block
        /// starting or finishing the task, and an empty list allows it.
        /// </summary>
        private IValidationService _validationService;

        // Operational control state stored on InstanceState
        private long _taskId;
        /// <summary>
        /// Reloaded by RefreshActivity from _taskId; if it cannot be loaded, the activity finishes.
        /// </summary>
        private Job _theTask;
        /// <summary>
        /// The job named by _theTask.ParentId; its status decides which buttons, barcode actions
        /// and custom field editors are active.
        /// </summary>
        private Job _theParentJob;
        // Other data
        private Timer _listRefresh;
        /// <summary>
        /// Sibling tasks of the parent job in list order, loaded lazily through JobTasks and
        /// cleared by OnModifiedJobs so the next read loads them again.
        /// </summary>
        private IList<Job> _jobTasks;
        /// <summary>
        /// Position of the shown task among its siblings, counted from 1; the menu handlers change
        /// it by one when they move, and the title shows it only while it is at least 1 and
        /// _taskCount is above 0.
        /// </summary>
        private int _taskPosition;
        private int _taskCount;
        /// <summary>
        /// Set from the "StartTask" extra and used once in OnResume to start the task as soon as
        /// the screen appears.
        /// </summary>
        private bool _startTask;

        /// <summary>
        /// Number of barcodes stored for the task, set by UpdateBarcodeList and DeliverBarCodes;
        /// UpdateBarcodeButton hides the barcode row when the task does not collect barcodes and
        /// this is 0.
        /// </summary>
        private int _barcodeCount;
        /// <summary>
        /// Barcodes of the task that have a scan time, counted in DeliverBarCodes and compared with
        /// _barcodeCount to tell whether every code has been delivered.
        /// </summary>
        private int _barcodeScannedCount;
        /// <summary>
        /// True when opened from the barcode search list; this limits the menu to task stepping and
        /// makes Back return to that list.
        /// </summary>
        private bool _fromBarcodeSearchActivity;
        private string _barcodeValue;
        /// <summary>
        /// Barcode passed in by the search list, scanned automatically on creation when
        /// _markBarcodeAsScanned is set, and handed back to the list on Back.
        /// </summary>
        private string _barcodeValueFromSearch;
        private bool _markBarcodeAsScanned;

        /// <summary>
        /// The add-scan icon; UpdateBarcodeButton swaps its image and clickability with the job and
        /// task status.
        /// </summary>
        private ImageView _barcodeIcon;
        private LinearLayout _barcodeList;
        private TableRow _barcodeTableRow;

        /// <summary>
        /// Container that UpdateUI empties and refills with one view per shown custom field.
        /// </summary>
        private LinearLayout _customFieldsLayoutList;
        private List<CustomField> _customFieldsList;

        /// <summary>
        /// The four handlers are kept in fields so that UpdateTaskButton can remove the ones it
        /// attached on the previous refresh; without that, every refresh would add another handler
        /// and one tap would run the action several times.
        /// </summary>
        private EventHandler _onAcceptJob;
        private EventHandler _onDeclineJob;
        private EventHandler _onStartTask;
        private EventHandler _onDoneTask;

        /// <summary>
        /// Setup order matters: the menu mask comes first, then layout and services, then UserId,
        /// then the intent extras, and after that the saved state, which takes precedence over the
        /// extras.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Read here, ahead of OnNewIntent, because the menu mask is chosen before
            // base.OnCreate runs.
            _fromBarcodeSearchActivity = Intent.GetBooleanExtra("FromBarcodeSearchActivity", false);
            // Coming from the search list, the menu holds only next task, previous task and a
            // separator; otherwise it holds the usual options menu.
            MenuItemsMask = _fromBarcodeSearchActivity ? MenuMask.MenuNextTask | MenuMask.MenuPrevTask | MenuMask.MenuSeparator1 : MenuMask.MenuOptions;
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TaskDetail);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _jobService = App.Container.Resolve<IJobService>();
            _barcodeService = App.Container.Resolve<IBarcodeService>();
            // The parameter overrides pass constructor arguments through the container, giving the
            // scanner this activity as its context.
            _barcodeScannerService = App.Container.Resolve<IBarcodeScannerService>(new ParameterOverrides { { "context", this }, { "topText", string.Empty },{ "bottomText", string.Empty } });
            _validationService = App.Container.Resolve<IValidationService>(new ParameterOverrides { { "context", this } });
            _customFieldsService = App.Container.Resolve<ICustomFieldsService>();

            // Must be set before anything loads or sends a job, since every job service call
            // passes UserId.
            UserId = Configuration.Instance.LastLoginId;
            // Android does not call OnNewIntent for the launching intent, so it is called here to
            // copy that intent's extras into the fields.
            OnNewIntent(Intent);
           
            // Falls back to the search value when the intent carried no BarcodeValue.
            _barcodeValue = string.IsNullOrEmpty(_barcodeValue) ? _barcodeValueFromSearch : _barcodeValue;
            _barcodeIcon = FindViewById<ImageView>(Resource.Id.iconAddScan);
            _barcodeList = FindViewById<LinearLayout>(Resource.Id.barcodeList);
            _barcodeTableRow = FindViewById<TableRow>(Resource.Id.barcodeLabel);
            _customFieldsLayoutList = FindViewById<LinearLayout>(Resource.Id.customFieldsContainer);

            // A recreated activity gets back the values saved in OnSaveInstanceState, and these
            // replace the ones just read from the intent.
            if (bundle != null)
            {
                _taskId = bundle.GetLong("TaskId");
                _taskPosition = bundle.GetInt("TaskPosition");
                _taskCount = bundle.GetInt("TaskCount");
                _barcodeValue = bundle.GetString("BarcodeValue");
                _barcodeValueFromSearch = bundle.GetString("BarcodeValueFromSearch");
                _markBarcodeAsScanned = bundle.GetBoolean("MarkBarcodeAsScanned");
                _fromBarcodeSearchActivity = bundle.GetBoolean("FromBarcodeSearchActivity");
            }

            // The flag is cleared before the scan so that Back afterwards goes to the job detail
            // and not to the search list; at this point _theTask is still null, so ScanResult
            // loads the task itself.
            if (_fromBarcodeSearchActivity && !string.IsNullOrEmpty(_barcodeValueFromSearch) && _markBarcodeAsScanned)
            {
                _fromBarcodeSearchActivity = false;
                ScanResult(_barcodeValueFromSearch);
            }

            // System.Timers.Timer raises Elapsed on a thread-pool thread about every 1000 ms;
            // OnRefreshTimer handles the threading through the shared lock and RunOnUiThread.
            _listRefresh = new Timer {Interval = 1000, Enabled = true};
            _listRefresh.Elapsed += OnRefreshTimer;
        }

        /// <summary>
        /// Reads every control value from the intent; with no TaskId the id is -1, and position and
        /// count default to 0, which leaves the position out of the title.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);

            _taskId = intent.GetLongExtra("TaskId", -1);
            _taskPosition = intent.GetIntExtra("TaskPosition", 0);
            _taskCount = intent.GetIntExtra("TaskCount", 0);
            _barcodeValue = intent.GetStringExtra("BarcodeValue");
            _barcodeValueFromSearch = intent.GetStringExtra("BarcodeValueFromSearch");
            _markBarcodeAsScanned = intent.GetBooleanExtra("MarkBarcodeAsScanned", false);
            _fromBarcodeSearchActivity = intent.GetBooleanExtra("FromBarcodeSearchActivity", false);
            _startTask = intent.GetBooleanExtra("StartTask", false);
            // Removing the extra means a later read of this same Intent object gives false, so the
            // task is not started a second time.
            intent.RemoveExtra("StartTask");
        }

        /// <summary>
        /// The task is loaded before OnStartTask runs, because that method finishes the activity
        /// when _theTask is null.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            RefreshActivity();
            _listRefresh.Enabled = true;

            if (_startTask)
            {
                OnStartTask();
                _startTask = false;
            }
        }

        /// <summary>
        /// The timer is disposed first so that no Elapsed tick starts a reload while the activity
        /// is being torn down.
        /// </summary>
        protected override void OnDestroy()
        {
            _listRefresh.Dispose();
            base.OnDestroy();
        }

        /// <summary>
        /// Each key written here is read back in OnCreate when the activity is recreated.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Operational control state stored on InstanceState
            outState.PutBoolean("FromBarcodeSearchActivity", _fromBarcodeSearchActivity);
            outState.PutLong("TaskId", _taskId);
            outState.PutInt("TaskPosition", _taskPosition);
            outState.PutInt("TaskCount", _taskCount);
            outState.PutString("BarcodeValue", _barcodeValue);
            outState.PutString("BarcodeValueFromSearch", _barcodeValueFromSearch);

            base.OnSaveInstanceState(outState);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // The base answers the promo screen with the drawer's navigation; here it leads back to the stop's.
            if (requestCode != PromoRequest) base.OnActivityResult(requestCode, resultCode, data);
            // The promo screen is shown only once; after it returns, navigation starts right away
            // for the shown task.
            if (requestCode == PromoRequest)
            {
                Configuration.Instance.ShowPromoScreen = false;
                OnLocation(null);
            }
        }

        /// <summary>
        /// Going offline or online changes whether Accept and Decline are enabled, so the screen is
        /// rebuilt.
        /// </summary>
        public override void SetOfflineState(bool isOffline)
        {
            base.SetOfflineState(isOffline);
            RefreshActivity();
        }

        /// <summary>
        /// Drops the cached sibling list; the next use of JobTasks loads it again with the current
        /// tasks.
        /// </summary>
        public override void OnModifiedJobs()
        {
            base.OnModifiedJobs();
            JobTasks = null;
        }

        /// <summary>
        /// When a job created offline receives its server id, the task is reloaded under that id,
        /// but only if it is the one shown. _taskId follows the server id.
        /// </summary>
        public override void OnModifiedOfflineJob(long offlineJobId, long serverJobId)
        {
            if (_theTask != null && _theTask.JobId == offlineJobId)
            {
                _taskId = serverJobId;
                _theTask = _jobService.GetJob(serverJobId, UserId);
                RefreshActivity();
            }
        }

        /// <summary>
        /// A profile change can change the barcode row, and the update runs through RunOnUiThread
        /// so that views are only touched on the UI thread.
        /// </summary>
        public override void OnModifiedUserProfile()
        {
            base.OnModifiedUserProfile();
            RunOnUiThread(UpdateBarcodeButton);
        }

        /// <summary>
        /// Moves to the task before the shown one in JobTasks; _taskPosition goes down only when
        /// such a task exists, so on the first task nothing changes.
        /// </summary>
        protected override void MenuPreviousTask()
        {
            FlurryService.LogEvent("TaskDetailActivity.Menu.MenuPreviousTask");
            var prevJob = GetPreviousTask(_taskId);
            if (prevJob != null)
            {
                _taskId = prevJob.JobId;
                _taskPosition--;
                RefreshActivity();
            }
        }
        /// <summary>
        /// After the base handling, a screen opened from the search list restarts that list with
        /// the original search value; otherwise the parent job detail is opened.
        /// </summary>
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            if (_fromBarcodeSearchActivity)
            {
                var intent = new Intent(this, typeof(BarcodeSearchListActivity));
                intent.PutExtra("BarcodeValue", _barcodeValueFromSearch);
                StartActivity(intent);
                Finish();
            }
            else
            {
                BackToJobDetail();
            }
        }
        /// <summary>
        /// The Up arrow returns to the parent job's detail when the task has a parent; in every
        /// other case the base handles the item.
        /// </summary>
        public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home && _theTask != null)
            {            
                if (_theTask.ParentId != null)
                {
                    BackToJobDetail();
                    Finish();
                    return true;
                }
            }
            return base.OnOptionsItemSelected(item);
        }
        protected override void MenuNextTask()
        {
            FlurryService.LogEvent("TaskDetailActivity.Menu.MenuNextTask");
            var nextJob = GetNextTask(_taskId);
            if (nextJob != null)
            {
                _taskId = nextJob.JobId;
                _taskPosition++;
                RefreshActivity();
            }
        }

        /// <summary>
        /// Messages belong to the parent job, so the list opens for ParentId; a task without a
        /// parent opens nothing.
        /// </summary>
        protected override void MenuMessages()
        {
            FlurryService.LogEvent("TaskDetailActivity.Menu.MenuMessages");
            if (_theTask.ParentId != null)
            {
                var intent = new Intent(this, typeof(JobMessageListActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("JobId", _theTask.ParentId.Value);
                StartActivity(intent);
            }
        }

        /// <summary>
        /// Every dialog in this activity reports here, and its Tag tells which one it was; only the
        /// positive button acts, and the validation warning dialogs have no branch, so they just
        /// close.
        /// </summary>
        public override void OnCustomDialogClick(object sender, DialogClickEventArgs args, CustomAlertDialogModel customAlertDialogModel)
        {
            if (customAlertDialogModel.Tag == "SdkRoutingDialog" && args.Which == (int)DialogButtonType.Positive)
            {
                OnLocation(null);
            }

            if (customAlertDialogModel.Tag == "BarcodeScannerFoundDialog" && args.Which == (int)DialogButtonType.Positive)
            {
                OnBarcodeScan(null);
            }
            
            if (customAlertDialogModel.Tag == "BarcodeScannerCompletedDialog" && args.Which == (int)DialogButtonType.Positive)
            {
                OnDoneTask();
            }
            
            if (customAlertDialogModel.Tag == "DeleteBarcodeDialog" && args.Which == (int)DialogButtonType.Positive)
            {
                // A barcode is identified by its value, carried in the dialog's Args, and the task
                // id; it is deleted locally, a delete message is sent, and the refresh rebuilds
                // the list without it.
                var barcode = new Core.Business.Model.Barcode
                {
                    BarcodeValue = customAlertDialogModel.Args.ToString(),
                    TaskId = _taskId
                };
                _barcodeService.DeleteBarcode(barcode);
                CommunicationMessagesService.DeleteBarcode(barcode, UserId);
                RefreshActivity();
            }

            if (customAlertDialogModel.Tag == "JobInterruptDialog" && args.Which == (int)DialogButtonType.Positive)
            {
                // LastPosition is updated first, since it goes into the reject message.
                ActualizePosition();
                // Each status change carries a fresh GUID as its message id.
                var messageId = Guid.NewGuid().ToString();
                // Declining rejects the whole parent job, not only the task; the screen then goes
                // to the job list, asks that list to reload, reports Ok and closes.
                _jobService.RejectJob(_theParentJob.JobId, UserId, LastPosition, messageId, AttachmentTypeEnum.None, null);
                _theParentJob.JobStatusId = (int)JobStatusEnum.Rejected;
                RefreshActivity();
                RemoveAllNavigationWidgets();

                var jobListIntent = new Intent(this, typeof(JobListActivity));
                jobListIntent.AddFlags(ActivityFlags.ClearTop);
                jobListIntent.PutExtra("NeedToRefreshFromOtherActivity", true);
                StartActivity(jobListIntent);
                SetResult(Result.Ok);
                Finish();
            }
        }

        /// <summary>
        /// Runs on a timer thread; the lock keeps the check and reset of NeedToRefresh from
        /// interleaving with other users of the flag, and the flag is cleared before reloading so
        /// that a request made during the reload is not lost.
        /// </summary>
        private void OnRefreshTimer(object source, ElapsedEventArgs e)
        {
            lock (TheRefreshLock)
            {
                if (NeedToRefresh)
                {
                    NeedToRefresh = false;
                    RefreshActivity();
                }
            }
        }

        /// <summary>
        /// Export publishes the method to Java under this name so that a layout onClick attribute
        /// can call it; code in this class calls it with a null view.
        /// </summary>
        [Export]
        public void OnLocation(View button)
        {
            // While the promo flag is set and none of the packages checked by PackageUtils is
            // installed, the promo screen opens instead of navigation, and OnActivityResult picks
            // up its result through PromoRequest.
            if (Configuration.Instance.ShowPromoScreen && !PackageUtils.IsAnyPackageInstalled(this))
            {
                FlurryService.LogEvent("TaskDetailActivity.OnLocation.CyradexNavi");
                StartActivityForResult(new Intent(this, typeof(CustomPromoDialog)), PromoRequest);
            }
            else
            {
                // Loads the task first when it has not been loaded yet, so navigation has a
                // destination.
                if (_theTask == null) RefreshActivity();
                FlurryService.LogEvent("TaskDetailActivity.OnLocation.StartNavigation");
                StartNavigation(new NavigationStartModel(_theTask));
            }
        }

        [Export]
        public void OnCall(View button)
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnCall");
            try
            {
                // ACTION_DIAL opens the dialer with the task's number filled in without placing
                // the call; if no app can handle it, a short toast tells the user.
                StartActivity(new Intent(Intent.ActionDial, global::Android.Net.Uri.Parse(_theTask.UriCall)));
            }
            catch (ActivityNotFoundException)
            {
                Toast.MakeText(this, Resources.GetString(Resource.String.NotCallIntent), ToastLength.Short).Show();
            }
        }

        [Export]
        public void OnBarcodeScan(View button)
        {
             FlurryService.LogEvent("TaskDetailActivity.Button.OnBarcodeScan");
            OnScan();
        }

        /// <summary>
        /// async void lets the view handler start the scan and return at once; an empty or null
        /// result, for example after a cancelled scan, is ignored by ScanResult.
        /// </summary>
        public async void OnScan()
        {
            // The text is set on each scan because the service was created with an empty top text.
            _barcodeScannerService.TopText = Resources.GetString(Resource.String.ScanTaskBarcode);
            var barcodeValue = await _barcodeScannerService.Scan();            
            ScanResult(barcodeValue);
        }

        /// <summary>
        /// The delete icon shares a row with the barcode text, so the value is found through the
        /// parent layout; the actual deletion happens in OnCustomDialogClick under
        /// "DeleteBarcodeDialog".
        /// </summary>
        [Export]
        public void OnBarcodeDelete(View button)
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnBarcodeDelete");
            var barcodeText = ((LinearLayout)button.Parent).FindViewById<TextView>(Resource.Id.cellPrimaryText);
            if (barcodeText != null)
            {
                var alert = CustomAlertDialog.Instance(this, new CustomAlertDialogModel
                {
                    Title = Resources.GetString(Resource.String.DeleteBarcode),
                    Message = barcodeText.Text,
                    Tag = "DeleteBarcodeDialog",
                    NegativeButtonTitle = Resources.GetString(Resource.String.Cancel),
                    PositiveButtonTitle = Resources.GetString(Resource.String.Ok),
                    Args = barcodeText.Text
                });
                alert.Show(SupportFragmentManager, "DeleteBarcodeDialog");
            }
        }

        /// <summary>
        /// Finishes the shown task after validation: marks it Done, also moves a still Assigned
        /// parent to InProgress, then either opens the comment screen when no open task is left or
        /// updates the navigation widget, and closes with NextTaskId as the result.
        /// </summary>
        public void OnDoneTask()
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnDoneTask");
            if (_theTask == null)
            {
                Log.ErrorFormat("OnDoneTask - Requested Task missing in database from unknown reason. Activity closed.");
                this.Finish();
                return;
            }
            ActualizePosition();
            var messages = _validationService.ValidateFinishTask(LastPosition, _theTask.JobId);
            // Any validation message blocks finishing; the messages are shown one per line and
            // nothing is sent.
            if (messages.Count > 0)
            {
                var alert = CustomAlertDialog.Instance(this, new CustomAlertDialogModel
                {
                    Title = Resources.GetString(Resource.String.ValidationWarning),
                    Message = String.Join("\n", messages),
                    Tag = "ValidationRulesDialogDone",
                    Cancelable = true,
                    PositiveButtonTitle = Resources.GetString(Resource.String.Ok)
                });
                alert.Show(SupportFragmentManager, "ValidationRulesDialogDone");
            }
            else
            {
                var messageId = Guid.NewGuid().ToString();
                _jobService.JobDone(_theTask.JobId, UserId, LastPosition, messageId, AttachmentTypeEnum.None, null);
                if (_theParentJob.JobStatusId == (int) JobStatusEnum.Assigned)
                {
                    _jobService.JobInProgress(_theParentJob.JobId, UserId, LastPosition, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
                }
                _theTask.JobStatusId = (int) JobStatusEnum.Done;
                RefreshActivity();

                var intent = new Intent();
                // Taken from the cached sibling order: with tasks [A, B, C] and B shown,
                // NextTaskId is C's id; with C shown it is -1.
                var nextTask = GetNextTask(_taskId);
                var nextTaskId = nextTask != null ? nextTask.JobId : -1;
                // Queried after JobDone was sent, so finishing the last open task gives a count of
                // 0 and leads to the comment screen.
                var openTasks = _jobService.GetOpenedTask(_theParentJob.JobId, UserId);
                if (openTasks.Count == 0)
                {
                    RemoveAllNavigationWidgets();
                    var jobCommentIntent = new Intent(this, typeof(AddCommentActivity));
                    jobCommentIntent.AddFlags(ActivityFlags.ClearTop);
                    jobCommentIntent.PutExtra("JobId", _theParentJob.JobId);
                    jobCommentIntent.PutExtra("JobName", _theParentJob.Name);
                    StartActivity(jobCommentIntent);
                }
                else
                {
                    UpdateNavigationWidget(_theTask);
                }

                intent.PutExtra("NextTaskId", nextTaskId);
                SetResult(Result.Ok, intent);
                this.Finish();
            }
        }

        /// <summary>
        /// Starts the task after validation, also moves a still Assigned parent to InProgress, and
        /// offers navigation to the destination; the Undone button on a finished task calls this
        /// too, which puts that task back to InProgress.
        /// </summary>
        public void OnStartTask()
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnStartTask");
            if (_theTask == null)
            {
                Log.ErrorFormat("OnStartTask - Requested Task missing in database from unknown reason. Activity closed.");
                this.Finish();
                return;
            }
            // Unlike OnDoneTask, validation here does not need the current position, so
            // ActualizePosition runs only once the checks pass.
            var messages = _validationService.ValidateStartTask(_theTask.JobId);
            if (messages.Count > 0)
            {
                var alert = CustomAlertDialog.Instance(this, new CustomAlertDialogModel
                {
                    Title = Resources.GetString(Resource.String.ValidationWarning),
                    Message = String.Join("\n", messages),
                    Tag = "ValidationRulesDialogStart",
                    Cancelable = true,
                    PositiveButtonTitle = Resources.GetString(Resource.String.Ok)
                });
                alert.Show(SupportFragmentManager, "ValidationRulesDialogStart");
                return;
            }
            ActualizePosition();
            _jobService.JobInProgress(_theTask.JobId, UserId, LastPosition, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
            if (_theParentJob.JobStatusId == (int) JobStatusEnum.Assigned)
            {
                _jobService.JobInProgress(_theParentJob.JobId, UserId, LastPosition, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
            }
            _theTask.JobStatusId = (int) JobStatusEnum.InProgress;
            RefreshActivity();
            UpdateNavigationWidget(_theTask);
            // Zero latitude or longitude is treated as having no destination, so the routing
            // question is asked only with both coordinates and a destination text; a Yes answer
            // reaches OnLocation through "SdkRoutingDialog".
            if (_theTask != null && _theTask.DestinationPointLatitude != 0 && _theTask.DestinationPointLongitude != 0 && !string.IsNullOrEmpty(_theTask.DestinationText))
            {
                var alert = CustomAlertDialog.Instance(this, new CustomAlertDialogModel
                {
                    Title = _theTask.Name,
                    Message = String.Format("Navigate to {0}?", _theTask.DestinationText),
                    Tag = "SdkRoutingDialog",
                    NegativeButtonTitle = Resources.GetString(Resource.String.No),
                    PositiveButtonTitle = Resources.GetString(Resource.String.Yes)
                });
                alert.Show(SupportFragmentManager, "SdkRoutingDialog");
            }
        }

        /// <summary>
        /// Accepts the parent job and marks it Assigned, but only while a network connection is up;
        /// the refresh and the widget update run either way.
        /// </summary>
        private void OnAcceptJob()
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnAcceptJob");
            if (_theParentJob == null)
            {
                Log.ErrorFormat("Requested ParentJob with Id: {0} missing in database from unknown reason. Activity closed.", _theParentJob);
                Finish();
            }
            // ConnectivityManager here is the activity's own member; ActiveNetworkInfo is null
            // when there is no network.
            var activeNetworkInfo = ConnectivityManager.ActiveNetworkInfo;
            if (activeNetworkInfo != null && activeNetworkInfo.IsConnected)
            {
                ActualizePosition();
                var messageId = Guid.NewGuid().ToString();
                _jobService.AcceptJob(_theParentJob.JobId, UserId, LastPosition, messageId, AttachmentTypeEnum.None, null);
                _theParentJob.JobStatusId = (int)JobStatusEnum.Assigned;
            }
            RefreshActivity();
            UpdateNavigationWidget(_theTask);
        }

        /// <summary>
        /// Asks for confirmation only while connected; the rejection is sent from
        /// OnCustomDialogClick under "JobInterruptDialog", and while offline nothing happens.
        /// </summary>
        private void OnDeclineJob()
        {
            FlurryService.LogEvent("TaskDetailActivity.Button.OnDeclineJob");
            var activeNetworkInfo = ConnectivityManager.ActiveNetworkInfo;
            if (activeNetworkInfo != null && activeNetworkInfo.IsConnected)
            {
                var alert = CustomAlertDialog.Instance(this, new CustomAlertDialogModel
                {
                    Title = Resources.GetString(Resource.String.DeclineJobConfirmationDialogHeader),
                    Message = Resources.GetString(Resource.String.DeclineJobConfirmationDialogMessage),
                    Tag = "JobInterruptDialog",
                    NegativeButtonTitle = Resources.GetString(Resource.String.No),
                    PositiveButtonTitle = Resources.GetString(Resource.String.Yes)
                });
                alert.Show(SupportFragmentManager, "JobInterruptDialog");
            }
        }

        /// <summary>
        /// Looks up taskId in JobTasks and returns the entry before it: with [A, B, C], B gives A
        /// and A gives null (index -1); if taskId is not in the list, the index stays 0 and the
        /// first task is returned.
        /// </summary>
        private Job GetPreviousTask(long taskId)
        {
            Job prevTask = null;
            if (JobTasks.Count == 0) return null;
            int prevPosition = 0;
            for (var i = 0; i < JobTasks.Count; ++i)
            {
                var task = JobTasks[i];
                if (task.JobId == taskId)
                {
                    prevPosition = i - 1;
                    break;
                }
            }

            if (prevPosition >= 0)
            {
                prevTask = JobTasks[prevPosition];
            }
            return prevTask;
        }
        
        /// <summary>
        /// Returns the entry after taskId in JobTasks: with [A, B, C], B gives C and C gives null
        /// (index 3 equals Count); if taskId is not in the list, the index stays 0 and the first
        /// task is returned.
        /// </summary>
        private Job GetNextTask(long taskId)
        {
            Job nextTask = null;
            if (JobTasks.Count == 0) return null;
            int nextPosition = 0;
            for (var i = 0; i < JobTasks.Count; ++i)
            {
                var task = JobTasks[i];
                if (task.JobId == taskId)
                {
                    nextPosition = i + 1;
                    break;
                }
            }

            if (nextPosition < JobTasks.Count)
            {
                nextTask = JobTasks[nextPosition];
            }
            return nextTask;
        }
        
        /// <summary>
        /// Reloads the task and its parent job for _taskId and closes the screen when the task is
        /// missing, has no parent or the parent is missing; it can run on the timer thread, so view
        /// updates are queued on the UI thread.
        /// </summary>
        private void RefreshActivity()
        {
            _theTask = _jobService.GetJob(_taskId, UserId);
            if (_theTask == null)
            {
                Log.ErrorFormat("RefreshActivity - Requested Task missing in database from unknown reason. Activity closed.");
                this.Finish();
                return;
            }
            // A job without ParentId is not a task, and this screen shows only tasks.
            if (_theTask.ParentId == null)
            {
                this.Finish();
                return;
            }
            _theParentJob = _jobService.GetJob(_theTask.ParentId.Value, UserId);
            if (_theParentJob == null)
            {
                this.Finish();
                return;
            }
            RunOnUiThread(UpdateUI);
            // Cleared here as well, so a refresh done directly also satisfies a pending timer
            // request.
            NeedToRefresh = false;
        }

        /// <summary>
        /// Loaded on first use from the parent job's tasks and cached until OnModifiedJobs sets it
        /// to null; reading it needs _theParentJob to be loaded.
        /// </summary>
        IList<Job> JobTasks
        {
            get { return _jobTasks ?? (_jobTasks = _jobService.GetJobTasks(_theParentJob.JobId, UserId)); }
            set { _jobTasks = value; }
        }

        /// <summary>
        /// Rebuilds the whole screen from _theTask and _theParentJob; it must run on the UI thread
        /// and after RefreshActivity has loaded both.
        /// </summary>
        private void UpdateUI()
        {
            var parentDeleted = _theParentJob.Deleted
                ? Resources.GetString(Resource.String.Deleted)
                : string.Empty;

            // With position 2, count 5 and parent job "Delivery", the title is "2/5 Delivery "
            // followed by the deleted marker when the parent is deleted; with count 0 it is just
            // the name and marker.
            Title = _taskCount > 0 && _taskPosition >= 1
                ? string.Format("{0}/{1} {2} {3}", _taskPosition, _taskCount, _theParentJob.Name, parentDeleted)
                : string.Format("{0} {1}", _theParentJob.Name, parentDeleted);

            var taskDeleted = _theTask.Deleted
                ? Resources.GetString(Resource.String.Deleted)
                : string.Empty;

            var taskName = string.Format("{0} {1}", _theTask.Name, taskDeleted);
            FindViewById<TextView>(Resource.Id.taskName).Text = taskName;
            // A null arrival or departure shows the not-available text instead of an empty label.
            FindViewById<TextView>(Resource.Id.labelTaskArrivalText).Text = _theTask.Arrival ?? Resources.GetString(Resource.String.NotAvailable);
            FindViewById<TextView>(Resource.Id.labelTaskDepartureText).Text = _theTask.Departure ?? Resources.GetString(Resource.String.NotAvailable);
            FindViewById<TextView>(Resource.Id.labelTaskContactText).Text = _theTask.ContactName;
            FindViewById<TextView>(Resource.Id.labelTaskContactPhoneText).Text = _theTask.ContactPhone;
            FindViewById<TextView>(Resource.Id.labelTaskDetailsText).Text = _theTask.Details;

            // UpdateBarcodeList runs before UpdateBarcodeButton because the button logic reads
            // _barcodeCount, which the list sets.
            UpdateTaskButton();
            UpdateAddressButton();
            UpdateContactButton();
            UpdateBarcodeList();
            UpdateBarcodeButton();
            UpdateCustomFields();
        }

        /// <summary>
        /// Calling is possible only with a phone number, a device with telephony and a parent job
        /// that is not deleted.
        /// </summary>
        private void UpdateContactButton()
        {
            var contactCallButton = FindViewById<ImageView>(Resource.Id.labelTaskContactPhoneIcon);
            var contactPhoneLabel = FindViewById<TableRow>(Resource.Id.labelTaskContactPhone);

            if (!string.IsNullOrEmpty(_theTask.ContactPhone) && HasPhoneAbility()  && !_theParentJob.Deleted)
            {
                contactCallButton.Enabled = true;
                contactPhoneLabel.Clickable = true;
            }
            else
            {
                contactCallButton.Enabled = false;
                contactPhoneLabel.Clickable = false;
            }
        }

        /// <summary>
        /// Starts hidden and empty and shows the address only when the task and parent are not
        /// deleted and the parent is not Done; the text is the destination text or, failing that,
        /// the name of an existing route file.
        /// </summary>
        private void UpdateAddressButton()
        {
            TextView addressTextView = FindViewById<TextView>(Resource.Id.labelTaskAddressText);
            ImageView addressIndicatorView = FindViewById<ImageView>(Resource.Id.labelTaskAddressIcon);
            TableRow addressLabelView = FindViewById<TableRow>(Resource.Id.labelTaskAddress);
            
            addressIndicatorView.Visibility = ViewStates.Gone;
            addressLabelView.Clickable = false;
            addressTextView.Text = string.Empty;

            if (_theTask != null && !_theTask.Deleted && _theParentJob != null && !_theParentJob.Deleted && _theParentJob.JobStatusId != (int)Rms.Models.Enums.JobStatusEnum.Done)
            {
                string navigationText = string.Empty;
                if (!string.IsNullOrEmpty(_theTask.DestinationText))
                {
                    navigationText = _theTask.DestinationText;
                }
                else if (!string.IsNullOrEmpty(_theTask.RouteFilePath) && _theTask.JobStatusId != (int)Rms.Models.Enums.JobStatusEnum.Done)
                {
                    var fileInfo = new System.IO.FileInfo(_theTask.RouteFilePath);
                    if (fileInfo.Exists)
                    {
                        navigationText = fileInfo.Name;
                    }
                }
                if (!string.IsNullOrEmpty(navigationText))
                {
                    addressTextView.Text = navigationText;
                    addressIndicatorView.Visibility = ViewStates.Visible;
                    addressLabelView.Clickable = true;
                }
            }
        }

        /// <summary>
        /// Hides the barcode row when the task does not collect barcodes and has none to deliver;
        /// otherwise a New parent, a Done task or a deleted task shows the row disabled, an
        /// Assigned or InProgress parent enables it, and any other parent status hides it.
        /// </summary>
        private void UpdateBarcodeButton()
        {
            if (!_theTask.CollectBarCodes && _barcodeCount <= 0)
            {
                _barcodeTableRow.Visibility = ViewStates.Gone;
                return;
            }

            var taskStatus = (JobStatusEnum)_theTask.JobStatusId;
            var jobStatus = (JobStatusEnum) _theParentJob.JobStatusId;
           
            if (jobStatus == JobStatusEnum.New || taskStatus == JobStatusEnum.Done || _theTask.Deleted)
            {
                _barcodeTableRow.Visibility = ViewStates.Visible;
                _barcodeList.Clickable = false;
                // The row stays visible but every child of the list is made unclickable, going
                // into nested layouts.
                DisableClick(_barcodeList);
                _barcodeIcon.SetImageResource(Resource.Drawable.bg_details_addscan_small_button_disabled);
                _barcodeIcon.Clickable = false;
            }
            else if (jobStatus == JobStatusEnum.InProgress || jobStatus == JobStatusEnum.Assigned)
            {
                _barcodeTableRow.Visibility = ViewStates.Visible;
                _barcodeList.Clickable = true;
                _barcodeIcon.SetImageResource(Resource.Drawable.bg_details_addscan_small_button_enabled);
                _barcodeIcon.Clickable = true;
            }
            else
            {
                _barcodeTableRow.Visibility = ViewStates.Gone;
                _barcodeList.Clickable = false;
                _barcodeIcon.SetImageResource(Resource.Drawable.bg_details_addscan_small_button_disabled);
                _barcodeIcon.Clickable = false;
            }
        }

        /// <summary>
        /// Both buttons start hidden, and deleted jobs or tasks leave them that way; the parent
        /// status then decides: New gives Accept and Decline, Assigned or InProgress give Start and
        /// Done for a pending task, only Done for a running task and Undone for a finished one, and
        /// any other status leaves both hidden.
        /// </summary>
        private void UpdateTaskButton()
        {
            
            var buttonTaskLeft = FindViewById<Button>(Resource.Id.taskLeft);
            var buttonTaskRight = FindViewById<Button>(Resource.Id.taskRight);
            buttonTaskLeft.Visibility = ViewStates.Gone;
            buttonTaskRight.Visibility = ViewStates.Gone;
            buttonTaskLeft.Enabled = true;
            buttonTaskRight.Enabled = true;

            if (!_theParentJob.Deleted && !_theTask.Deleted)
            {
                // Removes the handlers attached on the previous refresh, which are the same
                // delegate instances held in the fields; on the first call the fields are null and
                // removing null does nothing.
                buttonTaskLeft.Click -= _onAcceptJob;
                buttonTaskLeft.Click -= _onDeclineJob;
                buttonTaskLeft.Click -= _onStartTask;
                buttonTaskLeft.Click -= _onDoneTask;
                buttonTaskRight.Click -= _onAcceptJob;
                buttonTaskRight.Click -= _onDeclineJob;
                buttonTaskRight.Click -= _onStartTask;
                buttonTaskRight.Click -= _onDoneTask;
                // New delegates are stored so the next refresh can remove exactly these.
                _onAcceptJob = (s, a) => OnAcceptJob();
                _onDeclineJob = (s, a) => OnDeclineJob();
                _onStartTask = (s, a) => OnStartTask();
                _onDoneTask = (s, a) => OnDoneTask();
                switch ((JobStatusEnum)_theParentJob.JobStatusId)
                {
                    case JobStatusEnum.New:
                        // Accept and Decline need a connection, so they are disabled and given the
                        // disabled text colours while offline.
                        buttonTaskLeft.Enabled = !IsOffline;
                        buttonTaskLeft.Text = Resources.GetString(Resource.String.Accept);
                        buttonTaskLeft.SetBackgroundResource(Resource.Drawable.bg_details_left_button_enabled);
                        buttonTaskLeft.SetTextColor(Resources.GetColor(!IsOffline ? Resource.Color.TaskInfoButtonEnabledText : Resource.Color.TaskInfoButtonTextColor));
                        buttonTaskLeft.Click += _onAcceptJob;
                        buttonTaskRight.Enabled = !IsOffline;
                        buttonTaskRight.Text = Resources.GetString(Resource.String.Decline);
                        buttonTaskRight.SetBackgroundResource(Resource.Drawable.bg_details_right_button_enabled);
                        buttonTaskRight.SetTextColor(Resources.GetColor(!IsOffline ? Resource.Color.TaskInfoButtonEnabledReject : Resource.Color.TaskInfoButtonRejectTextColor));
                        buttonTaskRight.Click += _onDeclineJob;
                        buttonTaskLeft.Visibility = ViewStates.Visible;
                        buttonTaskRight.Visibility = ViewStates.Visible;
                        break;
                    case JobStatusEnum.Assigned:
                    case JobStatusEnum.InProgress:
                        {
                            // A task neither running nor done can be started, and the Done button
                            // is also attached.
                            if (_theTask.JobStatusId != (int) JobStatusEnum.InProgress && _theTask.JobStatusId != (int) JobStatusEnum.Done)
                            {
                                buttonTaskLeft.Text = Resources.GetString(Resource.String.StartTask);
                                buttonTaskLeft.SetBackgroundResource(Resource.Drawable.bg_details_left_button_enabled);
                                buttonTaskLeft.SetTextColor(Resources.GetColor(Resource.Color.TaskPendingButtonEnabledText));
                                buttonTaskLeft.Click += _onStartTask;
                                buttonTaskRight.Text = Resources.GetString(Resource.String.DoneTask);
                                buttonTaskRight.SetBackgroundResource(Resource.Drawable.bg_details_right_button_disabled);
                                buttonTaskRight.SetTextColor(Resources.GetColor(Resource.Color.TaskInfoButtonEnabledText));
                                buttonTaskRight.Click += _onDoneTask;
                                buttonTaskLeft.Visibility = ViewStates.Visible;
                                buttonTaskRight.Visibility = ViewStates.Visible;
                            }
                            else
                            {
                                if (_theTask.JobStatusId == (int) JobStatusEnum.InProgress)
                                {
                                    buttonTaskLeft.Text = Resources.GetString(Resource.String.DoneTask);
                                    buttonTaskLeft.SetBackgroundResource(Resource.Drawable.bg_details_left_button_disabled);
                                    buttonTaskLeft.SetTextColor(Resources.GetColor(Resource.Color.TaskPendingButtonEnabledText));
                                    buttonTaskLeft.Click += _onDoneTask;
                                    buttonTaskLeft.Visibility = ViewStates.Visible;
                                }
                                if (_theTask.JobStatusId == (int)JobStatusEnum.Done)
                                {
                                    buttonTaskLeft.Text = Resources.GetString(Resource.String.Undone);
                                    buttonTaskLeft.SetBackgroundResource(Resource.Drawable.bg_details_yellow_button_enabled);
                                    buttonTaskLeft.SetTextColor(Resources.GetColor(Resource.Color.TaskDoneButtonEnabledText));
                                    // Undone reuses the start action, putting the finished task
                                    // back to InProgress.
                                    buttonTaskLeft.Click += _onStartTask;
                                    buttonTaskLeft.Visibility = ViewStates.Visible;
                                }
                            }
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Rebuilds one row per stored barcode and records the count; when the task collects
        /// barcodes each row gets a delete icon, invisible but still taking space once the task is
        /// Done or deleted, and when it delivers them a scan mark shows only on barcodes that have
        /// a scan time.
        /// </summary>
        private void UpdateBarcodeList()
        {
            _barcodeList.RemoveAllViews();
            var barcodes = _barcodeService.GetBarcodes(_theTask.JobId);
            _barcodeCount = barcodes.Count;

            foreach (var item in barcodes)
            {
                var v = (LinearLayout) LayoutInflater.Inflate(Resource.Layout.TaskDetailBarcode, null);
                _barcodeList.AddView(v);

                var barcodeValue = v.FindViewById<TextView>(Resource.Id.cellPrimaryText);
                barcodeValue.Text = item.BarcodeValue;

                var icon = v.FindViewById<ImageView>(Resource.Id.iconListScan);
                var iconDelete = v.FindViewById<ImageView>(Resource.Id.iconDeleteScan);
                if (_theTask.CollectBarCodes)
                {
                    var taskStatus = (JobStatusEnum) _theTask.JobStatusId;
                    if (taskStatus == JobStatusEnum.Done || _theTask.Deleted)
                    {
                        icon.Visibility = ViewStates.Gone;
                        iconDelete.Visibility = ViewStates.Invisible;
                    }
                    else
                    {
                        icon.Visibility = ViewStates.Gone;
                        iconDelete.Visibility = ViewStates.Visible;
                    }
                }
                else
                {
                    icon.Visibility = item.Scanned != null ? ViewStates.Visible : ViewStates.Invisible;
                    iconDelete.Visibility = ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Rebuilds the custom field views on each refresh; a static text shows only with a value,
        /// and a multi-variant field with several ';'-separated values becomes a spinner while a
        /// single value becomes a text box, both editable only while the parent is Assigned or
        /// InProgress and the task is Assigned, InProgress or New.
        /// </summary>
        private void UpdateCustomFields()
        {
            if (_theTask == null || _theParentJob == null) return;
            var jobStatus = (JobStatusEnum) _theParentJob.JobStatusId;
            var taskStatus = (JobStatusEnum) _theTask.JobStatusId;
            _customFieldsLayoutList.RemoveAllViews();
            _customFieldsList = _customFieldsService.GetCustomFields(_taskId);

            foreach (var customField in _customFieldsList)
            {
                View v = null;
                if (customField.CustomFieldTypeId == (int) CustomFieldTypeEnum.StaticText && !string.IsNullOrEmpty(customField.Value))
                {
                    v = LayoutInflater.Inflate(Resource.Layout.TaskCustomFieldStaticText, null);
                    var label = v.FindViewById<TextView>(Resource.Id.customFieldLabel);
                    label.Text = customField.Name;
                    var text = v.FindViewById<TextView>(Resource.Id.customFieldText);
                    text.Text = customField.Value;
                }
                if (customField.CustomFieldTypeId == (int) CustomFieldTypeEnum.MultiVariantButton)
                {
                    // The stored value lists the choices with the current one first, so the
                    // spinner opens on the current choice.
                    var items = customField.Value.Split(';').ToList();
                    if (items.Count > 1)
                    {
                        v = LayoutInflater.Inflate(Resource.Layout.TaskCustomFieldSpinner, null);
                        var spinner = v.FindViewById<Spinner>(Resource.Id.SpinnerSeason);
                        var label = v.FindViewById<TextView>(Resource.Id.textViewSeasonLabel);
                        var adapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, items);
                        adapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
                        spinner.Adapter = adapter;

                        label.Text = customField.Name;

                        spinner.Enabled = true;
                        var editable = false;
                        if (jobStatus == JobStatusEnum.Assigned || jobStatus == JobStatusEnum.InProgress)
                        {
                            if (taskStatus == JobStatusEnum.Assigned || taskStatus == JobStatusEnum.InProgress ||
                                taskStatus == JobStatusEnum.New)
                            {
                                if (!_theTask.Deleted || !_theParentJob.Deleted)
                                {
                                    // The chosen item moves to the front and the list is saved and
                                    // sent: with "B;A;C" and A chosen, the value becomes "A;B;C".
                                    spinner.ItemSelected += delegate(object sender, AdapterView.ItemSelectedEventArgs args)
                                        {
                                            var selectedItem = ((Spinner)sender).GetItemAtPosition(args.Position).ToString();
                                            items.Remove(selectedItem);
                                            items.Insert(0, selectedItem);
                                            customField.Value = string.Join(";", items);
                                            _customFieldsService.UpdateCustomField(customField);
                                            _customFieldsService.SendCustomFields(_taskId, UserId);
                                        };
                                    editable = true;
                                }
                            }
                        }
                        if (!editable)
                        {
                            spinner.Enabled = false; //in other cases
                        }
                    }
                    else //textbox gets single value as a prepopulated value
                    {
                        v = LayoutInflater.Inflate(Resource.Layout.TaskCustomFieldTextbox, null);
                        var label = v.FindViewById<TextView>(Resource.Id.labelTaskCustomFieldTextbox);
                        label.Text = customField.Name;

                        var textboxValue = v.FindViewById<TextView>(Resource.Id.textboxTaskCustomField);
                        textboxValue.Text = customField.Value;
                        textboxValue.Enabled = true;
                        textboxValue.SetCompoundDrawablesWithIntrinsicBounds(0, 0, Resource.Drawable.ic_keyboard_hide, 0);

                        var editable = false;
                        if (jobStatus == JobStatusEnum.Assigned || jobStatus == JobStatusEnum.InProgress)
                        {
                            if (taskStatus == JobStatusEnum.Assigned || taskStatus == JobStatusEnum.InProgress || taskStatus == JobStatusEnum.New)
                            {
                                if (!_theTask.Deleted || !_theParentJob.Deleted)
                                {
                                    // Tapping the text box opens a dialog with a text input filled
                                    // with the current value; Apply stores and sends the new value
                                    // and updates the box, and Cancel only drops focus.
                                    EventHandler handler = delegate(object sender, EventArgs args)
                                    {
                                        var builder = new AlertDialog.Builder(this);

                                        builder.SetTitle(customField.Name);
                                        var input = new EditText(this) { InputType = global::Android.Text.InputTypes.ClassText };
                                        input.Text = customField.Value;
                                        builder.SetView(input);

                                        builder.SetPositiveButton(Resources.GetString(Resource.String.Apply), (o, eventArgs) =>
                                                                                                                   {
                                                                                                                       customField.Value = input.Text;
                                                                                                                       textboxValue.Text = input.Text;
                                                                                                                       _customFieldsService.UpdateCustomField(customField);
                                                                                                                      _customFieldsService.SendCustomFields(_taskId, UserId);
                                                                                                                       input.ClearFocus();
                                                                                                                   });
                                        builder.SetNegativeButton(Resources.GetString(Resource.String.Cancel), (o, eventArgs) =>
                                                                                                                   {
                                                                                                                       input.ClearFocus();
                                                                                                                   });

                                        var dialog = builder.Create();
                                        // Keeps the soft keyboard open while the dialog is shown,
                                        // so the value can be typed at once.
                                        dialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
                                        dialog.Show();
                                    };

                                    textboxValue.Click += handler;
                                    editable = true;
                                }
                            }
                        }
                        // A read-only box is disabled and loses its keyboard icon, so it no longer
                        // looks editable.
                        if (!editable)
                        {
                            textboxValue.Enabled = false;
                            textboxValue.SetCompoundDrawablesWithIntrinsicBounds(0, 0, 0, 0);
                        }
                    }
                }
                // Views stay null for empty static texts and for any other field type, and those
                // fields are skipped; each shown view is tagged with its field id.
                if (v != null)
                {
                    v.Tag = customField.CustomFieldId;
                    _customFieldsLayoutList.AddView(v);
                    // Every view but the last gets 15 pixels of bottom padding to separate the
                    // fields.
                    if (_customFieldsList.Count > 1 && !customField.Equals(_customFieldsList.Last()))
                    {
                        v.SetPadding(0, 0, 0, 15);
                    }
                }
            }
        }

        /// <summary>
        /// ClearTop brings back an existing job detail for the parent instead of stacking a new
        /// one; without a parent nothing happens and the activity stays open.
        /// </summary>
        private void BackToJobDetail()
        {
            if (_theTask != null && _theTask.ParentId != null)
            {
                var intent = new Intent(this, typeof(JobDetailActivity));
                intent.AddFlags(ActivityFlags.ClearTop);
                intent.PutExtra("JobId", _theTask.ParentId.Value);
                StartActivity(intent);
                Finish();
            }
        }

        /// <summary>
        /// Disables the layout and walks its children recursively, disabling nested layouts and
        /// making other views unclickable.
        /// </summary>
        private void DisableClick(ViewGroup layout)
        {
            layout.Enabled = false;
            for (var i = 0; i < layout.ChildCount; i++)
            {
                var child = layout.GetChildAt(i);
                var group = child as ViewGroup;
                if (group != null)
                {
                    DisableClick(group);
                }
                else
                {
                    child.Clickable = false;
                }
            }
        }

        /// <summary>
        /// A device without a phone radio reports PhoneType.None, or may have no telephony service,
        /// and then the call button stays disabled.
        /// </summary>
        private bool HasPhoneAbility()
        {
            var systemService = (TelephonyManager) GetSystemService(Context.TelephonyService);
            if (systemService != null && systemService.PhoneType != PhoneType.None)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Acts only on a non-empty value, loads the task and parent first if needed, and records
        /// the code only while the parent is Assigned or InProgress and the task is neither Done
        /// nor deleted; otherwise the scan is dropped without a message.
        /// </summary>
        private void ScanResult(string barcodeValue)
        {
            if (!string.IsNullOrEmpty(barcodeValue))
            {
                if (_theTask == null || _theParentJob == null) RefreshActivity();
                if (_theTask != null && _theParentJob != null)
                {
                    var taskStatus = (JobStatusEnum)_theTask.JobStatusId;
                    var jobStatus = (JobStatusEnum)_theParentJob.JobStatusId;
                    if (jobStatus == JobStatusEnum.Assigned || jobStatus == JobStatusEnum.InProgress)
                    {
                        if (taskStatus != JobStatusEnum.Done && !_theTask.Deleted)
                        {
                            // A collecting task stores each new code, and any other task checks
                            // the code against its expected list.
                            if (_theTask.CollectBarCodes)
                            {
                                CollectBarCodes(barcodeValue);
                            }
                            else
                            {
                                DeliverBarCodes(barcodeValue);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Stores a new barcode with the current UTC time as its scan time and sends a message
        /// containing only this barcode.
        /// </summary>
        private void CollectBarCodes(string barcodeValue)
        {
            _barcodeValue = barcodeValue;
            var barcode = new Core.Business.Model.Barcode
            {
                BarcodeValue = barcodeValue,
                Scanned = DateTime.UtcNow,
                TaskId = _taskId
            };
            _barcodeService.InsertBarcode(barcode, true);
            var barcodes = new List<Core.Business.Model.Barcode>() { barcode };
            CommunicationMessagesService.SendBarcodes(barcodes, UserId);
        }

        /// <summary>
        /// Marks the expected barcode matching the value as scanned, recounts the task's barcodes
        /// and shows the result in a dialog; the positive button scans again, or after the last
        /// code finishes the task through OnDoneTask.
        /// </summary>
        private void DeliverBarCodes(string barcodeValue)
        {
            var count = _barcodeService.MarkAsScanned(_taskId, barcodeValue);
            var barcodes = _barcodeService.GetBarcodes(_taskId);
            _barcodeCount = barcodes.Count;
            _barcodeValue = barcodeValue;
            _barcodeScannedCount = barcodes.Count(b => b.Scanned != null);
            
            var customAlertDialogModel = new CustomAlertDialogModel
                {
                    PositiveButtonTitle = Resources.GetString(Resource.String.Scan),
                    NegativeButtonTitle = Resources.GetString(Resource.String.Cancel)
                };
            
            if (_barcodeScannedCount != _barcodeCount)
            {
                customAlertDialogModel.Tag = "BarcodeScannerFoundDialog";
                if (count > 0)
                {
                    // Title example: with 3 of 5 barcodes scanned it reads "3/5"; the count
                    // returned by MarkAsScanned is used only when the scanned total is 0.
                    customAlertDialogModel.Title = string.Format("{0}/{1}", _barcodeScannedCount == 0 ? count : _barcodeScannedCount, _barcodeCount);
                    customAlertDialogModel.Message = string.Format(Resources.GetString(Resource.String.CodeFound), barcodeValue);
                    customAlertDialogModel.IconResource = Resource.Drawable.ic_barcode_added;
                    // The full barcode list is sent only when something changed, here after a
                    // match and below when every code is scanned.
                    CommunicationMessagesService.SendBarcodes(barcodes, UserId);
                }
                else
                {
                    //check if it is already scanned
                    if (barcodes.Any(b => b.BarcodeValue == barcodeValue && b.Scanned != null))
                    {
                        customAlertDialogModel.Title = string.Format("{0}/{1}", _barcodeScannedCount, _barcodeCount);
                        customAlertDialogModel.Message = string.Format(Resources.GetString(Resource.String.CodeAlreadyExist), barcodeValue);
                        customAlertDialogModel.IconResource = Resource.Drawable.ic_barcode_already_added;                        
                    }
                    else
                    {
                        customAlertDialogModel.Title = string.Format("{0}/{1}", _barcodeScannedCount, _barcodeCount);
                        customAlertDialogModel.Message = string.Format(Resources.GetString(Resource.String.CodeNotFound), barcodeValue);
                        customAlertDialogModel.IconResource = Resource.Drawable.ic_barcode_not_found;
                    }
                }
            }
            else
            {
                customAlertDialogModel.Title = string.Format("{0}/{1}", _barcodeScannedCount, _barcodeCount);
                customAlertDialogModel.Message = Resources.GetString(Resource.String.AllCodesScanned);
                customAlertDialogModel.IconResource = Resource.Drawable.ic_barcode_added;
                customAlertDialogModel.Tag = "BarcodeScannerCompletedDialog";
                CommunicationMessagesService.SendBarcodes(barcodes, UserId);
            }

            // The dialog is added through a transaction committed with CommitAllowingStateLoss,
            // which does not throw if the activity's state has already been saved, for example
            // when the scan result arrives while the screen is in the background.
            RunOnUiThread(() =>
                    {
                        
                        var customAlertDialog = CustomAlertDialog.Instance(this, customAlertDialogModel);
                        var fragmentTransaction = SupportFragmentManager.BeginTransaction();
                        fragmentTransaction.Add(customAlertDialog, customAlertDialogModel.Tag);
                        fragmentTransaction.CommitAllowingStateLoss();
                    }
                );
        }
    }
}
