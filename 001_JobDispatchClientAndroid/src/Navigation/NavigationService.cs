/*
 * Drives routing for jobs through the Cyradex remote API and keeps the sidebar task widget in step
 * with it. ElviTixInitializer.Init runs in the constructor and again after a disconnect or an API
 * error. OnServiceConnected and OnServiceDisconnected switch _isConnected, which makes
 * StartNavigation choose between SDK routing and a plain URI intent. Task holds the job being
 * routed; when the Cyradex app is not yet running, it is stored and handed to the sidebar on the
 * app-started event. CallRouting is reached from StartNavigation and from the sidebar's
 * CallRoutingEvent, and compares the job and session with the last routed ones to avoid computing
 * the same route twice.
 */
using System;
using System.Reflection;
using Android.Content;
using Android.Net;
using Android.Widget;
using Com.Cyradex.Sdk.Remoteapi;
using Com.Cyradex.Sdk.Remoteapi.Model;
using Com.Cyradex.Sidebar;
using JobDispatch.Client.Android.Infrastructure.ElviTix;
using JobDispatch.Client.Android.NavigationSidebar;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Utils;
using Java.Lang;
using Exception = System.Exception;
using Uri = Android.Net.Uri;

namespace JobDispatch.Client.Android.Navigation
{
    /// <summary>
    /// Bridges job navigation to the Cyradex app. It uses the remote API when connected, falls back
    /// to a URI intent when not, and keeps the Sidebar widgets in sync.
    /// </summary>
    public class NavigationService : Java.Lang.Object, IApiCallback, INavigationService
    {
        private readonly Logger _log;
        private readonly ISidebarService _sidebarService;
        private readonly Context _context;
        private readonly ElviTixInitializer _elviTixInitializer;
        /// <summary>
        /// Set by OnServiceConnected and cleared by OnServiceDisconnected; while false,
        /// StartNavigation uses a URI intent, and StopService and ExitNavigation do nothing.
        /// </summary>
        private bool _isConnected;

        /// <summary>
        /// Both ids start as Guid.Empty. _sdkSessionId is renewed on each connection and
        /// _lastSdkSessionId copies it when routing starts, so after a reconnect the next
        /// CallRouting computes the route again.
        /// </summary>
        private Guid _lastSdkSessionId;
        private Guid _sdkSessionId;

        /// <summary>
        /// The job last routed or waiting for the app to start; it is cleared when the app ends or
        /// routing fails.
        /// </summary>
        public Job Task { get; set; }

        public NavigationService(Context context)
        {
            this._log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
            
            this._context = context;
            this._elviTixInitializer = new ElviTixInitializer(this._context, this);

            // The navigation type returned by the initializer decides how the sidebar service is
            // created.
            Sidebar.NaviType naviType = this._elviTixInitializer.Init();

            this._sidebarService = new SidebarService(context, naviType);
            // Removing before adding keeps only one CallRouting subscription.
            this._sidebarService.CallRoutingEvent -= this.CallRouting;
            this._sidebarService.CallRoutingEvent += this.CallRouting;
        }

        #region IApiCallback

        public void OnEvent(int p0, string p1)
        {
            switch (p0)
            {
                case 1010: // application started
                    this._log.Info("SDK Event: Cyradex application is running now.");

                    // Connect Cyradex widgets
                    this._sidebarService.Connect(this.Task);
                    break;

                case 1100: // application ended
                    // Clearing Task makes the next CallRouting start a new route instead of
                    // treating it as already computed.
                    this.Task = null;
                    this._log.Info("SDK Event: Cyradex application is not running now.");
                    break;

                case 1101: // route canceled
                case 1103: // route finished
                    this._log.Info("SDK Event: Route canceled or finished.");
                    break;

                case 1105: // route computed
                    this._log.Info("SDK Event: Route computed.");
                    // Enable all buttons (hide loading progress bar)
                    UpdateNavigationWidget(this.Task);
                    break;
                    
                default:
                    this._log.InfoFormat("SDK OnEvent ({0},{1}) received.", p0, p1);
                    break;
            }
        }

        public void OnServiceConnected()
        {
            try
            {
                // If registration throws, _isConnected stays false and no new session id is
                // created.
                Api.Instance.RegisterCallback();

                this._log.InfoFormat("OnServiceConnected - SDK Service Connected.");
                // A fresh session id makes CallRouting treat any earlier route as stale.
                this._sdkSessionId = Guid.NewGuid();
                this._isConnected = true;
            }
            catch (Exception ex)
            {
                this._log.ErrorFormat("OnServiceConnected - Exception during SDK registration callbacks: {0}", ex.Message);
            }
        }

        public void OnServiceDisconnected()
        {
            try
            {
                Api.Instance.UnregisterCallback();

                this._log.InfoFormat("OnServiceDisconnected - SDK Service Disconnected.");
                this._isConnected = false;

                // Init is called again to reconnect after the service goes away.
                this._elviTixInitializer.Init();
            }
            catch (Exception ex)
            {
                this._log.ErrorFormat("OnServiceDisconnected - Exception during SDK unregistration callbacks: {0}", ex.Message);
            }
        }

        public void StopService()
        {
            this._log.Info("StopService - Stopping SDK");
            if (!this._isConnected)
            {
                return;
            }
            
            try
            {
                // Exit app - may cause exception which is not catchable here!
                this._log.Info("StopService - Disconnecting SDK service...");
                Api.Instance.Disconnect();
            }
            catch (Exception ex)
            {
                this._log.ErrorFormat("StopService - Exception during disconnecting SDK exception: {0}", ex.Message);
            }
        }

        public void ExitNavigation()
        {
            try
            {
                // The app is ended only while connected; a failure is logged and not rethrown.
                if (this._isConnected)
                {
                    Api.EndApplication(0);
                }
            }
            catch (Exception exception)
            {
                this._log.ErrorFormat("ExitNavigation - ExitNavigation failed. {0}", exception.ToString());
            }
        }

        public void StartNavigation(Job task)
        {
            if (task != null)
            {
                if (this._isConnected)
                {
                    this._log.InfoFormat("StartNavigation - ElviTix existing, using SDK.");

                    // Start ride to Task with destination point
                    if (task.DestinationPointLatitude != 0 && task.DestinationPointLongitude != 0)
                    {
                        try
                        {
                            // When the app is not running, the job is kept in Task and the app is
                            // brought up; when it is running, the route is requested at once.
                            if (!Api.Instance.IsAppRunning)
                            {
                                this.Task = task;
                                
                                this.ShowInstance();
                            }
                            else
                            {
                                this.ShowInstance();
                                this.CallRouting(task);
                            }
                        }
                        catch (Exception ex)
                        {
                            this._log.ErrorFormat("StartNavigation - Api instance throw error! {0}", ex.ToString());

                            // An API error triggers a reconnect attempt; the job is not routed on
                            // this call.
                            this._elviTixInitializer.Init();
                        }
                    }
                    else
                    {
                        this._log.ErrorFormat("StartNavigation - DestinationPointLatitude or DestinationPointLongitude is empty! TaskId {0}", task.JobId.ToString());
                    }
                }
                else
                {
                    // A reconnect is started for later calls, while this call falls back to the
                    // job's URI; an empty UriLocation opens nothing.
                    this._elviTixInitializer.Init();

                    this._log.InfoFormat("StartNavigation - ElviTix doesn't exist, using standard scheme for starting navigation.");

                    // Start ride to Task.DestinationText - use UriLocation second (default way)
                    try
                    {
                        // Start Navigation in default way
                        if (!string.IsNullOrEmpty(task.UriLocation))
                        {
                            var intent =
                                new Intent(Intent.ActionView, Uri.Parse(task.UriLocation));
                            // NewTask is needed because the context need not be an Activity when
                            // it starts one.
                            intent.AddFlags(ActivityFlags.NewTask);
                            this._context.StartActivity(intent);
                        }
                    }
                    catch (ActivityNotFoundException)
                    {
                        // Shown when no installed app handles the URI.
                        Toast.MakeText(this._context, this._context.Resources.GetString(Resource.String.Err_Navigation_not_found), ToastLength.Short).Show();
                    }
                }
            }
            else
            {
                this._log.Warn("StartNavigation - Task is empty!");
            }
        }

        public void CallRouting(Job task)
        {
            if (task == null)
            {
                this._log.Info("CallSdkRouting - Task is empty!");
                return;
            }

            // A job that is not in progress is not routed; only its widget is refreshed.
            if (task.JobStatusId != JobStatus.InProgress)
            {
                this._log.Info("CallSdkRouting - Task is not InProgress!");
                this.UpdateNavigationWidget(task);
                return;
            }

            this._log.InfoFormat("CallSdkRouting - Start Navigation process called Longitude:{0}, Latitude:{1}, Address='{2}'.", task.DestinationPointLongitude, task.DestinationPointLatitude, task.DestinationText);

            // Create waypoint
            // OPTIONAL: DestinationText always can be different from: DestinationCity + DestinationStreet
            try
            {
                var destinationPoint = new WayPoint(task.DestinationText, task.DestinationPointLongitude, task.DestinationPointLatitude);

                // Routing starts only for non-zero coordinates and when something changed: a new
                // SDK session, no current Task, other coordinates or another JobId. The null check
                // on Task comes before its members are read, so short-circuit evaluation avoids a
                // null dereference. The same job with the same coordinates in the same session
                // reaches the else branch.
                if (task.DestinationPointLongitude != 0 && task.DestinationPointLatitude != 0 &&
                    (this._lastSdkSessionId != this._sdkSessionId || this.Task == null || 
                     task.DestinationPointLongitude != this.Task.DestinationPointLongitude ||
                     task.DestinationPointLatitude != this.Task.DestinationPointLatitude ||
                     this.Task.JobId != task.JobId || this.Task == null))
                {
                    // Task and session are recorded before the call, so a repeat request for the
                    // same job is treated as already computed.
                    this.Task = task;
                    this._lastSdkSessionId = this._sdkSessionId;

                    ApiNavigation.StartNavigation(destinationPoint, 32, false, 0);
                }
                else
                {
                    this._log.Info("CallSdkRouting - Route already computed.");
                    this.UpdateNavigationWidget(task);
                }
            }
            catch (Exception exception)
            {
                // After a routing failure, the widgets are removed and the error is shown in the
                // Cyradex app. If that dialog cannot be shown either, a generic toast is used
                // instead.
                this.RemoveAllNavigationWidgets();
                // Clearing Task makes the next request for this job route again.
                this.Task = null;

                // Known NavigationException codes become localized text; any other exception keeps
                // its ToString text.
                string message = ElviTixException.GetExceptionText(this._context, exception);

                try
                {
                    ApiDialog.ShowMessage(message, 1, true, 0);
                    this._log.ErrorFormat("CallSdkRouting - {0}\n{1}", message, exception.ToString());
                }
                catch
                {
                    this._log.WarnFormat("Exception from SDK during ShowMessage.");

                    Toast.MakeText(this._context, this._context.Resources.GetString(Resource.String.Err_Unknown), ToastLength.Short).Show();
                }
            }
        }

        public void ShowInstance()
        {
            // Brings the Cyradex app forward; a failing call is logged and triggers a reconnect.
            try
            {
                Api.Instance.Show(false);
            }
            catch(Exception ex)
            {
                this._log.ErrorFormat("ShowInstance - Api instance throw error! {0}", ex.ToString());

                this._elviTixInitializer.Init();
            }
        }

        public void RemoveAllNavigationWidgets()
        {
            // Widget calls are skipped while the sidebar is not connected; the two update methods
            // below use the same guard.
            if(this._sidebarService.IsSidebarConnected())
            {
                this._log.Info("RemoveAllNavigationWidgets - Remove all navigation widgets.");
                this._sidebarService.RemoveAllWidgets();
            }
        }
    
        public void UpdateNavigationWidget(Job task)
        {
            if (this._sidebarService.IsSidebarConnected())
            {
                this._log.Info("UpdateNavigationWidget - Update navigation widget.");
                // The job passed in may be null, for example when called with Task after the app
                // has ended.
                this._sidebarService.UpdateTaskWidget(task);
            }
        }

        public void RefreshNavigationWidgets()
        {
            if (this._sidebarService.IsSidebarConnected())
            {
                this._log.Info("RefreshNavigationWidgets - Refresh navigation widgets.");
                // Refreshes the current widget without passing a job.
                this._sidebarService.RefreshTaskWidget();
            }
        }

        #endregion//IApiCallback
    }
}
