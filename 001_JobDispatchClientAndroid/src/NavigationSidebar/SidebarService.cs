/*
 * Drives a navigation sidebar through an external sidebar SDK, showing the current task's
 * description and action buttons and turning button presses into job status changes. Connect asks
 * SidebarConnection to connect, and the OnSidebarConnected callback stores the Sidebar, shows it
 * and raises CallRoutingEvent for the remembered task. UpdateTaskWidget reads the parent job from
 * JobDispatchDatabase. It fills slot 2 with a description and slot 3 with one or two buttons
 * chosen by job and task status, and OnTaskWidgetClick calls IJobService, runs validation, opens
 * activities or redraws the widgets. Every widget update first goes through
 * CheckSidebarConnection, which starts a reconnect and skips the update while no sidebar is
 * attached. The sidebar, context and navigation type are static, so all instances share them and
 * each constructor overwrites them.
 */
namespace JobDispatch.Client.Android.NavigationSidebar
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using global::Android.Content;

    using Com.Cyradex.Sdk.Remoteapi;
    using Com.Cyradex.Sidebar;
    using Com.Cyradex.Sidebar.Widgets;

    using JobDispatch.Client.Android.Infrastructure.Services;
    using JobDispatch.Client.Android.JobDetail;
    using JobDispatch.Client.Android.JobList;
    using JobDispatch.Client.Android.JobMessageList;
    using JobDispatch.Client.Android.TaskDetail;
    using JobDispatch.Client.Core;
    using JobDispatch.Client.Core.Business.Model;
    using JobDispatch.Client.Core.Data;
    using JobDispatch.Client.Core.Services;
    using JobDispatch.Client.Core.Utils;

    using Microsoft.Practices.Unity;

    using Rms.Models.Enums;

    public class SidebarService : Java.Lang.Object, ISidebarService, SidebarConnection.ISidebarConnectionListener
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Static and overwritten by every constructor, so the last created instance decides the
        /// navigation type used by any later Connect.
        /// </summary>
        private static Sidebar.NaviType _sidebarNaviType;

        /// <summary>
        /// Set only by OnSidebarConnected and cleared by OnSidebarDisconnected and the constructor;
        /// while it is null, Connect starts a new connection and every widget update is skipped.
        /// </summary>
        private static Sidebar _sidebar;

        private static Context _context;

        /// <summary>
        /// The task the widgets currently describe and the one button handlers act on; Connect
        /// stores it before connecting so the connected callback can raise routing for it.
        /// </summary>
        private Job _task;

        private readonly IJobService _jobService;

        private readonly IValidationService _validationService;
        
        private readonly ILocationService _locationService;

        /// <summary>
        /// Paired with _sidebar in IsSidebarConnected; both are set and cleared together by the
        /// connection callbacks.
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// Event for call detail of Job.
        /// </summary>
        public event Action<Job> CallRoutingEvent;
        /// <summary>
        /// The task is stored even when nobody subscribes, so RefreshTaskWidget and later clicks
        /// act on it. With a subscriber, slot 3 first shows the computing text and the calling
        /// thread waits 300 ms before the event is raised.
        /// </summary>
        protected virtual void OnCallRoutingEvent(Job task)
        {
            _task = task;

            // If there is no subscriber to the event, then event will be null.
            if (CallRoutingEvent != null)
            {
                ShowComputingWidget();
                System.Threading.Thread.Sleep(300);

                CallRoutingEvent(task);
            }
        }

        /// <summary>
        /// Clears a slot by setting a null widget and returns the SDK result code, where 0 means
        /// success; any other code is logged and returned. It dereferences the static _sidebar
        /// directly, so every caller checks the connection first.
        /// </summary>
        private readonly Func<int, int> _removeWidget = pos =>
        {
                int result = _sidebar.SetWidget(pos, null);
            if (result != 0)
            {
                    Log.ErrorFormat("SetWidget - Removing sidebar widget from position {0} failed.", pos);
            }

                return result;
        };

        /// <summary>
        /// Constructor
        /// </summary>
        public SidebarService(Context context, Sidebar.NaviType sidebarNaviType)
        {     
            // Resetting the shared sidebar means a newly created instance forgets any earlier
            // connection, and its first Connect starts a fresh one.
            _sidebar = null;
            _context = context;
            _sidebarNaviType = sidebarNaviType;
            _jobService = App.Container.Resolve<IJobService>();
            // Unity passes this context to the constructor parameter named "context" of the
            // resolved location and validation services.
            _locationService = App.Container.Resolve<ILocationService>(new ParameterOverride("context", _context));
            _validationService = App.Container.Resolve<IValidationService>(new ParameterOverride("context", _context));
        }

        /// <summary>
        /// Conects sidebar.
        /// </summary>
        public void Connect(Job task)
        {
            // SidebarConnection.Connect needs both values, so without them nothing is connected
            // and only an error is logged.
            if (_context != null && _sidebarNaviType != null)
            {
                // When a sidebar is already attached, the passed task is ignored and _task keeps
                // its current value.
                if (_sidebar == null)
                {
                    _task = task;

                    Log.Debug("Connect - Connecting sidebar ...");
                     
                    // This instance is passed as the listener, so the outcome comes back through
                    // OnSidebarConnected.
                    SidebarConnection.Instance.Connect(_context, _sidebarNaviType, "YOUR_SIDEBAR_CLIENT_ID", this);
                }
                else
                {
                    Log.Debug("Connect - Sidebar is connected.");
                }
            }
            else
            {
                Log.Error("Connect - Context or SidebarNaviType is null!");
            }
        }

        /// <summary>
        /// Only a successful result with a non-null sidebar marks the service connected; otherwise
        /// the SDK error message is logged and the state stays unchanged.
        /// </summary>
        public void OnSidebarConnected(SidebarConnection.ConnectionResult p0, Sidebar p1)
        {
            if (p0.IsConnected && p1 != null)
            {
                Log.Debug("OnSidebarConnected - Sidebar connected.");

                _sidebar = p1;
                _isConnected = true;

                _sidebar.Show(true);

                // Raises routing for the task saved by Connect, which also puts the computing text
                // into slot 3.
                OnCallRoutingEvent(_task);
            }
            else
            {
                Log.InfoFormat("OnSidebarConnected - {0}", p0.ErrorMessage);
            }
        }
        public void OnSidebarDisconnected()
        {
            Log.Debug("OnSidebarDisconnected - Sidebar disconnected.");

            // With both fields cleared, the next widget update goes through CheckSidebarConnection
            // and starts a reconnect.
            _sidebar = null;
            _isConnected = false;
        }
        
        /// <summary>
        /// Checks if sidebar is connected, otherwise reconnects and shows message.
        /// </summary>
        private bool CheckSidebarConnection()
        {
            // If Sidebar disconnects for some reason, then restart navigation.
            if (IsSidebarConnected())
            {
                return true;     
            }
            
            // Returning false makes the caller skip its widget work. After the reconnect succeeds,
            // only the routing event raised in OnSidebarConnected follows, not the skipped update.
            Log.Info("CheckSidebarConnection - Sidebar is not connected. Reconnecting.");

            Connect(_task);

            return false;
        }

        public bool IsSidebarConnected()
        {
            return _sidebar != null && _isConnected;
        }

        /// <summary>
        /// Clears the slot before placing the new widget there; a nonzero result from either call
        /// is only logged.
        /// </summary>
        private void SetWidget(int position, Widget widget)
        {
            if (!CheckSidebarConnection())
            {
                return;
            }
            
            // The removal result is not checked here; the lambda itself logs a failure.
            _removeWidget(position);
            var result = _sidebar.SetWidget(position, widget);

            if (result != 0)
            {
                Log.ErrorFormat("SetWidget - Set sidebar error! {0}", result);
            }
        }

        /// <summary>
        /// Only slot 2, the task description, is cleared; slot 3 is not emptied but replaced by the
        /// Back button.
        /// </summary>
        public void RemoveAllWidgets()
        {
            if (!CheckSidebarConnection())
            {
                return;
            }
            
            Log.Debug("RemoveAllWidgets - Remove all widgets.");

            _removeWidget(2);

            ShowBackWidget();
        }

        public void ShowComputingWidget()
        {
            if (!CheckSidebarConnection())
            {
                return;
            }
            
            Log.Debug("ShowComputingWidget - Show computing text widget.");
            
            // The text uses the SDK's inline font markup; the leading tags set size and font type
            // for the text that follows.
            string fullText = string.Format("<font size=14><font type=special>{0}", " Computing route ...");

            // Each widget gets a new GUID as its id, so a redraw always creates a new widget
            // instead of reusing one.
            var widget = new TextWidget(Guid.NewGuid().ToString()) { Text = fullText };

            // Slot 3 is shared by the computing text, the Back button and the task buttons, so
            // whichever is set last replaces the others.
            SetWidget(3, widget);
        }

        public void ShowBackWidget()
        {
            Log.Debug("ShowBackWidget - Show back button widget.");

            var widget = new ButtonWidget(Guid.NewGuid().ToString()) { Count = 1 };

            widget.SetText(0, "Back");
            widget.SetBgColor(0, Com.Cyradex.Sidebar.Widgets.Color.Blue);

            widget.SidebarAction += (sender, args) =>
                {
                    // P1 is 1 for the first button, matching how the task widget maps 1 and 2 to
                    // buttons 0 and 1.
                    if (args.P1 == 1)
                    {
                        var intent = new Intent(_context, typeof(JobListActivity));
                        // NewTask allows starting the activity from a context that may not be an
                        // activity; ClearTop returns to an existing job list and drops the screens
                        // above it.
                        intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);

                        _context.StartActivity(intent);
                    }
                };

            SetWidget(3, widget);
        }

        public void RefreshTaskWidget()
        {
            // Redraws from the last stored task, which UpdateTaskWidget and OnCallRoutingEvent
            // keep current.
            UpdateTaskWidget(_task);
        }

        public void UpdateTaskWidget(Job task)
        {
            // A missing task, or a task without a parent job, clears the description and shows the
            // Back button instead of task buttons.
            if (!CheckSidebarConnection() || task == null || task.ParentId == null)
            {
                Log.Info("SidebarWidget: Parent job is deleted or task is not initialized.");

                RemoveAllWidgets();
                return;
            }

            // The parent job's status decides whether the task is shown at all and which buttons
            // appear.
            var job = JobDispatchDatabase.GetJob((long)task.ParentId);

            // If job is not assigned to mobile app or task is deleted or completed, hide sidebar widget.
            if (job == null || job.Deleted || job.JobStatusId == (int)JobStatusEnum.CompletedByDriver || job.JobStatusId == (int)JobStatusEnum.ClosedByOperator || task.Deleted)
            {
                RemoveAllWidgets();
                return;
            }

            // The description has a name line and a destination line, plus an arrival line only
            // when ArrivalDate is set; otherwise the third argument is unused.
            string description = string.Format(
                "<font size=12><font type=special>\uE8FA {0}<br 20><font size=12><font type=special>\uE788 {1}" + (task.ArrivalDate != null ? "<br 20><font size=12><font type=special>\uE866 {2}" : string.Empty),
                task.Name,
                task.DestinationText,
                task.Arrival);

            // An empty text means no button, so when the switch below sets nothing, slot 3 is
            // cleared instead.
            Color widget1Color = Color.Blue;
            SidebarWidgetOnClickType button1ClickType = SidebarWidgetOnClickType.None;
            string widget1Text = string.Empty;

            Color widget2Color = Color.Blue;
            SidebarWidgetOnClickType button2ClickType = SidebarWidgetOnClickType.None;
            string widget2Text = string.Empty;

            // For example, WaitingForConfirmation gives a green Accept and a red Decline button;
            // any job status not listed leaves both texts empty.
            switch ((JobStatusEnum)job.JobStatusId)
            {
                case JobStatusEnum.WaitingForConfirmation:
                    widget1Color = Color.Green;
                    button1ClickType = SidebarWidgetOnClickType.JobAccept;
                    widget1Text = _context.Resources.GetString(Resource.String.Accept);
                    widget2Color = Color.Red;
                    button2ClickType = SidebarWidgetOnClickType.JobDecline;
                    widget2Text = _context.Resources.GetString(Resource.String.Decline);
                    break;
                case JobStatusEnum.Confirmed:
                case JobStatusEnum.InProgress:
                    // With the job Confirmed or InProgress: a task in any other status gets Start,
                    // a task InProgress gets Completed, and a task ClosedByOperator gets a grey
                    // Closed button with no action.
                    if (task.JobStatusId != (int)JobStatusEnum.InProgress &&
                        task.JobStatusId != (int)JobStatusEnum.ClosedByOperator)
                    {
                        widget1Color = Color.Green;
                        button1ClickType = SidebarWidgetOnClickType.TaskStart;
                        widget1Text = _context.Resources.GetString(Resource.String.Start);
                    }
                    else
                    {
                        if (task.JobStatusId == (int)JobStatusEnum.InProgress)
                        {
                            widget1Color = Color.Blue;
                            button1ClickType = SidebarWidgetOnClickType.TaskDone;
                            widget1Text = _context.Resources.GetString(Resource.String.Completed);
                        }
                        if (task.JobStatusId == (int)JobStatusEnum.ClosedByOperator)
                        {
                            widget1Color = Color.Grey;
                            button1ClickType = SidebarWidgetOnClickType.None;
                            widget1Text = _context.Resources.GetString(Resource.String.Closed);
                        }
                    }
                    break;
            }

            // The task is stored only after all checks pass, so clicks always act on the task that
            // is displayed.
            _task = task;

            Log.Debug("ShowTaskWidget - Show TaskWidget ...");

            var taskDescriptionWidget = new TextWidget(Guid.NewGuid().ToString()) { Text = description };
            taskDescriptionWidget.SidebarAction += (sender, args) =>
                {
                    OnTaskWidgetClick(SidebarWidgetOnClickType.TaskDescription);
                };

            // Tapping the description opens the task detail screen through OnTaskWidgetClick.
            SetWidget(2, taskDescriptionWidget);

            if (!string.IsNullOrEmpty(widget1Text))
            {   
                // widget1Text is known to be non-empty here, so the count is 2 only when a second
                // text was set, which happens only for WaitingForConfirmation.
                int widgetCount = !string.IsNullOrEmpty(widget1Text) && !string.IsNullOrEmpty(widget2Text) ? 2 : 1;
                var taskStartWidget = new ButtonWidget(Guid.NewGuid().ToString()) { Count = widgetCount };
                taskStartWidget.SetText(0, widget1Text);
                taskStartWidget.SetBgColor(0, widget1Color);

                if (widgetCount > 1)
                {
                    taskStartWidget.SetText(1, widget2Text);
                    taskStartWidget.SetBgColor(1, widget2Color);
                }

                // The handler captures the click types chosen above, so each redraw binds its
                // buttons to the statuses it was built from.
                taskStartWidget.SidebarAction += (sender, args) =>
                    {
                        if (args.P1 == 1)
                        {
                            OnTaskWidgetClick(button1ClickType);
                        }

                        if (args.P1 == 2)
                        {
                            OnTaskWidgetClick(button2ClickType);
                        }
                    };

                SetWidget(3, taskStartWidget);
            }
            else
            {
                // The removal reads _sidebar directly, so the connection is checked again first.
                if (CheckSidebarConnection())
                {
                    _removeWidget(3);
                }
            }

            Log.Debug("ShowTaskWidget - TaskWidget is showing.");
        }

        /// <summary>
        /// Handles every button and description tap for the current task. Nothing happens when
        /// there is no task, no parent id or no stored parent job. User id and location are read
        /// once and shared by all cases.
        /// </summary>
        private void OnTaskWidgetClick(SidebarWidgetOnClickType sidebarWidgetOnClickType)
        {
            if (_task == null)
            {
                return;
            }

            if (_task.ParentId != null)
            {
                var job = JobDispatchDatabase.GetJob((long)_task.ParentId);
                if (job != null)
                {
                    long userId = Configuration.Instance.LastLoginId;
                    // One action id serves the accept, reject and done calls, while each
                    // JobInProgress call generates its own.
                    string actionUid = Guid.NewGuid().ToString();
                    var location = _locationService.GetLocation();

                    switch (sidebarWidgetOnClickType)
                    {
                        case SidebarWidgetOnClickType.TaskResume:
                            break;

                        case SidebarWidgetOnClickType.JobAccept:

                            _jobService.AcceptJob(job.JobId, userId, location, actionUid, AttachmentTypeEnum.None, null);

                            // Reloads the task by its own id so the redraw uses the status stored
                            // after the accept call.
                            Job newJob = JobDispatchDatabase.GetJob(_task.JobId);
                            UpdateTaskWidget(newJob);

                            break;

                        case SidebarWidgetOnClickType.JobDecline:

                            _jobService.RejectJob(job.JobId, userId, location, actionUid, AttachmentTypeEnum.None, null);

                            // Decline leaves only the Back button in the sidebar, then returns to
                            // the job list.
                            RemoveAllWidgets();

                            var intent = new Intent(_context, typeof(JobListActivity));
                            intent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                            _context.StartActivity(intent);

                            break;

                        case SidebarWidgetOnClickType.TaskStart:

                            // Any validation message blocks the start. Messages are joined with
                            // newlines and shown in an SDK dialog, and if showing it throws, they
                            // are logged instead.
                            var taskValidationMessages = _validationService.ValidateStartTask(_task.JobId);
                            if (taskValidationMessages.Count > 0)
                            {
                                try
                                {
                                    ApiDialog.ShowMessage(string.Join("\n", taskValidationMessages), 1, true, 0);
                                }
                                catch
                                {
                                    Log.ErrorFormat("OnTaskWidgetClick - {0}", string.Join("\n", taskValidationMessages));
                                }

                                return;
                            }

                            // The task is set in progress, and the parent is moved too while it is
                            // still Confirmed. The check uses the job status loaded before this
                            // call.
                            _jobService.JobInProgress(_task.JobId, userId, location, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
                            
                            // ReSharper disable once PossibleInvalidOperationException
                            if (job.JobStatusId == (int)JobStatusEnum.Confirmed)
                            {
                                _jobService.JobInProgress(job.JobId, userId, location, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
                            }
                            
                            // Call routing
                            Job runningTask = JobDispatchDatabase.GetJob(_task.JobId);
                            // The reloaded task goes to OnCallRoutingEvent, which also makes it
                            // the current task; the button widget is not redrawn here.
                            OnCallRoutingEvent(runningTask);

                            break;

                        case SidebarWidgetOnClickType.TaskDone:

                            // Finishing is validated against the current location, and any message
                            // stops the action just as it does for starting.
                            var finishTaskValidationMessages = _validationService.ValidateFinishTask(location, _task.JobId);
                            if (finishTaskValidationMessages.Count > 0)
                            {
                                try
                                {
                                    ApiDialog.ShowMessage(string.Join("\n", finishTaskValidationMessages), 1, true, 0);
                                }
                                catch
                                {
                                    Log.ErrorFormat("OnTaskWidgetClick - {0}", string.Join("\n", finishTaskValidationMessages));
                                }
                                return;
                            }

                            _jobService.JobDone(_task.JobId, userId, location, actionUid, AttachmentTypeEnum.None, null);

                            if (job.JobStatusId == (int)JobStatusEnum.Confirmed)
                            {
                                _jobService.JobInProgress(job.JobId, userId, location, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
                            }

                            // Remaining open tasks decide what follows. With none left, the
                            // comment screen opens for the job and the widgets are cleared.
                            // Otherwise the lowest SortNumber is next; for example, open tasks
                            // numbered 3 and 2 make task 2 next.
                            IList<Job> openedTasks = _jobService.GetOpenedTask(job.JobId, userId);
                            if (openedTasks.Count == 0)
                            {
                                var addCommentIntent = new Intent(_context, typeof(AddCommentActivity));
                                addCommentIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                                addCommentIntent.PutExtra("JobId", job.JobId);
                                addCommentIntent.PutExtra("JobName", job.Name);

                                _context.StartActivity(addCommentIntent);

                                RemoveAllWidgets();
                            }
                            else
                            {
                                Job nextTask = openedTasks.OrderBy(t => t.SortNumber).First();
                                if (nextTask != null)
                                {
                                    // UpdateTaskWidget makes the next task current, and routing
                                    // starts only if that task is already in progress.
                                    UpdateTaskWidget(nextTask);

                                    // Call routing
                                    if (nextTask.JobStatusId == (int)JobStatusEnum.InProgress)
                                    {
                                        OnCallRoutingEvent(nextTask);
                                    }
                                }
                                else
                                {
                                    // Opens the parent job's detail screen, then redraws the
                                    // sidebar from the finished task reloaded from the database.
                                    var jobDetailIntent = new Intent(_context, typeof(JobDetailActivity));
                                    jobDetailIntent.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                                    jobDetailIntent.PutExtra("JobId", job.JobId);
                                    _context.StartActivity(jobDetailIntent);

                                    Job runningTask2 = JobDispatchDatabase.GetJob(_task.JobId);
                                    UpdateTaskWidget(runningTask2);
                                }
                            }

                            break;

                        case SidebarWidgetOnClickType.TaskDescription:

                            // The parent's task count and this task's SortNumber go to the detail
                            // screen as the TaskCount and TaskPosition extras.
                            int taskCount = _jobService.GetCountTasks((long)_task.ParentId);
                            int taskPosition = _task.SortNumber;

                            var intentTaskDetail = new Intent(_context, typeof(TaskDetailActivity));
                            intentTaskDetail.AddFlags(ActivityFlags.NewTask | ActivityFlags.ClearTop);
                            intentTaskDetail.PutExtra("TaskId", _task.JobId);
                            intentTaskDetail.PutExtra("TaskPosition", taskPosition);
                            intentTaskDetail.PutExtra("TaskCount", taskCount);

                            _context.StartActivity(intentTaskDetail);

                            break;
                    }
                }
            }
        }
    }
}
