/*
 * Runs as a sticky Android service that holds the server connection for the logged-in user, turns
 * server events into broadcasts to the activities, status-bar notifications and navigation
 * updates, and uploads stored positions on a timer. OnStartCommand builds a fresh
 * CommunicationService, subscribes the handlers and connects. It also registers three receivers
 * and a repeating alarm, two of which lead into CheckConnections, and starts a long-running task
 * that owns the position timer. A successful connect requests the profile, and the profile handler
 * requests jobs and templates; while _isSynchronizing is set, job and message changes are
 * broadcast but raise no notifications. StopService tears all of this down and ends with StopSelf.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;

using JobDispatch.Client.Android.Infrastructure.Receivers;
using JobDispatch.Client.Android.JobDetail;
using JobDispatch.Client.Android.JobList;
using JobDispatch.Client.Android.JobMessageList;
using JobDispatch.Client.Android.Navigation;
using JobDispatch.Client.Android.Notifications;
using JobDispatch.Client.Android.Splash;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;

using Microsoft.Practices.Unity;

using TaskStackBuilder = Android.Support.V4.App.TaskStackBuilder;
using UserConfiguration = JobDispatch.Client.Core.UserConfiguration;

namespace JobDispatch.Client.Android.AppService
{
    /// <summary>
    /// Started both directly and through the "com.cyradex.fleetworkservice" action; it keeps the
    /// server link, the alerts and navigation in step for the logged-in driver.
    /// </summary>
    [Service]
    [IntentFilter(new[] { "com.cyradex.fleetworkservice" })]
    public class JobDispatchAppService : Service, IJobDispatchAppService
    {
        // Created anew on every OnBind, each time built around this instance.
        private JobDispatchAppServiceBinder _binder;
        // True from OnStartCommand until StopService; read through IsLogged.
        private bool _isLogged;
        // Mirrors the last status posted by DoNotificationAboutService, the only place that writes
        // it; SendPositions uploads only while it is true.
        private bool _isConnected;
        // _stopEvent and _backgroundServiceThread are created together in OnStartCommand and set
        // back to null together in StopServiceInBackground, so a null task means no position timer
        // is running.
        private AutoResetEvent _stopEvent;
        private Task _backgroundServiceThread;

        //Containers
        private INavigationService _navigationService;
        // Supplies the notification ids, the check-connection and position periods and the
        // application name used in the status text.
        private IAppSettings _appSettings;

        // These three are resolved once per instance from App.Container in OnCreate.
        private IJobService _jobService;
        private IPositionService _positionService;
        private IUserService _userService;

        //WebSocket
        private ICommunicationService _communicationService;
        // Used for every outgoing request in this class: profile, jobs, templates, user status and
        // positions.
        private ICommunicationMessagesService _communicationMessagesService;
        // Resolved with this service as its context; StopServiceInBackground disposes it.
        private ILocationService _locationService;

        //Notifications
        private static int _pendingDeletedNotifications;
        // Ids of jobs whose "new job" notification is pending; the set's size is the number shown
        // on that notification, and adding an id already present does not raise it.
        private static HashSet<long> _pendingNewNotifications;
        // Maps a per-job update notification id from CreateJobNotificationId to the number of
        // updates that notification has gathered.
        private static Dictionary<Int32, int> _pendingUpdateNotifications;
        // Same as the update map, keyed by ids from CreateMessagesNotificationId and counting
        // messages per job.
        private static Dictionary<Int32, int> _pendingMessagesNotifications;

        //Synchronization
        private bool _isSynchronizing;
        // Starts true; SendPositions clears it while an upload is in flight and the continuation
        // sets it back, so timer ticks that fall during an upload send nothing.
        private bool _positionSent = true;
        // Time the last job or message notification was posted; a new one within 3 seconds of it
        // is posted without sound, vibration or lights. MinValue lets the first one alert.
        private DateTime _lastReceivedNotification = DateTime.MinValue;

        //Broadcast Receiver
        private NotificationDeleteReceiver _deleteNotificationReceiver;
        private CheckConnectionReceiver _checkConnectionReceiver;
        private NetworkConnectionReceiver _networkConnectionReceiver;
        // Each registration flag guards its receiver, so repeated OnStartCommand calls register it
        // once and StopServiceInBackground unregisters only what was registered.
        private bool _isReceiverRegistered;
        private bool _isNetworkConnectionReceiverRegistered;
        private bool _isCheckConnectionReceiverRegistered;
        // Kept so the repeating alarm can be cancelled with the same PendingIntent that scheduled
        // it.
        private PendingIntent _checkConnectionIntent;
        private ConnectivityManager _connectivityManager;

        private AlarmManager _connectionAlarmManager;

        private PowerManager _powerManager;
        private PowerManager.WakeLock _wakeLock;

        // Job id to display name for notification text; OnJobs drops an entry whenever that job
        // changes, so the next lookup reloads it.
        private Dictionary<long, string> _cachedJobNames;

        // Resolves the services and resets every field, including the static notification state;
        // OnStartCommand relies on all of these being set.
        public override void OnCreate()
        {
            Log.InfoFormat("FleetWork Service Creating.");

            _stopEvent = null;
            _isLogged = false;
            _isConnected = false;

            _appSettings = App.Container.Resolve<IAppSettings>();
            _jobService = App.Container.Resolve<IJobService>();
            _userService = App.Container.Resolve<IUserService>();
            _positionService = App.Container.Resolve<IPositionService>();

            // The ParameterOverrides supply this service as the constructor argument named
            // "context", so location and navigation are built around the service rather than an
            // activity.
            _locationService = App.Container.Resolve<ILocationService>(
                new ParameterOverrides
                    {
                        {"context", this}
                    });
            _communicationMessagesService = App.Container.Resolve<ICommunicationMessagesService>();
            _navigationService = App.Container.Resolve<INavigationService>(new ParameterOverrides
                                                                                            {
                                                                                                { "context", this }
                                                                                            });

            //Notifications
            _pendingDeletedNotifications = 0;
            // Fresh instances on each OnCreate; the delete receiver created later in
            // OnStartCommand is handed these same instances.
            _pendingNewNotifications = new HashSet<long>();
            _pendingUpdateNotifications = new Dictionary<int, int>();
            _pendingMessagesNotifications = new Dictionary<int, int>();

            //Synchronization
            _isSynchronizing = false;

            // System services are fetched once here and reused by CheckConnections, SendPositions,
            // the wake lock and the alarm.
            _connectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            _powerManager = (PowerManager)GetSystemService(PowerService);
            _connectionAlarmManager = (AlarmManager)GetSystemService(AlarmService);

            _cachedJobNames = new Dictionary<long, string>();
        }

        // This may run more than once for the same service instance. Each call replaces the
        // CommunicationService and takes the wake lock if it is not held. The background thread and the receivers are
        // guarded so they are created only once.
        public override StartCommandResult OnStartCommand(Intent intent, StartCommandFlags flags, int startId)
        {
            Log.InfoFormat("FleetWork Service Starting.");

            // A Full wake lock is taken only when none is held, so repeated starts do not stack
            // acquisitions; StopServiceInBackground releases it.
            if (_wakeLock == null || !_wakeLock.IsHeld)
            {
                _wakeLock = _powerManager.NewWakeLock(WakeLockFlags.Full, "MyWakelockTag");
                _wakeLock.Acquire();
            }

            // Unhook and disconnect the earlier communication service before replacing it
            DisconnectCommunicationService();

            // Create the instance of the communication service
            _communicationService = new CommunicationService();
            // Every handler added here is removed in DisconnectCommunicationService; the two lists
            // must stay in step, or a replaced instance keeps calling into this service.
            _communicationService.OnConnect += OnConnect;
            _communicationService.OnUnauthorized += OnUnauthorized;
            _communicationService.OnJobs += OnJobs;
            _communicationService.OnJobTemplate += OnJobTemplate;
            _communicationService.OnJobsSyncDone += OnJobsSyncDone;
            _communicationService.OnMessages += OnMessages;
            _communicationService.OnDisconnect += OnDisconnect;
            _communicationService.OnBarcode += OnBarcode;
            _communicationService.OnProfile += OnProfile;
            _communicationService.OnCustomFields += OnCustomField;
            _communicationService.OnGuidedRoute += OnGuidedRoute;
            _communicationService.OnError += OnWebSocketError;
            _communicationService.OnOfflineJob += OnOfflineJob;
            _communicationService.OnAddress += OnAddress;

            // The status notification starts as not connected; OnConnect switches it to connected
            // once the server accepts the login.
            DoNotificationAboutService(NotificationsAboutService.CommunicationNotActive);

            _isLogged = true;

            // Applies the user's saved tracking choice to the location service on each start.
            PositionTracking(UserConfiguration.Instance.TrackingPosition);

            // At most one background task at a time; after StopServiceInBackground resets the
            // field to null, the next start creates a new one.
            if (_backgroundServiceThread == null)
            {
                _stopEvent = new AutoResetEvent(false);
                _backgroundServiceThread = Task.Factory.StartNew(
                    BackgroundServiceThread, 
                    TaskCreationOptions.LongRunning);
            }

            // Connect runs only after every handler is attached, so the connect result reaches
            // OnConnect or OnUnauthorized even if it is raised at once.
            _communicationService.Connect();

            // Remove old jobs
            var user = _userService.GetUser(Configuration.Instance.LastLoginName);
            // When no stored user matches the last login name, old-job cleanup is skipped.
            if (user != null)
            {
                _jobService.RemoveOldJobs(user.Id, -1);
            }

            if (!_isReceiverRegistered)
            {
                // The delete receiver listens for the broadcast that every job and message
                // notification sets as its delete intent, and is handed the shared
                // pending-notification state.
                _deleteNotificationReceiver = new NotificationDeleteReceiver(_pendingDeletedNotifications, _pendingNewNotifications, _pendingUpdateNotifications, _pendingMessagesNotifications);
                RegisterReceiver(_deleteNotificationReceiver, new IntentFilter("jobdispatchnotificationdeletebroadcast"));
                _isReceiverRegistered = true;                
            }

            if (!_isNetworkConnectionReceiverRegistered)
            {
                _networkConnectionReceiver = new NetworkConnectionReceiver();
                // Any connectivity change reruns CheckConnections, which updates the status
                // notification and, when a network is up, asks the communication service to check
                // its link.
                RegisterReceiver(_networkConnectionReceiver, new IntentFilter(ConnectivityManager.ConnectivityAction));
                _networkConnectionReceiver.ConnectionChanged += () =>
                    {
                        Log.Warn("NetworkConnectionReceiver - CheckConnections");
                        CheckConnections(null);
                    };
                _isNetworkConnectionReceiverRegistered = true;
            }

            if (!_isCheckConnectionReceiverRegistered)
            {
                _checkConnectionReceiver = new CheckConnectionReceiver();
                // The alarm below fires this broadcast, and this handler turns it into a
                // CheckConnections call.
                _checkConnectionReceiver.CheckConnectionEvent += () =>
                    {
                        Log.Warn("CheckConnectionReceiver - CheckConnections");
                        CheckConnections(null);
                    };
                RegisterReceiver(_checkConnectionReceiver, new IntentFilter("jobdispatchcheckconnectionbroadcast"));

                _checkConnectionIntent = PendingIntent.GetBroadcast(this, 0, new Intent("jobdispatchcheckconnectionbroadcast"), PendingIntentFlags.UpdateCurrent);
                // Inexact repeating alarm on elapsed time: first about one second from now, then
                // every CheckConnectionPeriod milliseconds; a period of 60000 gives roughly one
                // check a minute, with the system free to shift the exact times.
                _connectionAlarmManager.SetInexactRepeating(AlarmType.ElapsedRealtime, SystemClock.ElapsedRealtime() + 1000, _appSettings.CheckConnectionPeriod.Value, _checkConnectionIntent);

                _isCheckConnectionReceiverRegistered = true;
            }

            // Sticky means Android restarts the service after killing its process and calls
            // OnStartCommand again, which is why that method tolerates repeated runs.
            return StartCommandResult.Sticky;
        }

        public override IBinder OnBind(Intent intent)
        {
            // A new binder on each bind, constructed with this service, through which bound
            // clients reach the IJobDispatchAppService members.
            _binder = new JobDispatchAppServiceBinder(this);
            return _binder;
        }

        public override void OnDestroy()
        {
            // Only logs; the receivers, alarm, task and connection are released by StopService,
            // not here.
            Log.Info("FleetWork Service OnDestroy() called.");
            base.OnDestroy();
        }

        #region Background Service Thread

        // Runs on a long-running task and exists to own the position timer: it starts the timer
        // (first tick after 60000 ms, then every SendPositionPeriod ms, so a period of 30000 gives
        // ticks at 60 s, 90 s, 120 s), then blocks on _stopEvent until StopServiceInBackground
        // signals it and disposes the timer. The timer's callbacks run on thread-pool threads, not
        // here.
        private void BackgroundServiceThread()
        {
            Log.Info("The background service thread has been started.");

            // Sending positions periodically
            var posTimer = new Timer(SendPositions, null, 60000, _appSettings.SendPositionPeriod.Value);

            // Waiting for the service to stop
            _stopEvent.WaitOne();

            // Dispose positions timer
            posTimer.Dispose();

            // StopServiceInBackground waits for the task to reach this point before it disposes
            // _stopEvent.
            Log.Info("The background service thread finished.");
        }

        #endregion

        // Called by the connectivity receiver, the repeating alarm and OnDisconnect. The status it
        // posts follows whether Android reports an active network; checking the server link itself
        // is left to the communication service.
        public void CheckConnections(object obj)
        {
            try
            {
                var activeNetwork = _connectivityManager.ActiveNetworkInfo;
                if (activeNetwork != null && activeNetwork.IsConnected)
                {
		            _communicationService.CheckConnection();

                    Log.Debug("CheckConnections - We are connected to a network!");
                    DoNotificationAboutService(NotificationsAboutService.CommunicationActive);
                }
                else
                {
                    Log.Debug("CheckConnections - Disconnected!");
                    DoNotificationAboutService(NotificationsAboutService.CommunicationNotActive);
                }
            }
		    catch(Exception ex)
		    {
                // Errors are logged and swallowed so that a failing check cannot break the
                // receiver or alarm that triggered it.
                Log.ErrorFormat("CheckConnections - Exception during testing connections: {0}", ex.ToString());
		    }
        }

        public void Connect()
        {
            // Reconnects through the current CommunicationService, whose handlers OnStartCommand
            // attached.
            _communicationService.Connect();
        }

        // Timer callback. The loop body runs at most once per tick because of the final break, and
        // not at all while _positionSent is false during an upload.
        private void SendPositions(object obj)
        {
            // Connection to server only if connected
            while (_positionSent)
            {
                long userId = Configuration.Instance.LastLoginId;
                Log.Debug($"Sending position - Time: {System.DateTime.UtcNow}");

                var activeNetwork = _connectivityManager.ActiveNetworkInfo;
                bool isConnectedToInternet = (activeNetwork != null) && (activeNetwork.IsConnected);
                // Uploads only when a network is active, the last posted status is connected and
                // LastLoginId is not -1; otherwise the tick does nothing.
                if (isConnectedToInternet && IsConnected() && userId != -1)
                {
                    var positions = _positionService.GetPositions(userId);
                    if (positions.Count > 0)
                    {
                        // Cleared before the send starts, so overlapping ticks skip until the
                        // continuation below runs.
                        _positionSent = false;
                        Task.Run(() =>
                        {
                            _communicationMessagesService.SendPositions(positions, userId);
                        }).ContinueWith(result =>
                        {
                            // ContinueWith without options runs whether the send finished or
                            // threw, so the flag is always restored and the next tick can try
                            // again.
                            positions.Clear();
                            positions = null;
                            _positionSent = true;
                        });
                    }
                    else
                    {
                        Log.InfoFormat("No new position for user with Id: {0}.", userId);
                    }
                }

                break;
            }
        }

        #region IJobDispatchAppService Members

        // Set true by OnStartCommand and false by StopService.
        public bool IsLogged()
        {
            return _isLogged;
        }

        // Reflects the last status posted, not a live probe of the server.
        public bool IsConnected()
        {
            return _isConnected;
        }

        // True from ForceSync or a first-time OnProfile until OnJobsSyncDone.
        public bool IsSynchronizing()
        {
            return _isSynchronizing;
        }

        // The next four methods reset the same pending counts that ClearNotifications and the
        // delete receiver work on.
        public void ClearNewNotifications()
        {
            _pendingNewNotifications.Clear();
        }

        public void ClearDeletedNotifications()
        {
            _pendingDeletedNotifications = 0;
        }

        public void ClearUpdatedNotifications(int notificationId)
        {
            _pendingUpdateNotifications.Remove(notificationId);
        }

        public void ClearMessagesNotifications(int notificationId)
        {
            _pendingMessagesNotifications.Remove(notificationId);
        }

        // Wipes the local data of the logged-in user and reloads everything from the server; does
        // nothing when LastLoginId is -1.
        public void ForceSync()
        {
            long userId = Configuration.Instance.LastLoginId;
            if (userId != -1)
            {
                // Set before the wipe and the requests, so the jobs and messages that arrive in
                // reply are broadcast but raise no notifications until OnJobsSyncDone clears it.
                _isSynchronizing = true;

                ClearNotifications();
                DoNotificationAboutService(NotificationsAboutService.CommunicationActive);

                _userService.ClearUserDatabase(userId);

                // Notify activities about remove all jobs and messages
                Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
                // Tells every activity to show its progress bar; OnJobsSyncDone or OnDisconnect
                // hides it again.
                broadcast.PutExtra("jobdispatchprogressbarvisibility", true);
                SendBroadcast(broadcast);

                // Jobs are requested from 0 here, the same value OnProfile uses.
                _communicationMessagesService.SendGetJobs(0, userId);
                _communicationMessagesService.SendGetTemplates(userId);
            }
        }

        public void PositionTracking(bool enable)
        {
            _locationService.PositionTracking(enable);
        }

        public CyradexLocation GetLocation()
        {
            return _locationService.GetLocation();
        }

        // Called for clients and by OnUnauthorized; _isLogged turns false before any teardown
        // begins.
        public void StopService()
        {
            Log.Info("============================");
            Log.Info(">>> Application stopping <<<");
            Log.Info("============================");

            _isLogged = false;

            StopServiceInBackground();
        }

        // Detaches every handler before calling Disconnect, so any event the old instance raises
        // while closing no longer reaches this service. Failures are logged and not rethrown.
        private void DisconnectCommunicationService()
        {
            // Disconnect fromm the WebSocket
            if (_communicationService != null)
            {
                try
                {
                    // Unsubscribe handlers
                    _communicationService.OnConnect -= OnConnect;
                    _communicationService.OnUnauthorized -= OnUnauthorized;
                    _communicationService.OnJobs -= OnJobs;
                    _communicationService.OnJobTemplate -= OnJobTemplate;
                    _communicationService.OnJobsSyncDone -= OnJobsSyncDone;
                    _communicationService.OnMessages -= OnMessages;
                    _communicationService.OnDisconnect -= OnDisconnect;
                    _communicationService.OnBarcode -= OnBarcode;
                    _communicationService.OnProfile -= OnProfile;
                    _communicationService.OnCustomFields -= OnCustomField;
                    _communicationService.OnGuidedRoute -= OnGuidedRoute;
                    _communicationService.OnError -= OnWebSocketError;
                    _communicationService.OnOfflineJob -= OnOfflineJob;
                    _communicationService.OnAddress -= OnAddress;

                    Log.Info("Disconnecting communication service...");
                    _communicationService.Disconnect();
                }
                catch (Exception ex)
                {
                    Log.Error("Disconnecting from the communication service failed.", ex);
                }
            }
        }

        // Teardown order: wake lock, receivers and alarm, background task, navigation, location,
        // notifications, connection, then StopSelf. Each part is guarded so a second call skips
        // what is already released; the outer catch logs any failure and stops the remaining
        // steps.
        private void StopServiceInBackground()
        {
            try
            {
                try
                {
                    if (_wakeLock != null && _wakeLock.IsHeld)
                    {
                        _wakeLock.Release();
                    }
                }
                catch (Exception ex)
                {
                    // A failed release is logged and the rest of the teardown still runs.
                    Log.ErrorFormat("StopServiceInBackground - _wakeLock.Release. {0}", ex.ToString());
                }

                if (_isReceiverRegistered)
                {
                    UnregisterReceiver(_deleteNotificationReceiver);
                    _isReceiverRegistered = false;                    
                }

                if (_isNetworkConnectionReceiverRegistered)
                {
                    UnregisterReceiver(_networkConnectionReceiver);
                    _isNetworkConnectionReceiverRegistered = false;
                }

                if (_isCheckConnectionReceiverRegistered)
                {
                    UnregisterReceiver(_checkConnectionReceiver);
                    _isCheckConnectionReceiverRegistered = false;

                    if (_connectionAlarmManager != null && _checkConnectionIntent != null)
                    {
                        // Cancelling with the stored PendingIntent stops the repeating alarm, so
                        // no more check broadcasts arrive.
                        _connectionAlarmManager.Cancel(_checkConnectionIntent);
                    }
                }
                
                // Stop the background service thread
                if (_backgroundServiceThread != null)
                {
                    try
                    {
                        Log.Info("Stopping main background service thread...");
                        // Set wakes the background task, which disposes the position timer and
                        // returns; Wait blocks until it has, and only then is the event disposed.
                        _stopEvent.Set();
                        if (_backgroundServiceThread != null)
                        {
                            _backgroundServiceThread.Wait();
                        }

                        _stopEvent.Dispose();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Unable to stop the background service thread.", ex);
                    }
                }

                // Both fields go back to null so the next OnStartCommand creates a new event and
                // task.
                _stopEvent = null;
                _backgroundServiceThread = null;   

                ExitNavigation();

                _locationService.DisposeLocationService();
                // Cancels all notifications, the ongoing status one included, and zeroes the
                // pending counts.
                ClearNotifications();

                // Runs after the status notification is cleared; since the handlers are detached
                // first, OnDisconnect does not post the status again.
                DisconnectCommunicationService();

                Log.Info("Stopping Android service...");
                StopSelf();
                Log.Info("FleetWork Application finished.");
            }
            catch (Exception ex)
            {
                Log.Error("Unable to stop the background service thread.", ex);
            }
        }

        #endregion

        #region WebSocket handlers

        // Broadcasts any non-empty batch to the activities, then, unless synchronizing or
        // notifications are off, posts one notification per change and keeps the navigation task
        // in step with the changed jobs.
        private void OnJobs(IList<JobHolder> jobs)
        {
            if (jobs.Count > 0)
            {
                // Notify activities - job changed.
                Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
                broadcast.PutExtra("modifiedjobs", true);
                SendBroadcast(broadcast);
            }

            // Are we synchronizing with server?
            if (_isSynchronizing)
                return;

            // Are notifications turned off?
            if (!UserConfiguration.Instance.Notifications)
                return;

            long currentUserId = Configuration.Instance.LastLoginId;

            // Generates notifications about jobs
            foreach (var job in jobs)
            {
                var jobChangeEnum = job.Change;
                string jobName = job.ModifiedJobName;
                long jobId = job.ModifiedJobId;
                bool isUpdateNotificationSent = false;

                // The cache entry is dropped for the changed job so the name read next comes from
                // the service again.
                _cachedJobNames.Remove(job.JobId); // Clear cached name

                // A change without its own name takes the cached name; in that case a job whose
                // "new" notification is still pending (say ModifiedJobId 42 already in the set)
                // gets no second notification.
                if (string.IsNullOrEmpty(jobName))
                {
                    jobName = GetJobNameFromCache(jobId, currentUserId);
                    isUpdateNotificationSent = _pendingNewNotifications.Contains(jobId);
                }

                if (!isUpdateNotificationSent)
                {
                    DoNotificationAboutJobs(jobChangeEnum, jobId, jobName);
                }

                //Navigation
                var openedNavigationTask = _navigationService.Task;
                // When the job being navigated to is the one that changed: a delete removes the
                // widgets; otherwise the job is reloaded from the database and navigation moves on
                // to it.
                if (openedNavigationTask != null && openedNavigationTask.JobId == job.JobId)
                {
                    if (jobChangeEnum == JobChangeEnum.Deleted)
                    {
                        RemoveAllNavigationWidgets();
                    }
                    else
                    {
                        var changedJob = JobDispatchDatabase.GetJob(job.JobId);
                        // If the reloaded job is marked deleted and belongs to a parent,
                        // navigation moves to the parent's opened task with the lowest JobId (of
                        // tasks 7 and 12, task 7), or the widgets are removed when none is open.
                        if (changedJob != null && changedJob.Deleted && changedJob.ParentId.HasValue)
                        {
                            //pozrie sa ci sa nenachadza v jobs - ak ano zaradi sa
                            var openedTasks = _jobService.GetOpenedTask(changedJob.ParentId.Value, currentUserId);
                            if (openedTasks.Count > 0)
                            {
                                Job j = null;
                                j = openedTasks.OrderBy(t => t.JobId).First();
                                if (j != null)
                                {
                                    StartNavigation(j);
                                }
                            }
                            else
                            {
                                RemoveAllNavigationWidgets();
                            }
                        }
                        else
                        {
                            StartNavigation(changedJob);
                        }
                    }
                }

                // Deleting the parent of the navigated task also removes the widgets; this uses
                // the task captured before the block above.
                if (openedNavigationTask != null)
                {
                    if (openedNavigationTask.ParentId.HasValue && openedNavigationTask.ParentId.Value == job.JobId)
                    {
                        if (jobChangeEnum == JobChangeEnum.Deleted)
                        {
                            RemoveAllNavigationWidgets();
                        }
                    }
                }
            }
        }

        // Template changes only raise a broadcast; no notification is posted.
        private void OnJobTemplate()
        {
            // Notify activities - job template changed.
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedjobtemplate", true);
            SendBroadcast(broadcast);
        }

        // Same flow as OnJobs for messages: any message is broadcast, then each one adds to its
        // job's message notification unless synchronizing or notifications are off.
        private void OnMessages(IList<JobMessage> messages)
        {
            if (messages.Any())
            {
                // Notify activities - job messages changed.
                Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
                broadcast.PutExtra("modifiedjobmessages", true);
                SendBroadcast(broadcast);
            }

            // Are we synchronized with server?
            if (_isSynchronizing)
                return;

            // Are notifications turned off?
            if (!UserConfiguration.Instance.Notifications)
                return;

            // Generates notifications about messages
            long currentUserId = Configuration.Instance.LastLoginId;
            foreach (var message in messages)
            {
                long jobId = message.JobId;
                string jobName = GetJobNameFromCache(message.JobId, currentUserId);
                // Several messages for one job raise one notification whose count goes up by one
                // per message.
                DoNotificationAboutMessages(jobId, jobName);
            }
        }

        // Returns the cached name or loads it from the job service; a missing job gives the
        // empty-name resource text, and that text is cached too until OnJobs drops the entry.
        private string GetJobNameFromCache(long jobId, long userId)
        {
            string jobName;
            if (!_cachedJobNames.TryGetValue(jobId, out jobName))
            {
                var job = _jobService.GetJob(jobId, userId);
                jobName = job != null ? job.Name : Resources.GetString(Resource.String.job_detail_empty_name);

                _cachedJobNames.Add(jobId, jobName); // Cache name
            }
            return jobName;
        }

        private void OnUnauthorized(UnauthorizedEnum code)
        {
            Log.InfoFormat("Client Unauthorized code = {0}.", code.ToString());

            // The reason is stored in UserConfiguration and broadcast as its int value before the
            // service stops itself.
            UserConfiguration.Instance.Disconnected = true;
            UserConfiguration.Instance.DisconnectedReason = code;
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("userunauthorized", (int)code);
            SendBroadcast(broadcast);

            StopService();
        }

        // On success records the user id, announces the connection, posts the connected status,
        // sends the user status with the current position and cancels the user-status alarm and
        // notification. On failure only the not-connected status is posted.
        private void OnConnect(bool isSuccessful, long userId)
        {
            if (isSuccessful)
            {
                // Requesting the profile here leads to OnProfile, which then requests jobs and
                // templates.
                _communicationMessagesService.SendGetProfile(userId);

                // Save login user id
                Configuration.Instance.LastLoginId = userId;

                // Notify activities
                Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
                // The broadcast carries the user id under "connected".
                broadcast.PutExtra("connected", userId);
                SendBroadcast(broadcast);

                DoNotificationAboutService(NotificationsAboutService.CommunicationActive);

                // Get location                        
                var currentLocation = GetLocation();
                var lastAddress = string.Empty;

                if (currentLocation != null)
                {
                    // The address is looked up only when a location is known; otherwise it stays
                    // empty and the zero-filled location below is sent.
                    lastAddress = GeocoderUtils.GetAddressFromLocation(this, currentLocation.Longitude, currentLocation.Latitude);
                }
                else
                {
                    currentLocation = new CyradexLocation(0, 0, DateTime.UtcNow, -1, -1, -1, 0);
                }
                
                // Every successful connect resets the status to IfNeeded, locally and on the
                // server.
                UserConfiguration.Instance.UserStatus = CallMeStatus.IfNeeded;
                _communicationMessagesService.SendUserStatus(CallMeStatus.IfNeeded, DateTime.UtcNow.Ticks, currentLocation, userId, lastAddress);
                
                // Cancel alarm for sending status
                Intent intent = new Intent(this, typeof(UserStatusReceiver));
                // Built with the same receiver class and request code 0, so the PendingIntent
                // matches the one used to schedule the status alarm and Cancel removes that alarm.
                PendingIntent pendingIntent = PendingIntent.GetBroadcast(this, 0, intent, 0);
                AlarmManager am = (AlarmManager)GetSystemService(AlarmService);
                am.Cancel(pendingIntent);

                NotificationManager notificationManager = (NotificationManager)this.GetSystemService(NotificationService);
                notificationManager.Cancel(_appSettings.UserStatusNotificationId.Value);
            }
            else
            {
                DoNotificationAboutService(NotificationsAboutService.CommunicationNotActive);
            }
        }

        // Posts the not-connected status, hides the progress bar in every activity and rechecks
        // the network right away.
        private void OnDisconnect()
        {
            Log.InfoFormat("Disconnecting service ...");

            DoNotificationAboutService(NotificationsAboutService.CommunicationNotActive);

            // Notify activities
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("jobdispatchprogressbarvisibility", false);
            SendBroadcast(broadcast);

            Log.Warn("OnDisconnect - CheckConnections");
            CheckConnections(null);
        }

        private void OnWebSocketError()
        {
            Log.Error("OnWebSocketError - Web socket error ...");
            // Socket errors are handled exactly like a disconnect.
            OnDisconnect();
        }

        private void OnJobsSyncDone()
        {            
            // Ends the suppression of notifications that ForceSync or OnProfile started, and hides
            // the progress bar.
            _isSynchronizing = false;

            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("jobdispatchprogressbarvisibility", false);
            SendBroadcast(broadcast);
        }

        private void OnBarcode()
        {
            // Notify activities - barcodes changed.
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedbarcodes", true);
            SendBroadcast(broadcast);
        }

        // Broadcasts the profile change, then always requests jobs and templates for LastLoginId.
        private void OnProfile()
        {
            // Notify activities - profile changed.
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("userprofilemodified", true);
            SendBroadcast(broadcast);

            long userId = Configuration.Instance.LastLoginId;

            //ak prebehla aspon jedna synchronizacia uzivatela, nevypinam spinner na obrazovke joblist a nic nedavam na _isSynchronizing - spravi prave jedna ina obrazovka
            if (!_userService.GetInitSynchronization(userId))
            {
                // Only on the first profile for this user: notifications are held back and the
                // spinner shown until OnJobsSyncDone, and the flag is stored so later profiles
                // skip this.
                _isSynchronizing = true;

                // The same Intent is reused, so this second broadcast carries both the profile
                // flag and the progress-bar extra.
                broadcast.PutExtra("jobdispatchprogressbarvisibility", true);
                SendBroadcast(broadcast);

                _userService.SetInitSynchronization(userId, true);
            }

            _communicationMessagesService.SendGetJobs(0, userId);
            _communicationMessagesService.SendGetTemplates(userId);
        }

        private void OnCustomField()
        {
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedcustomfields", true);
            SendBroadcast(broadcast);
        }

        private void OnGuidedRoute()
        {
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedguidedroutes", true);
            SendBroadcast(broadcast);
        }

        private void OnAddress()
        {
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedaddress", true);
            SendBroadcast(broadcast);
        }

        // Passes both ids so the activities can map the locally created job to its server id.
        private void OnOfflineJob(long offlineJobId, long serverJobId)
        {
            Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
            broadcast.PutExtra("modifiedofflinejob", true);
            broadcast.PutExtra("modifiedofflinejobid", offlineJobId);
            broadcast.PutExtra("modifiedserverjobid", serverJobId);
            SendBroadcast(broadcast);
        }

        #endregion

        /// <summary>
        /// Clear all notifications from notification bar
        /// </summary>
        private void ClearNotifications()
        {
            // CancelAll also removes the ongoing status notification until
            // DoNotificationAboutService posts it again. The pending collections are emptied in
            // place, since NotificationDeleteReceiver holds them too.
            var notificationManager = (NotificationManager)this.GetSystemService(NotificationService);
            // CancelAll removes every notification this app posted, job, message and status alike.
            notificationManager.CancelAll();

            _pendingDeletedNotifications = 0;
            _pendingNewNotifications.Clear();
            _pendingUpdateNotifications.Clear();
            _pendingMessagesNotifications.Clear();
        }

        #region Create notifications

        /// <summary>
        /// Show notification about activity's server connection
        /// </summary>
        private void DoNotificationAboutService(NotificationsAboutService notify)
        {
            // Intents
            var parentIntent = new Intent(this, typeof(SplashActivity));
            // The status notification opens the launcher activity, with its declared parents
            // rebuilt as the back stack.
            parentIntent.SetAction(Intent.ActionMain);
            parentIntent.AddCategory(Intent.CategoryLauncher);

            var stackBuilder = TaskStackBuilder.Create(this);
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(SplashActivity)));
            stackBuilder.AddNextIntent(parentIntent);

            var pendingIntent = stackBuilder.GetPendingIntent(0, (int)PendingIntentFlags.UpdateCurrent);

            // Create notification text
            string title = "Unknown";
            string content = "Unknown State";

            // Any value other than the two handled keeps the "Unknown" placeholder texts.
            if (notify == NotificationsAboutService.CommunicationActive)
            {
                title = string.Format(Resources.GetString(Resource.String.notifications_ongoing_title_connected), _appSettings.ApplicationName);
                content = string.Format(Resources.GetString(Resource.String.notifications_ongoing_content_connected), _appSettings.ApplicationName);
            }
            else if (notify == NotificationsAboutService.CommunicationNotActive)
            {
                title = string.Format(Resources.GetString(Resource.String.notifications_ongoing_title_no_connected), _appSettings.ApplicationName);
                content = string.Format(Resources.GetString(Resource.String.notifications_ongoing_content_connected), _appSettings.ApplicationName);
            }

            //Ul notification for offline info tooltip
            var isNowConnected = notify == NotificationsAboutService.CommunicationActive;
            // The offline broadcast is sent only on a change: from not connected, a
            // CommunicationActive call sends isOffline false and sets _isConnected; repeating it
            // sends nothing.
            if (_isConnected != isNowConnected)
            {
                Intent broadcast = new Intent("jobdispatchallactivitiesbroadcast");
                broadcast.PutExtra("isOffline", notify == NotificationsAboutService.CommunicationNotActive);
                SendBroadcast(broadcast);
                _isConnected = isNowConnected;
            }

            // Ongoing and not auto-cancelled, so the user cannot swipe it away; each call replaces
            // it in place under ServiceNotificationId.
            var builder = new NotificationCompat.Builder(this)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetSmallIcon(Resource.Drawable.ic_statusbar_j)
                .SetAutoCancel(false)
                .SetOngoing(true)
                .SetContentIntent(pendingIntent);

            var notificationManager = (NotificationManager)this.GetSystemService(NotificationService);
            notificationManager.Notify(_appSettings.ServiceNotificationId.Value, builder.Build());
        }

        /// <summary>
        /// Show notification about jobs changes
        /// </summary>
        private void DoNotificationAboutJobs(JobChangeEnum type, long jobId, string jobName)
        {
            // Builds one notification per change type. New and Deleted share fixed ids, so later
            // changes replace one summary notification and raise its count; Updated uses an id per
            // job.
            var stackBuilder = TaskStackBuilder.Create(this);

            // Intents
            var deleteIntent = new Intent("jobdispatchnotificationdeletebroadcast");

            int notificationId;
            string title, sequence, content;
            Intent parentIntent;

            if (type == JobChangeEnum.New)
            {
                notificationId = _appSettings.NewJobNotificationId.Value;
                // Two new jobs 10 and 11 give the set {10, 11} and a shown count of "2"; another
                // change for job 10 leaves it at 2.
                _pendingNewNotifications.Add(jobId);
                title = $"{Resources.GetString(Resource.String.notifications_new_jobs_title)}";
                content = Resources.GetString(Resource.String.notifications_new_jobs_content);
                sequence = _pendingNewNotifications.Count.ToString(CultureInfo.InvariantCulture);
                deleteIntent.PutExtra("jobdispatchnotificationdeletebroadcastnew", true);
                parentIntent = new Intent(this, typeof(JobListActivity));
                parentIntent.PutExtra("jobdispatchnotificationdeletebroadcastnew", true);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(JobListActivity)));
            }
            else if (type == JobChangeEnum.Deleted)
            {
                notificationId = _appSettings.DeletedJobNotificationId.Value;
                // A plain counter: every deleted job adds one, whatever its id.
                _pendingDeletedNotifications++;
                title = $"{Resources.GetString(Resource.String.notifications_deleted_jobs_title)}";
                content = Resources.GetString(Resource.String.notifications_deleted_jobs_content);
                sequence = _pendingDeletedNotifications.ToString(CultureInfo.InvariantCulture);
                deleteIntent.PutExtra("jobdispatchnotificationdeletebroadcastdeleted", true);
                parentIntent = new Intent(this, typeof(JobListActivity));
                parentIntent.PutExtra("jobdispatchnotificationdeletebroadcastdeleted", true);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(JobListActivity)));
            }
            else if (type == JobChangeEnum.Updated)
            {
                // Job 1234 maps to 1000001234; a second update of that job finds the entry and
                // shows "2".
                notificationId = CreateJobNotificationId(jobId);
                int count;
                if (_pendingUpdateNotifications.TryGetValue(notificationId, out count))
                {
                    count++;
                    _pendingUpdateNotifications[notificationId] = count;
                }
                else
                {
                    count = 1;
                    _pendingUpdateNotifications.Add(notificationId, count);
                }

                title = $"{Resources.GetString(Resource.String.notifications_modified_jobs_title)}";
                content = jobName;
                deleteIntent.PutExtra("jobdispatchnotificationdeletebroadcastupdated", notificationId);
                sequence = count.ToString(CultureInfo.InvariantCulture);
                parentIntent = new Intent(this, typeof(JobDetailActivity));
                parentIntent.PutExtra("JobId", jobId);
                parentIntent.PutExtra("jobdispatchnotificationdeletebroadcastupdated", notificationId);
                stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(JobDetailActivity)));
            }
            else
            {
                // Other change kinds are logged and no notification is posted.
                Log.WarnFormat("Not supported JobChangeEnum: {0} during creating Android notification.", type.ToString());
                return;
            }

            // The delete intent carries the change kind (or the update id) as an extra and goes to
            // the delete receiver when the user dismisses the notification.
            var pendingDeleteIntent = PendingIntent.GetBroadcast(this, 0, deleteIntent, PendingIntentFlags.UpdateCurrent);

            // Create the back stack
            stackBuilder.AddNextIntent(parentIntent);

            // The notification id serves as the request code, so each notification keeps its own
            // content intent.
            var pendingIntent = stackBuilder.GetPendingIntent(notificationId, (int)PendingIntentFlags.UpdateCurrent);
            var notificationSoundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            var builder = new NotificationCompat.Builder(this)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetContentInfo(sequence)
                .SetAutoCancel(true)
                .SetSmallIcon(Resource.Drawable.ic_jobs)
                .SetContentIntent(pendingIntent)
                .SetDeleteIntent(pendingDeleteIntent);

            // Alerts only when more than 3 seconds passed since the last post: posts at 0 s, 1 s
            // and 5 s alert at 0 s and 5 s, while the 1 s one appears silently.
            if (DateTime.Now.AddSeconds(-3) > _lastReceivedNotification)
            {
                if (UserConfiguration.Instance.NotificationSound)
                {
                    builder.SetSound(notificationSoundUri);
                }

                if (UserConfiguration.Instance.NotificationVibrating)
                {
                    builder.SetVibrate(new long[] { 500, 500 });
                }

                // Lights are set whenever the 3-second test passes, regardless of the sound and
                // vibration settings.
                builder.SetLights(Color.DarkRed, 500, 500);
            }

            var notificationManager = (NotificationManager)this.GetSystemService(NotificationService);
            notificationManager.Notify(notificationId, builder.Build());

            // Updated on every post, alerting or not, so a steady stream with gaps under 3 seconds
            // stays silent after its first notification.
            _lastReceivedNotification = DateTime.Now;
        }

        // For a non-negative jobId the result lies from 1000000000 to 1499999999, below the
        // message range that starts at 1500000000; job 1234 gives 1000001234.
        private static int CreateJobNotificationId(long jobId)
        {
            const int maxJobId = 500000000;
            const int diffJobs = 1000000000;
            return (int)(jobId % maxJobId) + diffJobs;
        }

        /// <summary>
        /// Show notification about job's messages
        /// </summary>
        private void DoNotificationAboutMessages(long jobId, string jobName)
        {
            var title = $"{Resources.GetString(Resource.String.notifications_new_job_message_title)}";
            var content = jobName;

            var parentIntent = new Intent(this, typeof(JobMessageListActivity));
            // ReorderToFront brings an existing message list activity forward instead of stacking
            // another copy.
            parentIntent.AddFlags(ActivityFlags.ReorderToFront);
            parentIntent.PutExtra("JobId", jobId);

            // Job 1234 maps to 1500001234; each further message for that job raises the count on
            // the same notification.
            var notificationId = CreateMessagesNotificationId(jobId);

            int count;
            if (_pendingMessagesNotifications.TryGetValue(notificationId, out count))
            {
                count++;
                _pendingMessagesNotifications[notificationId] = count;
            }
            else
            {
                count = 1;
                _pendingMessagesNotifications.Add(notificationId, count);
            }

            // The notification id goes into both the content intent and the delete intent.
            parentIntent.PutExtra("jobdispatchnotificationdeletebroadcastmessages", notificationId);

            string messagesCount = count.ToString(CultureInfo.InvariantCulture);

            var stackBuilder = TaskStackBuilder.Create(this);
            // The declared parents of JobDetailActivity are placed under the message list in the
            // back stack.
            stackBuilder.AddParentStack(Java.Lang.Class.FromType(typeof(JobDetailActivity)));
            stackBuilder.AddNextIntent(parentIntent);

            // Create notification delete intent
            var deleteIntent = new Intent("jobdispatchnotificationdeletebroadcast");
            deleteIntent.PutExtra("jobdispatchnotificationdeletebroadcastmessages", notificationId);
            var pendingDeleteIntent = PendingIntent.GetBroadcast(this, 0, deleteIntent, PendingIntentFlags.UpdateCurrent);

            // Create the back stack
            var pendingIntent = stackBuilder.GetPendingIntent(notificationId, (int)PendingIntentFlags.UpdateCurrent);

            var notificationSoundUri = RingtoneManager.GetDefaultUri(RingtoneType.Notification);

            var builder = new NotificationCompat.Builder(this)
                .SetContentTitle(title)
                .SetContentText(content)
                .SetContentInfo(messagesCount)
                .SetAutoCancel(true)
                .SetSmallIcon(Resource.Drawable.ic_jobs)
                .SetContentIntent(pendingIntent)
                .SetDeleteIntent(pendingDeleteIntent);

            // Same 3-second alert rule as job notifications, sharing _lastReceivedNotification
            // with them.
            if (DateTime.Now.AddSeconds(-3) > _lastReceivedNotification)
            {
                if (UserConfiguration.Instance.NotificationSound)
                {
                    builder.SetSound(notificationSoundUri);
                }

                if (UserConfiguration.Instance.NotificationVibrating)
                {
                    builder.SetVibrate(new long[] { 500, 500 });
                }

                builder.SetLights(Color.DarkRed, 500, 500);
            }

            var notificationManager = (NotificationManager)this.GetSystemService(NotificationService);
            notificationManager.Notify(notificationId, builder.Build());

            _lastReceivedNotification = DateTime.Now;
        }

        // For a non-negative jobId the result lies from 1500000000 to 1999999999, which still fits
        // in int (max 2147483647).
        private static int CreateMessagesNotificationId(long jobId)
        {
            const int maxJobId = 500000000;
            const int diffMessages = 1500000000;
            return (int)(jobId % maxJobId) + diffMessages;
        }

        #endregion

        #region Navigation

        // Order matters: widgets are removed first, then navigation is exited and the navigation
        // service stopped; StopServiceInBackground calls this during teardown.
        public void ExitNavigation()
        {
            _navigationService.RemoveAllNavigationWidgets();
            _navigationService.ExitNavigation();
            _navigationService.StopService();
        }

        public void ShowInstance()
        {
            _navigationService.ShowInstance();
        }

        // Called from OnJobs when the navigated job changes, and available to clients.
        public void StartNavigation(Job task)
        {
            _navigationService.StartNavigation(task);
        }

        public void RemoveAllNavigationWidgets()
        {
            _navigationService.RemoveAllNavigationWidgets();
        }

        public void UpdateNavigationWidget(Job task)
        {
            _navigationService.UpdateNavigationWidget(task);
        }

        public void RefreshNavigationWidget()
        {
            _navigationService.RefreshNavigationWidgets();
        }

        #endregion

        #region Logging

        // One static logger for the class, created from the declaring type.
        private static readonly Logger Log = Logger.Create(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion
    }
}
