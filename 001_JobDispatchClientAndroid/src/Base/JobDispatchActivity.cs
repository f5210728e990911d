/*
 * Base activity for the app's screens: it binds to the shared background app service, keeps the
 * offline banner and the synchronization status bar current, builds the options menu from a shared
 * entry table, and handles picking or capturing attachments. OnCreate resolves services from the
 * container, applies the language and restores the last picture path. OnResume either reuses the
 * service connection retained across a configuration change or binds a new one, and OnDestroy
 * unbinds only when the activity is not being recreated. Change notifications mark the screen for
 * refresh and raise OnModified for subscribers. Camera, gallery and signature requests persist a
 * target file path before launching, and OnActivityResult routes each result to
 * AfterAttachmentRequest or AfterCommentRequest for subclasses to handle.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Timers;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Util;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Rms.Models.Enums;
using Xamarin.ActionbarSherlockBinding.App;
using Xamarin.ActionbarSherlockBinding.Views;

using JobDispatch.Client.Android.AddressList;
using JobDispatch.Client.Android.AppService;
using JobDispatch.Client.Android.Barcode;
using JobDispatch.Client.Android.Drawer;
using JobDispatch.Client.Android.Infrastructure.Animations;
using JobDispatch.Client.Android.Infrastructure.CustomDialogs;
using JobDispatch.Client.Android.Infrastructure.Receivers;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Android.JobMessageList;
using JobDispatch.Client.Android.Login;
using JobDispatch.Client.Android.Navigation;
using JobDispatch.Client.Android.Preferences;
using JobDispatch.Client.Android.Receivers;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;

using Environment = Android.OS.Environment;
using JFile = Java.IO.File;
using Path = System.IO.Path;
using Uri = Android.Net.Uri;
using UserConfiguration = JobDispatch.Client.Core.UserConfiguration;

namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// Subclasses must call SetContentView from this class before anything touches the offline
    /// banner or the status bar, because the two text views those features use are only looked up
    /// there.
    /// </summary>
    public class JobDispatchActivity : SherlockFragmentActivity, IJobDispatchBoundedActivity
    {
        #region Static Members        
        /// <summary>
        /// Table that drives the options menu, shared by every activity. Its position in the array
        /// sets each item's menu order. Entries with label 0 have an icon only, and the Messages
        /// entry has icon 0, so it shows as text only.
        /// </summary>
        public static readonly MenuItemEntry[] MenuEntries = new MenuItemEntry[]
            {
                new MenuItemEntry( MenuItemEnum.UserStatus,     Resource.String.MI_UserStatus,  Resource.Drawable.ic_connexion,     true  ),
                new MenuItemEntry( MenuItemEnum.CreateJob,      Resource.String.MI_CreateJob,   Resource.Drawable.ic_job,           true  ),
                new MenuItemEntry( MenuItemEnum.Barcodes,       Resource.String.MI_Barcodes,    Resource.Drawable.ic_barcode,       true  ),
                new MenuItemEntry( MenuItemEnum.Routes,         Resource.String.MI_Routes,      Resource.Drawable.ic_routes,        true  ),
                new MenuItemEntry( MenuItemEnum.Addresses,      Resource.String.MI_Addresses,   Resource.Drawable.ic_addresses,     true  ),
                new MenuItemEntry( MenuItemEnum.Navigate,       Resource.String.MI_Navigate,    Resource.Drawable.ic_navigate,      true  ),
                new MenuItemEntry( MenuItemEnum.Settings,       Resource.String.MI_Parameters,  Resource.Drawable.ic_settings,      true  ),
                new MenuItemEntry( MenuItemEnum.SendMessage,    0,                              Resource.Drawable.ic_sendmessage,   false ),
                new MenuItemEntry( MenuItemEnum.PreviousTask,   0,                              Resource.Drawable.ic_left_arrow,    false ),
                new MenuItemEntry( MenuItemEnum.NextTask,       0,                              Resource.Drawable.ic_right_arrow,   false ),
                new MenuItemEntry( MenuItemEnum.Messages,       Resource.String.MI_Messages,    0,                                  false ),
                new MenuItemEntry( MenuItemEnum.Exit,           Resource.String.MI_Exit,        Resource.Drawable.ic_cancel,        true  ),
                new MenuItemEntry( MenuItemEnum.ScanBarcode,    Resource.String.MI_ScanBarcode, Resource.Drawable.ic_barcode_scanner, false )
            };

        /// <summary>
        /// One logger for the class, created from the declaring type, so messages from all
        /// subclasses go through the same logger.
        /// </summary>
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constants
        /// <summary>
        /// Request codes passed to StartActivityForResult; OnActivityResult compares against them
        /// to decide which handler receives the returned intent, so each one must stay distinct.
        /// </summary>
        protected const int ImageRequest = 12346;
        protected const int GalleryRequest = 12347;
        protected const int CommentRequest = 12348;
        protected const int SignatureRequest = 12349;
        protected const int NextTaskRequest = 12350;
        protected const int BarcodeScannerRequest = 12351;
        protected const int PromoRequest = 12352;

        /// <summary>
        /// Fallback used by SetLanguage when the device language is not in SupportedLanguages.
        /// </summary>
        private const string DefaultLanguage = "en";
        #endregion

        #region Fields
        /// <summary>
        /// Bit mask that filters MenuEntries in OnPrepareOptionsMenu: an entry is shown only if its
        /// id, cast to uint, shares at least one bit with the mask. The constructor sets every bit,
        /// and subclasses narrow it.
        /// </summary>
        public uint MenuItemsMask { get; protected set; }

        /// <summary>
        /// Static, so the last reported connectivity state is shared by every activity. It starts
        /// as true, which means the app is treated as offline until the service reports otherwise.
        /// </summary>
        protected static bool IsOffline = true;

        public IAppSettings AppSettings;
        protected IUserService ClientUserService;
        protected IFlurryService FlurryService;
        protected ICommunicationMessagesService CommunicationMessagesService;
        protected IPreferencesService PreferencesService;
        protected JobDispatchAppServiceConnection ServiceConnection;
        protected ConnectivityManager ConnectivityManager;

        /// <summary>
        /// Directory and file for the current attachment. _attachmentFile is set before the camera
        /// or signature screen is launched so that the result handler knows where the image was
        /// written.
        /// </summary>
        private JFile _attachmentDir;
        private JFile _attachmentFile;
        /// <summary>
        /// Most recent known position, filled by ActualizePosition and sent with every user status
        /// change.
        /// </summary>
        protected CyradexLocation LastPosition;

        private TextView _baseOfflineTextView;
        private TextView _baseStatusBarTextView;

        /// <summary>
        /// Receiver registered in OnCreate and removed in OnDestroy through
        /// UnregisterBroadcastReceiver.
        /// </summary>
        private Receiver _broadcastReceiver;

        protected DrawerLayout DrawerLayout;
        protected ListView DrawerList;
        protected MyActionBarDrawerToggle DrawerToggle;

        /// <summary>
        /// One-second timer that animates the dots in the synchronization message. A non-null value
        /// means the animation is running.
        /// </summary>
        private System.Timers.Timer _synchProgressTimer;

        /// <summary>
        /// Shared dialog builder created in OnCreate. OnUserUnauthorized reuses it and replaces its
        /// positive button.
        /// </summary>
        protected AlertDialog.Builder AlertDialogBuilder;
        protected long UserId;
        protected string UserName;

        /// <summary>
        /// Raised by OnRefreshActivity so that subscribers can reload their data when NeedToRefresh
        /// has been set.
        /// </summary>
        public event Action OnModified;

        public bool IsBounded { get; set; }
        protected bool IsVisible;

        /// <summary>
        /// Set in OnRetainCustomNonConfigurationInstance so that OnDestroy knows the activity is
        /// only being recreated and leaves the service bound.
        /// </summary>
        private bool _isConfigurationChange;
        protected bool NeedToRefresh;
        /// <summary>
        /// Last synchronization state applied to the status bar. SetSynchronizingState compares
        /// against it so that repeated reports of the same state do nothing.
        /// </summary>
        private bool _isSynchronizing;
        private int _synchProgressCounter;

        /// <summary>
        /// Two-letter ISO codes that SetLanguage accepts from the device culture. They are compared
        /// case-insensitively.
        /// </summary>
        static readonly string[] SupportedLanguages =
        {
            "en", "de", "sk", "es", "it", "fr"
        };
        #endregion

        #region Refresh
        /// <summary>
        /// Raises OnModified only when at least one handler is attached, so calling it with no
        /// subscribers is a no-op.
        /// </summary>
        private void OnRefreshActivity()
        {
            if (OnModified != null)
            {
                OnModified();
            }
        }

        protected readonly object TheRefreshLock = new object();
        #endregion

        #region Constructors
        public JobDispatchActivity()
        {
            // Every bit is set, so OnPrepareOptionsMenu shows every entry whose id has a nonzero
            // bit until a subclass narrows the mask.
            MenuItemsMask = uint.MaxValue;
        }
        #endregion

        #region BaseActivity
        /// <summary>
        /// Dependencies and the language are set up before base.OnCreate, so anything the base
        /// class inflates already uses the chosen locale and any overridden member can use the
        /// services.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            Log.InfoFormat(@"Creating '{0}' Activity.", LocalClassName);

            ConnectivityManager = (ConnectivityManager)GetSystemService(ConnectivityService);
            UserId = Configuration.Instance.LastLoginId;
            UserName = Configuration.Instance.LastLoginName;

            AppSettings = App.Container.Resolve<IAppSettings>();
            ClientUserService = App.Container.Resolve<IUserService>();
            FlurryService = App.Container.Resolve<IFlurryService>();
            CommunicationMessagesService = App.Container.Resolve<ICommunicationMessagesService>();
            // The preferences service is resolved with this activity passed as its context
            // constructor argument, so each activity gets its own instance.
            PreferencesService = App.Container.Resolve<IPreferencesService>(new ParameterOverrides { { "context", this } });

            AlertDialogBuilder = new AlertDialog.Builder(this);
            AlertDialogBuilder.SetCancelable(true);
            // The default OK button sends the user back to the login screen through
            // HandleAlertDialogOkButton.
            AlertDialogBuilder.SetPositiveButton(Resources.GetString(Resource.String.L_OK), (object sender, DialogClickEventArgs args) => { HandleAlertDialogOkButton(); });

            SetLanguage();

            base.OnCreate(bundle);

            // Restores the pending picture path saved in UserConfiguration. If the activity was
            // recreated while the camera was open, PrepareImageFromCamera can still find the file
            // the camera wrote to.
            if(IsThereAnAppToTakePictures() && !string.IsNullOrEmpty(UserConfiguration.Instance.LastPicture))
            {
                _attachmentFile = new JFile(UserConfiguration.Instance.LastPicture);
            }
            
            _broadcastReceiver = new Receiver(this);
            // Listens for the app-wide broadcast action that every activity registers for. The
            // matching unregister happens in OnDestroy.
            RegisterReceiver(_broadcastReceiver, new IntentFilter("jobdispatchallactivitiesbroadcast"));
            // Loads a position as soon as the activity is created. If the service is not bound
            // yet, this starts binding and falls back to the saved position.
            ActualizePosition();
        }

        protected override void OnStart()
        {
            Log.InfoFormat(@"Starting '{0}' Activity", LocalClassName);

            base.OnStart();
            // Starts an analytics session here; it is paired with OnEndSession in OnStop.
            FlurryService.OnStartSession(this, AppSettings.FlurryApiKey_3D);
        }

        protected override void OnResume()
        {
            Log.InfoFormat(@"Resuming '{0}' Activity", LocalClassName);
            IsVisible = true;

            // After a configuration change, the connection returned by
            // OnRetainCustomNonConfigurationInstance is reused instead of binding a second time.
            if (LastCustomNonConfigurationInstance != null)
            {
                ServiceConnection = (LastCustomNonConfigurationInstance as JobDispatchAppServiceConnection);
            }
            else
            {
                BindService();
            }

            base.OnResume();

            NeedToRefresh = true; // pre istotu
            OnRefreshActivity(); // pre istotu
        }

        protected override void OnPause()
        {
            Log.InfoFormat(@"Pausing '{0}' Activity", LocalClassName);
            IsVisible = false;
            base.OnPause();
        }

        protected override void OnStop()
        {
            Log.InfoFormat(@"Stopping '{0}' Activity", LocalClassName);

            // Stops the dot animation when the activity leaves the screen, so the timer does not
            // keep posting updates to a hidden view.
            if (_synchProgressTimer != null)
            {
                _synchProgressTimer.Stop();
                _synchProgressTimer = null;
            }

            base.OnStop();
            FlurryService.OnEndSession(this);
        }

        protected override void OnDestroy()
        {
            Log.InfoFormat(@"Destroying '{0}' Activity", LocalClassName);

            // During a configuration change the connection has been handed to the new instance, so
            // unbinding here would disconnect it. The service is unbound only when the activity is
            // really going away, and only if a binder was received.
            if (!_isConfigurationChange)
            {
                if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
                {
                    IsBounded = false;
                    // The binding was made on ApplicationContext in BindService, so it must also
                    // be released there.
                    ApplicationContext.UnbindService(ServiceConnection);
                }
            }

            UnregisterBroadcastReceiver();
            base.OnDestroy();
        }

        /// <summary>
        /// Results are routed by request code. Comment, camera and gallery results are handled only
        /// when the result is OK and then return immediately. The promo screen is handled whatever
        /// its result.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == CommentRequest && resultCode == Result.Ok)
            {
                AfterCommentRequest();
                return;
            }

            if (requestCode == ImageRequest && resultCode == Result.Ok)
            {
                PrepareImageFromCamera();
                return;
            }

            if (requestCode == GalleryRequest && resultCode == Result.Ok)
            {
                PrepareImageFromGallery(data);
                return;
            }

            if (requestCode == SignatureRequest && resultCode == Result.Ok)
            {
                // Reads the path the signature screen returned and passes it on as an attachment.
                PrepareImageFromSignature(data);
            }

            if (requestCode == PromoRequest)
            {
                // The promo screen is shown only once. After the flag is cleared, the repeated
                // MenuNavigate call opens the maps page unless a navigation package has been
                // installed in the meantime.
                Configuration.Instance.ShowPromoScreen = false;
                MenuNavigate();
            }
        }
        #endregion

        #region Change notifications
        /// <summary>
        /// The OnModified* callbacks are virtual hooks. Jobs, barcodes, messages, custom fields and
        /// offline jobs mark the screen for refresh and raise OnModified, while the others only log
        /// unless a subclass overrides them.
        /// </summary>
        public virtual void OnModifiedJobs()
        {
            Log.InfoFormat("OnModifiedJobs() method called on activity: '{0}'", LocalClassName);
            NeedToRefresh = true;
            OnRefreshActivity();
        }

        public virtual void OnModifiedJobTemplate()
        {
            Log.InfoFormat("OnModifiedJobTemplate() method called on activity: '{0}'", LocalClassName);      
        }

        public virtual void OnModifiedBarcodes()
        {
            Log.InfoFormat("OnModifiedBarcodes() method called on activity: '{0}'", LocalClassName);   
            NeedToRefresh = true;
            OnRefreshActivity();
        }

        public virtual void OnModifiedUserProfile()
        {
            Log.InfoFormat("OnModifiedUserProfile() method called on activity: '{0}'", LocalClassName);            
        }

        public virtual void OnModifiedMessages()
        {
            Log.InfoFormat("OnModifiedMessages() method called on activity: '{0}'", LocalClassName);
            NeedToRefresh = true;
            OnRefreshActivity();
        }

        public virtual void OnModifiedCustomFields()
        {
            Log.InfoFormat("OnModifiedCustomFields() method called on activity: '{0}'", LocalClassName);
            NeedToRefresh = true;
            OnRefreshActivity();
        }

        public virtual void OnModifiedGuidedRoutes()
        {
            Log.InfoFormat("OnModifiedGuidedRoutes() method called on activity: '{0}'", LocalClassName);
        }

        public virtual void OnModifiedAddress()
        {
            Log.InfoFormat("OnModifiedAddress() method called on activity: '{0}'", LocalClassName);            
        }
        #endregion

        #region Service binding        
        /// <summary>
        /// The offline and server job ids are not used here. Any change simply triggers a refresh.
        /// </summary>
        public virtual void OnModifiedOfflineJob(long offlineJobId, long serverJobId)
        {
            Log.InfoFormat("OnModifiedOfflineJob() method called on activity: '{0}'", LocalClassName);
            NeedToRefresh = true;
            OnRefreshActivity();
        }

        public virtual void OnConnected(int userId) { }
        public virtual void OnUserAuthorized() { }

        /// <summary>
        /// For a UserCode rejection, an activity other than the login or company-creation screen
        /// only asks the service to recheck its connections and shows no dialog. Every other case
        /// sets the status to offline and shows a non-cancelable dialog whose text depends on the
        /// code.
        /// </summary>
        public virtual void OnUserUnauthorized(UnauthorizedEnum code)
        {
            if (!(this is LoginUserActivity) && !(this is CreateCompanyActivity) && code == UnauthorizedEnum.UserCode)
            {
                Log.InfoFormat("Closing invisible Activity:'{0}' due to Unauthorized access.", LocalClassName);

                if (ServiceConnection != null && ServiceConnection.Binder != null)
                {
                    ServiceConnection.Binder.GetJobDispatchAppService().CheckConnections(null);
                }

                return;
            }

            UpdateUserStatus(UserStatusTypeEnum.Offline);

            AlertDialog.Builder dialog = AlertDialogBuilder;
            // Replaces the OK handler that OnCreate set on the shared builder, so this handler
            // stays in place for later dialogs built from AlertDialogBuilder as well.
            dialog.SetPositiveButton(Resources.GetString(Resource.String.L_NOK),
                (object sender, DialogClickEventArgs args) => 
                {
                    // Pressing the button clears the disconnected flag and, outside the login and
                    // company-creation screens, opens the login screen and closes this one.
                    UserConfiguration.Instance.Disconnected = false;

                    if (!(this is LoginUserActivity) && !(this is CreateCompanyActivity))
                    {
                        Log.InfoFormat("Closing visible Activity:'{0}' due to Unauthorized access.",
                                       LocalClassName);

                        StartActivity(typeof(LoginUserActivity));
                        Finish();
                    }
                }
            );

            SpannableStringBuilder message = new SpannableStringBuilder ();

            if (code == UnauthorizedEnum.UserCode)
            {
                message.Append(Resources.GetString(Resource.String.L_NotAuthorized));
            }
            else if (code == UnauthorizedEnum.ScannerCode)
            {
                message.Append(Resources.GetString(Resource.String.L_NotAuthorizedBarcode));
            }
            else if(code == UnauthorizedEnum.CompanyCode)
            {
                message.Append(Resources.GetString(Resource.String.L_CompanyInactive));
            }
            else if (code == UnauthorizedEnum.MobileSubscriptionCode)
            {
                message.Append( Resources.GetString( Resource.String.L_MobileSubscriptionMissing ) );
            }
            else if (code == UnauthorizedEnum.UserInactiveCode)
            {
                message.Append(Resources.GetString(Resource.String.L_UserInactive));
            }
            else if (code == UnauthorizedEnum.AppVersionCode)
            {
                AlertDialog.Builder alertDialogBuilder = new AlertDialog.Builder(this);
                alertDialogBuilder.SetCancelable(true);
                alertDialogBuilder.SetPositiveButton(Resource.String.L_Update, (object sender, DialogClickEventArgs args) =>
                    {
                        alertDialogBuilder.Dispose();

                        var uri = Uri.Parse("market://details?id=" + PackageName);
                        var intent = new Intent(Intent.ActionView, uri);
                        StartActivity(intent);
                    }); 

                message.Append(Resources.GetString(Resource.String.L_OldAppVersion));
                dialog = alertDialogBuilder;
            }

            // The dialog is built on the UI thread because this callback may arrive from another
            // thread. The check skips it if the activity is already closing, because showing a
            // dialog there would fail.
            RunOnUiThread(
                () =>
                    {
                        if (IsFinishing)
                        {
                            return;
                        }

                        dialog.SetMessage(message);
                        dialog.SetCancelable(false);
                        dialog.Show();
                    });
        }

        /// <summary>
        /// Acts only when the status actually changes and the drawer exists. It stores the new
        /// value, resets the away alarm and its notification, refreshes the drawer and reports the
        /// status together with the current position.
        /// </summary>
        protected void UpdateUserStatus(UserStatusTypeEnum userStatusType)
        {
            int oldUserStatus = UserConfiguration.Instance.UserStatus;

            if (oldUserStatus != (int)userStatusType && DrawerList != null)
            {
                UserConfiguration.Instance.UserStatus = (int)userStatusType;

                Intent intent = new Intent(this, typeof(UserStatusReceiver));
                // The PendingIntent is built from the same intent and request code 0 every time,
                // so the Cancel call matches an alarm set by an earlier call.
                PendingIntent alarmIntent = PendingIntent.GetBroadcast(this, 0, intent, 0);

                // cancels alarm if already enabled
                AlarmManager manager = (AlarmManager)GetSystemService(AlarmService);
                manager.Cancel(alarmIntent);

                NotificationManager notificationManager = (NotificationManager)GetSystemService(NotificationService);
                notificationManager.Cancel(AppSettings.UserStatusNotificationId.Value);

                // enable alarm only if status is AwayStatus
                if (userStatusType == UserStatusTypeEnum.AwayStatus)
                {
                    // For Away, the receiver fires 30 × 60 × 1000 = 1,800,000 ms after now,
                    // measured on the elapsed-realtime clock and waking the device.
                    manager.Set(AlarmType.ElapsedRealtimeWakeup, SystemClock.ElapsedRealtime() + 30 * 60 * 1000, alarmIntent); // 30min
                }

                // The drawer adapter rebuilds its entries so that the status item reflects the new
                // value.
                DrawerListAdapter adapter = (DrawerListAdapter)DrawerList.Adapter;
                adapter.ActualizeDrawerList();
                adapter.NotifyDataSetChanged();

                // Refreshes LastPosition just before sending, so the report carries the newest
                // location available.
                ActualizePosition();

                if (LastPosition != null)
                {
                    // The position is turned into an address string, and the status is sent with
                    // the current UTC time in ticks.
                    string location = GeocoderUtils.GetAddressFromLocation(this, LastPosition.Longitude, LastPosition.Latitude);
                    CommunicationMessagesService.SendUserStatus((int) userStatusType, DateTime.UtcNow.Ticks, LastPosition, UserId, location);
                }
                else
                {
                    Log.ErrorFormat("UpdateUserStatus - Last position is null! UserId: {0}", UserId);
                }
            }
        }

        /// <summary>
        /// Applies the service's connection and synchronization state to the banner and status bar,
        /// then marks the activity as bound. Outside the login and company-creation screens, a user
        /// who is not logged in is sent to LoginUserActivity.
        /// </summary>
        public virtual void OnActivityBind()
        {
            Log.InfoFormat("'{0}' Activity successfully binded with FleetWork service.", LocalClassName);

            SetOfflineState(!IsConnected());
            SetSynchronizingState(IsSynchronizing());
            IsBounded = true;

            if (!(this is LoginUserActivity) && !(this is CreateCompanyActivity))
            {
                // IsLogged requires IsBounded, which is why it is checked only after IsBounded has
                // been set above.
                if (ServiceConnection != null && ServiceConnection.Binder != null && !IsLogged())
                {
                    Log.Info("User is not authorized. Starting LoginUserActivity.");

                    StartActivity(typeof(LoginUserActivity));
                    Finish();
                }
            }
        }

        public virtual void OnActivityUnbind()
        {
            IsBounded = false;
        }

        protected void StopService()
        {
            if (ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().StopService();
            }
        }

        /// <summary>
        /// Binds only when neither a binding nor a connection object exists yet, which prevents a
        /// second binding. Binding through ApplicationContext keeps the service bound after this
        /// activity ends, and AutoCreate starts the service if it is not running.
        /// </summary>
        private void BindService()
        {
            if (!IsBounded && ServiceConnection == null)
            {
                var intent = new Intent(this, typeof (JobDispatchAppService));
                ServiceConnection = new JobDispatchAppServiceConnection(this);

                ApplicationContext.BindService(intent, ServiceConnection, Bind.AutoCreate);
                Log.InfoFormat("Binding FleetWork Service for activity: '{0}'", LocalClassName);
            }
            else
            {
                Log.InfoFormat("FleetWork Service is already bounded with activity: '{0}'", LocalClassName);
            }
        }
        #endregion

        #region Options Menu
        /// <summary>
        /// Rebuilds the menu from MenuEntries each time it is prepared. SendMessage, PreviousTask,
        /// NextTask and ScanBarcode become action-bar icons that are always shown (SendMessage with
        /// an empty title). Other entries go into the overflow menu unless IsDrawer is set, in
        /// which case the drawer shows them instead.
        /// </summary>
        public override bool OnPrepareOptionsMenu(Xamarin.ActionbarSherlockBinding.Views.IMenu menu)
        {
            menu.Clear();

            int order = 0;
            foreach (MenuItemEntry entry in MenuEntries)
            {
                // Example: with the default mask of all ones, every entry whose id has at least
                // one set bit passes this test, while a mask of 0 hides the whole menu.
                if (((uint)entry.Id & MenuItemsMask) != 0)
                {
                    string actionTitle = null;

                    if (entry.Id == MenuItemEnum.SendMessage)
                    {
                        actionTitle = string.Empty;
                    }
                    else if (entry.Id == MenuItemEnum.PreviousTask)
                    {
                        actionTitle = Resources.GetString(Resource.String.MI_PreviousTask);
                    }
                    else if (entry.Id == MenuItemEnum.NextTask)
                    {
                        actionTitle = Resources.GetString(Resource.String.MI_NextTask);
                    }
                    else if (entry.Id == MenuItemEnum.ScanBarcode)
                    {
                        actionTitle = Resources.GetString(Resource.String.MI_ScanBarcode);
                    }

                    if (actionTitle != null)
                    {
                        // Action-bar items are added as submenus with order 0. Only overflow items
                        // use the running order value.
                        var actionItem = menu.AddSubMenu(0, (int)entry.Id, 0, actionTitle).Item;
                        actionItem.SetIcon(entry.Icon);
                        actionItem.SetShowAsAction((int)ShowAsAction.Always);
                    }
                    else if (!entry.IsDrawer)
                    {
                        var menuItem = menu.Add(0, (int)entry.Id, order, entry.Label);
                        menuItem.SetIcon(entry.Icon);
                    }
                }

                // The counter advances for skipped entries too, so each overflow item keeps the
                // order of its position in MenuEntries.
                order++;
            }

            return true;
        }

        /// <summary>
        /// Any id that PressMenuItem does not handle, such as the home or up button, closes the
        /// activity.
        /// </summary>
        public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            if (!PressMenuItem((MenuItemEnum)item.ItemId))
            {
                Finish();
            }

            return true;
        }
        #endregion

        #region Select MenuItem
        /// <summary>
        /// Maps a menu id to its virtual handler and returns false for ids with no handler, which
        /// OnOptionsItemSelected treats as a request to finish.
        /// </summary>
        protected bool PressMenuItem(MenuItemEnum menuItem)
        {
            switch (menuItem)
            {
                case MenuItemEnum.Settings:
                    FlurryService.LogEvent(@"JobDispatchActivity.Menu.Settings");
                    MenuSettings();
                    return true;

                case MenuItemEnum.SendMessage:
                    MenuSendMessage();
                    return true;

                case MenuItemEnum.PreviousTask:
                    MenuPreviousTask();
                    return true;

                case MenuItemEnum.NextTask:
                    MenuNextTask();
                    return true;

                case MenuItemEnum.Messages:
                    MenuMessages();
                    return true;

                case MenuItemEnum.Barcodes:
                    MenuBarcodes();
                    return true;

                case MenuItemEnum.ScanBarcode:
                    MenuScanBarcode();
                    return true;

                case MenuItemEnum.CreateJob:
                    MenuCreateJob();
                    return true;

                case MenuItemEnum.UserStatus:
                    MenuUserStatus();
                    return true;

                case MenuItemEnum.Navigate:
                    MenuNavigate();
                    return true;

                case MenuItemEnum.Routes:
                    MenuRoutes();
                    return true;

                case MenuItemEnum.Addresses:
                    MenuAddresses();
                    return true;

                case MenuItemEnum.Exit:
                    MenuExit();
                    return true;

                default:
                    return false;
            }
        }

        protected virtual void MenuSettings()
        {
            StartActivity(new Intent(this, typeof (PreferencesActivity)));
        }

        /// <summary>
        /// Empty hooks that screens offering these actions override. The base class does nothing
        /// for them.
        /// </summary>
        protected virtual void MenuAddComment() 
        { 
        }

        protected virtual void MenuSendMessage() { }
        protected virtual void MenuPreviousTask() { }
        protected virtual void MenuNextTask() { }
        protected virtual void MenuMessages() { }
        protected virtual void MenuScanBarcode() { }

        protected virtual void MenuBarcodes()
        {
            StartActivity(new Intent(this, typeof(BarcodeSearchListActivity)));
        }

        protected virtual void MenuCreateJob()
        {
            StartActivity(new Intent(this, typeof(CreateJobActivity)));
        }

        protected virtual void MenuUserStatus()
        { 
        }

        protected virtual void MenuRoutes()
        {
            StartActivity(new Intent(this, typeof(JobDispatch.Client.Android.GuidedRouteList.GuidedRouteListActivity)));
        }

        protected virtual void MenuAddresses()
        {
            StartActivity(new Intent(this, typeof(AddressListActivity)));
        }
                
        /// <summary>
        /// If any package that PackageUtils recognizes is installed, the service is asked to show
        /// it. Otherwise the promo screen is shown while the ShowPromoScreen flag is still set, and
        /// after that the maps web page opens.
        /// </summary>
        protected virtual void MenuNavigate()
        {
            if (PackageUtils.IsAnyPackageInstalled(this))
            {
                FlurryService.LogEvent(@"JobDispatchActivity.MenuNavigate.CyradexNavi");
                ShowInstance();
            }
            else
            {
                if (Configuration.Instance.ShowPromoScreen)
                {
                    FlurryService.LogEvent(@"JobDispatchActivity.MenuNavigate.ShowPromoScreen");
                    StartActivityForResult(new Intent(this, typeof(CustomPromoDialog)), PromoRequest);
                }
                else
                {
                    FlurryService.LogEvent(@"JobDispatchActivity.MenuNavigate.GoogleMaps");
                    StartActivity(new Intent(Intent.ActionView, Uri.Parse("http://maps.google.com/maps")));
                }
            }
        }

        /// <summary>
        /// Sets the status to offline while the service is still reachable, then unbinds, stops the
        /// service and clears the connection. The OnExit extra in the result tells the calling
        /// activity that the app is exiting.
        /// </summary>
        protected virtual void MenuExit()
        {
            UpdateUserStatus(UserStatusTypeEnum.Offline);

            ApplicationContext.UnbindService(ServiceConnection);
            StopService();

            ServiceConnection = null;
            IsBounded = false;

            var returnIntent = new Intent();
            returnIntent.PutExtra("OnExit", true);
            SetResult(Result.Ok, returnIntent);

            Finish();
        }
        #endregion

        #region Click on AlertDialog
        public virtual void OnCustomDialogClick(object sender, DialogClickEventArgs args, CustomAlertDialogModel customAlertDialogModel)
        {

        }

        /// <summary>
        /// Handler for the OK button that OnCreate puts on the shared dialog. The login and
        /// company-creation screens are left as they are, so they never restart themselves.
        /// </summary>
        private void HandleAlertDialogOkButton()
        {
            if (!(this is LoginUserActivity) && !(this is CreateCompanyActivity))
            {
                StartActivity(typeof(LoginUserActivity));
                Finish();
            }
        }
        #endregion

        #region Image manipulation
        private void PrepareImageFromSignature(Intent data)
        {
            var path = data.GetStringExtra("SignatureImagePath");
            // A missing path means the signature screen produced no file, so nothing is attached.
            if (path != null)
            {
                Uri uri = Uri.FromFile(new JFile(path));
                AfterAttachmentRequest(uri);
            }
        }

        private void PrepareImageFromCamera()
        {
            // indexing new photo
            var attachmentIntent = new Intent("android.intent.action.MEDIA_SCANNER_SCAN_FILE");
            var attachmentUri = Uri.FromFile(_attachmentFile);
            attachmentIntent.SetData(attachmentUri);
            SendBroadcast(attachmentIntent);

            AfterAttachmentRequest(attachmentUri);
        }

        private void PrepareImageFromGallery(Intent data)
        {
            // Rejects images that are larger than UploadFileSizeLimit or whose display name does
            // not end in .jpg, .jpeg or .png, compared case-insensitively. The same dialog is
            // shown for both reasons. A name with no extension counts as unsupported.
            ImageInfoModel imageInfo = ImageService.Instance.GetImageInfo(this, data.Data);
            string fileExtension = Path.GetExtension(imageInfo.DisplayName);
            fileExtension = string.IsNullOrEmpty(fileExtension) ? string.Empty : fileExtension.ToLower();

            bool exceedsMaxSize = imageInfo.FileSize > AppSettings.UploadFileSizeLimit.Value;
            bool isSupportedType = fileExtension == ".jpg" || fileExtension == ".jpeg" || fileExtension == ".png";

            if (exceedsMaxSize || !isSupportedType)
            {
                var pictureSizeDialog = new AlertDialog.Builder(this);
                pictureSizeDialog.SetMessage(imageInfo.DisplayName);
                pictureSizeDialog.SetTitle(Resources.GetString(Resource.String.L_PictureExceedsMaximumSize));
                pictureSizeDialog.SetNeutralButton("Ok", delegate { });
                pictureSizeDialog.Create();
                pictureSizeDialog.Show();
            }
            else
            {
                CreateDirectoryForPictures();
                // An accepted image is copied into the pictures folder under a GUID name that
                // keeps the original extension. The path is persisted the same way as for camera
                // photos.
                _attachmentFile = new JFile(_attachmentDir, string.Format("FleetWorkAttachment_{0}{1}", Guid.NewGuid(), fileExtension));
                UserConfiguration.Instance.LastPicture = _attachmentFile.AbsolutePath;

                Uri attachmentUri = Uri.FromFile(_attachmentFile);

                using (Stream input = ContentResolver.OpenInputStream(data.Data))
                using (Stream output = ContentResolver.OpenOutputStream(attachmentUri))
                {
                    // The image is copied in 4 KB chunks until Read returns 0. Both streams are
                    // disposed by the using blocks even if the copy throws.
                    var buffer = new byte[4*1024];
                    int read;

                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                    }
                }

                AfterAttachmentRequest(attachmentUri);
            }
        }
        #endregion

        #region Actions For Attachment
        /// <summary>
        /// The camera app writes the full-size image straight into the file passed in ExtraOutput.
        /// Its path is saved before launch so the result can be handled even if this activity is
        /// recreated meanwhile.
        /// </summary>
        protected virtual void OnImageRequest()
        {
            CreateDirectoryForPictures();

            var cameraIntent = new Intent("android.media.action.IMAGE_CAPTURE");

            _attachmentFile = new JFile(_attachmentDir, String.Format("FleetWorkPhoto_{0}.jpg", Guid.NewGuid()));
            UserConfiguration.Instance.LastPicture = _attachmentFile.AbsolutePath;

            cameraIntent.PutExtra(MediaStore.ExtraOutput, Uri.FromFile(_attachmentFile));
            StartActivityForResult(cameraIntent, ImageRequest);
        }

        /// <summary>
        /// Passes the target PNG path and the job name to the signature screen. The result handler
        /// reads the saved image path from that screen's "SignatureImagePath" extra.
        /// </summary>
        protected virtual void OnSignatureRequest(string jobName)
        {
            CreateDirectoryForPictures();

            _attachmentFile = new JFile(_attachmentDir, String.Format("FleetWorkPhoto_{0}.png", Guid.NewGuid()));
            UserConfiguration.Instance.LastPicture = _attachmentFile.AbsolutePath;
            
            var signatureIntent  = new Intent(this, typeof(SignatureAttachmentActivity));
            signatureIntent.PutExtra("SignatureFilePath", _attachmentFile.AbsolutePath);
            signatureIntent.PutExtra("JobName", jobName);

            StartActivityForResult(signatureIntent, SignatureRequest);
        }

        protected virtual void OnGalleryRequest()
        {
            CreateDirectoryForPictures();

            // Below API 19 the generic get-content picker is used. On API 19 and above the
            // document picker is used, limited to openable items, so ContentResolver can open the
            // returned URI as a stream.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Kitkat)
            {
                // We are on an older system
                Intent intent = new Intent(Intent.ActionGetContent);
                intent.SetType ("image/*");
                StartActivityForResult (intent, GalleryRequest);
            }
            else
            {
                // We are on a newer system
                Intent intent = new Intent(Intent.ActionOpenDocument);
                intent.SetType("image/*");
                intent.AddCategory(Intent.CategoryOpenable);
                StartActivityForResult(intent, GalleryRequest);
            }
        }
        #endregion

        #region Image Handling
        /// <summary>
        /// Preview sizes are half the screen size in pixels. For example, a 1080 × 1920 display
        /// gives a 540 × 960 preview.
        /// </summary>
        public int DeterminePreviewImageWidth()
        {
            return (int) (Resources.DisplayMetrics.WidthPixels*0.5f);
        }

        public int DeterminePreviewImageHeight()
        {
            return (int) (Resources.DisplayMetrics.HeightPixels*0.5f);
        }
        #endregion

        #region Take Picture & Pick Gallery
        /// <summary>
        /// Builds &lt;external storage&gt;/&lt;DataFolder&gt;/Pictures and creates any missing
        /// folders. Each attachment request calls this before it names a file in _attachmentDir.
        /// </summary>
        private void CreateDirectoryForPictures()
        {
            _attachmentDir =
                new JFile(
                    string.Format("{0}{1}{2}{3}{4}",
                                  Environment.ExternalStorageDirectory,
                                  Path.DirectorySeparatorChar,
                                  AppSettings.DataFolder,
                                  Path.DirectorySeparatorChar,
                                  @"Pictures"));

            if (!_attachmentDir.Exists())
            {
                _attachmentDir.Mkdirs();
            }
        }

        /// <summary>
        /// True when at least one activity can handle the image-capture intent with the default
        /// category.
        /// </summary>
        protected bool IsThereAnAppToTakePictures()
        {
            Intent intent = new Intent("android.media.action.IMAGE_CAPTURE");
            IList<ResolveInfo> availableActivities = PackageManager.QueryIntentActivities(intent, PackageInfoFlags.MatchDefaultOnly);
            return availableActivities != null && availableActivities.Count > 0;
        }
        #endregion

        #region Bounded Service Handling
        /// <summary>
        /// Like the other service queries here, this returns false whenever the service is not
        /// bound or the binder is not set, instead of contacting the service.
        /// </summary>
        protected bool IsLogged()
        {
            bool logged = false;
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                logged = ServiceConnection.Binder.GetJobDispatchAppService().IsLogged();
            }

            return logged;
        }

        protected bool IsConnected()
        {
            return IsBounded && ServiceConnection != null && ServiceConnection.Binder != null && ServiceConnection.Binder.GetJobDispatchAppService().IsConnected();
        }

        /// <summary>
        /// Updates the shared static flag and shows the offline banner only when offline and not on
        /// the login or company-creation screens.
        /// </summary>
        public virtual void SetOfflineState(bool isOffline)
        {
            IsOffline = isOffline;
            _baseOfflineTextView.Visibility = IsOffline && !(this is LoginUserActivity) && !(this is CreateCompanyActivity) ? ViewStates.Visible : ViewStates.Gone;
        }

        protected bool IsSynchronizing()
        {
            return IsBounded && ServiceConnection != null && ServiceConnection.Binder != null && ServiceConnection.Binder.GetJobDispatchAppService().IsSynchronizing();
        }

        /// <summary>
        /// Takes the service's location when bound and saves it as JSON. If not bound, it starts
        /// binding instead. With no fresh location and nothing loaded yet, it falls back to the
        /// saved JSON or, failing that, a location at coordinates 0, 0 with the current time, so
        /// LastPosition is set from then on.
        /// </summary>
        protected void ActualizePosition()
        {
            CyradexLocation location = null;

            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                location = ServiceConnection.Binder.GetJobDispatchAppService().GetLocation();
            }
            else
            {
                BindService();
            }

            if (location != null)
            {
                LastPosition = location;

                try
                {
                    Configuration.Instance.LastPosition = JsonConvert.SerializeObject(location);
                }
                catch (Exception)
                {
                    Log.Error("GetLocation - Last location serialization error.");
                    // Serialization and deserialization errors are logged and then rethrown to the
                    // caller.
                    throw;
                }
            }
            else if (LastPosition == null)
            {
                try
                {
                    // Android does not provide location at all times
                    string savedLocation = Configuration.Instance.LastPosition;
                    CyradexLocation loadedLocation = string.IsNullOrEmpty(savedLocation) ? null : JsonConvert.DeserializeObject<CyradexLocation>(savedLocation);
                    LastPosition = loadedLocation ?? new CyradexLocation(0, 0, DateTime.UtcNow, -1, -1, -1, 0);
                }
                catch (Exception)
                {
                    Log.Error("GetLocation - Last location deserialization error.");
                    throw;
                }
            }
        }

        /// <summary>
        /// Hooks for subclasses. They receive the URI of a camera, gallery or signature image, or
        /// notice that a comment request succeeded.
        /// </summary>
        protected virtual void AfterAttachmentRequest(Uri attachmentUri) { }

        protected virtual void AfterCommentRequest() { }
        #endregion

        #region CustomNonConfigurationInstance
        /// <summary>
        /// Marks the activity as being recreated so that OnDestroy keeps the binding, and hands the
        /// live connection to the new instance, which reads it back in OnResume.
        /// </summary>
        public override Java.Lang.Object OnRetainCustomNonConfigurationInstance()
        {
            base.OnRetainCustomNonConfigurationInstance();

            _isConfigurationChange = true;
            return ServiceConnection;
        }
        #endregion

        #region Language
        /// <summary>
        /// Uses the stored language when there is one. Otherwise it takes the device's two-letter
        /// code if it is supported, or "en" if not, and stores the result so later launches skip
        /// detection. For example, a device set to "pt" gets "en".
        /// </summary>
        protected void SetLanguage()
        {
            string languageIso = Configuration.Instance.Language;

            if (string.IsNullOrEmpty(languageIso))
            {
                languageIso = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                bool containsCurrentLanguage = SupportedLanguages.Any(supportedLanguage => string.Compare(languageIso, supportedLanguage, StringComparison.OrdinalIgnoreCase) == 0);

                if (!containsCurrentLanguage)
                {
                    languageIso = DefaultLanguage;
                }

                Configuration.Instance.Language = languageIso;
            }

            var languageLocale = new Locale(languageIso);

            // Applies the locale to the base context's resources so that strings loaded afterwards
            // use the chosen language.
            Resources.Configuration.Locale = languageLocale;
            BaseContext.Resources.UpdateConfiguration(Resources.Configuration, BaseContext.Resources.DisplayMetrics);
        }
        #endregion

        #region StatusBar & OfflineStatus
        /// <summary>
        /// Does nothing when the state has not changed, and never shows the bar on the login or
        /// company-creation screens. Starting synchronization shows a bar with no auto-hide delay
        /// and starts the dot timer. Stopping it hides the bar and disposes of the timer reference.
        /// </summary>
        public void SetSynchronizingState(bool isSynchronizing )
        {
            if( _isSynchronizing == isSynchronizing)
            {
                return;
            }

            _isSynchronizing = isSynchronizing;
            Log.InfoFormat("Set SynchronizationState to: {0} for Activity: '{1}'", _isSynchronizing, this);

            if (this is LoginUserActivity || this is CreateCompanyActivity)
            {
                return;
            }

            if(_isSynchronizing)
            {
                if (_synchProgressTimer == null)
                {
                    // The three trailing spaces give this first text the same width as the
                    // animated text, whose dots and spaces always add up to three characters.
                    ShowStatusBar(Resources.GetString(Resource.String.L_TaskSynchronizationOnProgress) + "   ",
                                  Resources.GetColor(Resource.Color.gray),
                                  Resources.GetColor(Resource.Color.yellow),
                                  0);

                    _synchProgressCounter = 0;

                    _synchProgressTimer = new System.Timers.Timer { Interval = 1000 };
                    _synchProgressTimer.Elapsed += SynchProgressTimer;
                    _synchProgressTimer.Start();
                }
            }
            else
            {
                HideStatusBar();

                if(_synchProgressTimer != null)
                {
                    _synchProgressTimer.Stop();
                    _synchProgressTimer = null;
                }
            }
        }

        private void SynchProgressTimer(object sender, ElapsedEventArgs e)
        {
            // Cycles through one to three dots, padded with spaces to three characters. Counter 0
            // gives ".  ", 1 gives ".. ", 2 gives "...", and 3 starts over with ".  ".
            string dots = new string('.', _synchProgressCounter % 3 + 1);
            string spaces = new string(' ', 3 - (_synchProgressCounter % 3 + 1));
            // Timer ticks arrive on a thread-pool thread, and UpdateStatusBar moves the text
            // change onto the UI thread.
            UpdateStatusBar(Resources.GetString(Resource.String.L_TaskSynchronizationOnProgress) + dots + spaces);

            ++_synchProgressCounter;
        }

        /// <summary>
        /// Clearing the field after unregistering makes a second call harmless.
        /// </summary>
        protected void UnregisterBroadcastReceiver()
        {
            if(_broadcastReceiver != null)
            {
                UnregisterReceiver(_broadcastReceiver);
                _broadcastReceiver = null;
            }
        }
        #endregion

        /// <summary>
        /// Inflates the subclass layout into the container of the shared ActivityFrame, which
        /// provides the offline banner and the status bar, and keeps references to those two views
        /// for later updates.
        /// </summary>
        public override void SetContentView(int layoutResId)
        {
            RelativeLayout baseLayout = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.ActivityFrame, null);
            LinearLayout activityContainer = baseLayout.FindViewById<LinearLayout>(Resource.Id.ActivityFrame_ActivityContainer);

            _baseOfflineTextView = baseLayout.FindViewById<TextView>(Resource.Id.ActivityFrame_OfflineTextView);
            _baseStatusBarTextView = baseLayout.FindViewById<TextView>(Resource.Id.ActivityFrame_StatusBarTextView);

            LayoutInflater.Inflate(layoutResId, activityContainer, true);

            base.SetContentView(baseLayout);
        }

        #region StatusBar
        /// <summary>
        /// Sets the text and colors, then expands the bar on the UI thread. The animation object is
        /// stored in the view's Tag, so it is created only once. A nonzero delay, in milliseconds,
        /// schedules HideStatusBar on a background task, while 0 leaves the bar open until it is
        /// hidden explicitly.
        /// </summary>
        protected void ShowStatusBar(string info, Color textColor, Color backgroundColor, int delay)
        {
            RunOnUiThread( () =>
                {
                    _baseStatusBarTextView.Text = info;
                    _baseStatusBarTextView.SetTextColor(textColor);
                    _baseStatusBarTextView.SetBackgroundColor(backgroundColor);

                    var verticalExpandingAnimation = (VerticalExpandingAnimation)_baseStatusBarTextView.Tag;
                    if (verticalExpandingAnimation == null)
                    {
                        verticalExpandingAnimation = new VerticalExpandingAnimation(_baseStatusBarTextView);
                        _baseStatusBarTextView.Tag = verticalExpandingAnimation;
                    }

                    verticalExpandingAnimation.Expand();
                }
            );

            if (delay != 0)
            {
                // schedules close status bar after specified delay
                Task.Delay(delay).ContinueWith(action => 
                    {
                        HideStatusBar();
                    }); 
            }
        }

        protected void UpdateStatusBar(string info)
        {
            RunOnUiThread(() =>
            {
                _baseStatusBarTextView.Text = info;
            });
        }

        /// <summary>
        /// Collapses the bar on the UI thread. If the bar has never been shown, the Tag holds no
        /// animation and nothing happens.
        /// </summary>
        protected void HideStatusBar()
        {
            RunOnUiThread( () =>
                {
                    var verticalExpandingAnimation = (VerticalExpandingAnimation)_baseStatusBarTextView.Tag;

                    if (verticalExpandingAnimation != null)
                    {
                        verticalExpandingAnimation.Collapse();
                    }
                }
            );
        }
        #endregion

        /// <summary>
        /// These wrappers forward to the app service only while it is bound and the binder is set.
        /// Otherwise the call is silently skipped.
        /// </summary>
        public void ShowInstance()
        {
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().ShowInstance();
            }
        }

        public void StartNavigation(NavigationStartModel navigationModel)
        {
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                // Only the task from the navigation model is passed to the service.
                ServiceConnection.Binder.GetJobDispatchAppService().StartNavigation(navigationModel.Task);
            }
        }

        protected void UpdateNavigationWidget(Job task)
        {
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().UpdateNavigationWidget(task);
            }
        }

        protected void RefreshNavigationWidget()
        {
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().RefreshNavigationWidget();
            }
        }

        protected void RemoveAllNavigationWidgets()
        {
            if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().RemoveAllNavigationWidgets();
            }
        }
    }
}
