namespace JobDispatch.Client.Android.JobList
{
    using System.Linq;
    using System.Reflection;
    using Base;
    using Core;
    using Core.Services;
    using Core.Utils;
    using Drawer;
    using Infrastructure.CustomDialogs;
    using JobDetail;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.OS;
    using global::Android.Support.V4.Widget;
    using global::Android.Views;
    using global::Android.Widget;
    using Microsoft.Practices.Unity;
    using Rms.Models.Enums;

    /// <summary>
    /// The main screen: the signed-in user's jobs in the order the filter picks, with their unread
    /// message counts, and the side drawer with the drawer entries of JobDispatchActivity and the
    /// user status. The list reloads whenever the base class reports a change.
    /// </summary>
    [Activity(Name = "fleetwork.activity.joblistactivity")]
    public class JobListActivity : JobDispatchActivity
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private IJobService _jobService;
        private IJobMessageService _messageService;

        private ListView _jobListView;
        private TextView _noJobsTextView;
        private JobListAdapter _adapter;

        // Set when the screen is opened from the "new jobs" or "deleted jobs" notification; the
        // service's counter of that notification is cleared once the service is bound.
        private bool _clearNewNotifications;
        private bool _clearDeletedNotifications;

        protected override void OnCreate(Bundle bundle)
        {
            // Only the drawer entries; the action-bar icons of the other screens do nothing here.
            MenuItemsMask = (uint)(MenuItemEnum.UserStatus | MenuItemEnum.CreateJob | MenuItemEnum.Barcodes | MenuItemEnum.Routes |
                                   MenuItemEnum.Addresses | MenuItemEnum.Navigate | MenuItemEnum.Settings | MenuItemEnum.Exit);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.JobListLayout);
            Title = AppSettings.ApplicationName;

            _jobService = App.Container.Resolve<IJobService>();
            _messageService = App.Container.Resolve<IJobMessageService>();

            DrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            DrawerList = FindViewById<ListView>(Resource.Id.left_drawer);
            DrawerList.Adapter = new DrawerListAdapter(this);
            DrawerList.ItemClick += OnDrawerItemClick;

            DrawerToggle = new MyActionBarDrawerToggle(this, DrawerLayout, Resource.Drawable.ic_navigation_drawer, Resource.String.DrawerOpen, Resource.String.DrawerClose);
            // The status shown in the drawer may have changed since the list was built.
            DrawerToggle.DrawerOpened += (sender, args) =>
                {
                    var drawerAdapter = (DrawerListAdapter)DrawerList.Adapter;
                    drawerAdapter.ActualizeDrawerList();
                    drawerAdapter.NotifyDataSetChanged();
                };
            DrawerLayout.SetDrawerListener(DrawerToggle);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // The filter entries are in the order of JobsFilterBy, so the position is the filter.
            var filterSpinner = FindViewById<Spinner>(Resource.Id.JobListFilterSpinner);
            var filterAdapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, Resources.GetStringArray(Resource.Array.JobListLayout_Filters));
            filterAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            filterSpinner.Adapter = filterAdapter;
            filterSpinner.SetSelection(UserConfiguration.Instance.FilterSelection);
            filterSpinner.ItemSelected += OnFilterSelected;

            _jobListView = FindViewById<ListView>(Resource.Id.JobListView);
            _noJobsTextView = FindViewById<TextView>(Resource.Id.NoJobs);
            _jobListView.ItemClick += OnJobClick;

            // Raised on every resume and whenever jobs, messages or barcodes change.
            OnModified += RefreshJobs;

            ReadExtras(Intent);
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            DrawerToggle.SyncState();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            ReadExtras(intent);
        }

        public override void OnActivityBind()
        {
            base.OnActivityBind();
            ClearNotifications();
        }

        /// <summary>
        /// The home icon opens and closes the drawer instead of closing the screen.
        /// </summary>
        public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                if (DrawerLayout.IsDrawerOpen(DrawerList))
                {
                    DrawerLayout.CloseDrawer(DrawerList);
                }
                else
                {
                    DrawerLayout.OpenDrawer(DrawerList);
                }

                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Lets the driver pick one of the statuses the drawer shows, with its icon and label;
        /// UpdateUserStatus stores and sends it.
        /// </summary>
        protected override void MenuUserStatus()
        {
            var userStatuses = new[]
                {
                    new CustomSelectorDialogModel { ItemIconResource = Resource.Drawable.user_available, ItemTextResource = Resource.String.drawerUserStatusAvailable, OnItemClick = () => UpdateUserStatus(UserStatusTypeEnum.LoggedIn) },
                    new CustomSelectorDialogModel { ItemIconResource = Resource.Drawable.user_busy, ItemTextResource = Resource.String.drawerUserStatusBusy, OnItemClick = () => UpdateUserStatus(UserStatusTypeEnum.Busy) },
                    new CustomSelectorDialogModel { ItemIconResource = Resource.Drawable.user_notavailable, ItemTextResource = Resource.String.drawerUserStatusNotAvailable, OnItemClick = () => UpdateUserStatus(UserStatusTypeEnum.NotAvailable) }
                };

            CustomSelectorDialog.Instance(this, userStatuses, Resources.GetString(Resource.String.MI_UserStatus)).Show(SupportFragmentManager, "UserStatusDialog");
        }

        private void ReadExtras(Intent intent)
        {
            _clearNewNotifications |= intent.GetBooleanExtra("jobdispatchnotificationdeletebroadcastnew", false);
            _clearDeletedNotifications |= intent.GetBooleanExtra("jobdispatchnotificationdeletebroadcastdeleted", false);

            if (intent.GetBooleanExtra("NeedToRefreshFromOtherActivity", false))
            {
                NeedToRefresh = true;
            }

            ClearNotifications();
        }

        private void ClearNotifications()
        {
            if (ServiceConnection == null || ServiceConnection.Binder == null)
            {
                return;
            }

            if (_clearNewNotifications)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().ClearNewNotifications();
                _clearNewNotifications = false;
            }

            if (_clearDeletedNotifications)
            {
                ServiceConnection.Binder.GetJobDispatchAppService().ClearDeletedNotifications();
                _clearDeletedNotifications = false;
            }
        }

        private void OnFilterSelected(object sender, AdapterView.ItemSelectedEventArgs args)
        {
            FlurryService.LogEvent("JobListActivity.Spinner.OnFilterSelected");
            UserConfiguration.Instance.FilterSelection = args.Position;
            NeedToRefresh = true;
            RefreshJobs();
        }

        /// <summary>
        /// Loads on the calling thread, which may be the receiver's; only the views are set on the
        /// UI thread.
        /// </summary>
        private void RefreshJobs()
        {
            lock (TheRefreshLock)
            {
                if (!NeedToRefresh)
                {
                    return;
                }

                NeedToRefresh = false;
            }

            UserId = Configuration.Instance.LastLoginId;
            var jobs = _jobService.GetAllJobs(UserId, (JobsFilterBy)UserConfiguration.Instance.FilterSelection);
            var messagesCounts = _messageService.FillMessagesCounts(jobs.Select(job => job.JobId).ToArray());
            Log.InfoFormat("Showing {0} jobs of User with Id: '{1}'.", jobs.Count, UserId);

            RunOnUiThread(() =>
                {
                    _adapter = new JobListAdapter(this, jobs, messagesCounts);
                    _jobListView.Adapter = _adapter;
                    _noJobsTextView.Visibility = jobs.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
                });
        }

        private void OnJobClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            FlurryService.LogEvent("JobListActivity.ListItem.OnJobClick");

            var jobDetailIntent = new Intent(this, typeof(JobDetailActivity));
            jobDetailIntent.PutExtra("JobId", _adapter[e.Position].JobId);
            StartActivity(jobDetailIntent);
        }

        private void OnDrawerItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            var entry = (MenuItemEntry)DrawerList.Adapter.GetItem(e.Position);
            DrawerLayout.CloseDrawer(DrawerList);
            PressMenuItem(entry.Id);
        }
    }
}
