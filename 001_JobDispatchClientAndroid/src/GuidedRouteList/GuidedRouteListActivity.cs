/*
 * Lists the user's guided routes, merging those known to IGuidedRouteService with ".ofg" files in
 * the Routes folder on external storage, and deletes a route after a long press and confirmation.
 * RefreshActivity rebuilds the list on OnResume, on the service's OnRefresh event and in
 * OnModifiedGuidedRoutes. GetGuidedRoutes disables the refresh button, shows a cancelable progress
 * dialog and sends a request. The button comes back when OnModifiedGuidedRoutes runs or when the
 * dialog is cancelled. Whether the dialog was showing survives activity recreation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure.CustomDialogs;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;


namespace JobDispatch.Client.Android.GuidedRouteList
{
    [Activity(Name = "drametec.activity.guidedroutelistactivity")]
    public class GuidedRouteListActivity : JobDispatchActivity, AdapterView.IOnItemLongClickListener
    {
        /// <summary>
        /// One logger shared by all instances, named after this class; it records failed file
        /// deletes and unreadable directories.
        /// </summary>
        private static readonly Logger Log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);
        private IGuidedRouteService _guidedRouteService;
        private ListView _guidedRouteList;
        private Button _refreshButton;
        private GuidedRouteListAdapter _adapter;
        private ProgressDialog _progress;
        private bool _getResult;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            MenuItemsMask = (int)CustomMenu.RefreshGuidedRoutes;
            SetContentView(Resource.Layout.GuidedRouteListActivity);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _guidedRouteService = App.Container.Resolve<IGuidedRouteService>();
            _guidedRouteService.OnRefresh += RefreshActivity;

            _refreshButton = FindViewById<Button>(Resource.Id.GuidedRouteListRefreshButton);
            _refreshButton.Click += (sender, args) =>
            {
                GetGuidedRoutes();
            };

            // When the activity is rebuilt while a request was pending, the progress dialog is
            // shown again with the same cancel handler as in GetGuidedRoutes.
            if(bundle != null && (bundle.GetBoolean("ProgressShowing", false)))
            {
                _progress = ProgressDialog.Show(this, AppSettings.ApplicationName, Resources.GetString(Resource.String.GettingGuidedRoutes), true, true);
                _progress.CancelEvent += (sender, args) =>
                {
                    _refreshButton.Enabled = true;
                };
            }

            var cancelButton = FindViewById<Button>(Resource.Id.GuidedRouteListCancelButton);
            cancelButton.Click += (sender, args) => Finish();

            _adapter = new GuidedRouteListAdapter(this, new List<GuidedRoute>());
            _guidedRouteList = FindViewById<ListView>(Resource.Id.GuidedRoutesListView);
            _guidedRouteList.ItemClick += OnListItemClick;
            // Long clicks go to OnItemLongClick on this activity, short clicks to the ItemClick
            // event.
            _guidedRouteList.OnItemLongClickListener = this;
            _guidedRouteList.Adapter = _adapter;

            _getResult = Intent.GetBooleanExtra("GetResult", false);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Only a dialog that is actually showing is recorded; OnCreate reads the flag from the
            // saved bundle.
            if(_progress != null && _progress.IsShowing)
                outState.PutBoolean("ProgressShowing", true);

            base.OnSaveInstanceState(outState);
        }

        protected override void OnResume()
        {
            base.OnResume();

            RefreshActivity();
        }

        protected override void OnDestroy()
        {
            // Unsubscribes so the service stops holding and calling this destroyed activity.
            _guidedRouteService.OnRefresh -= RefreshActivity;

            base.OnDestroy();
        }

        public override void OnModifiedGuidedRoutes()
        {
            base.OnModifiedGuidedRoutes();

            RefreshActivity();
            RunOnUiThread(() => { _refreshButton.Enabled = true;  });

            // Cancel, unlike Dismiss, also fires CancelEvent, whose handler enables the refresh
            // button too.
            if(_progress != null && _progress.IsShowing)
                _progress.Cancel();
        }

        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            var guidedRoute = _adapter.GetItem(args.Position);

            if (guidedRoute != null)
                Finish();
        }

        public bool OnItemLongClick(AdapterView parent, View view, int position, long id)
        {
            // The route travels to the confirmation dialog in Args, so OnCustomDialogClick deletes
            // it without looking the row up again. Returning true consumes the long click, so no
            // ItemClick follows.
            var guidedRouteListAdapter = _guidedRouteList.Adapter as GuidedRouteListAdapter;
            if (guidedRouteListAdapter != null)
            {
                var guidedRoute = guidedRouteListAdapter.GetItem(position);
                var dialog = CustomAlertDialog.Instance(this, 
                    new CustomAlertDialogModel()
                    {
                        Title = AppSettings.ApplicationName,
                        Message = "Delete route: " + guidedRoute.FileName + " ?",
                        Tag = "GuidedRouteDeleteDialog",
                        PositiveButtonTitle = Resources.GetString(Resource.String.OK),
                        NegativeButtonTitle = Resources.GetString(Resource.String.Cancel),
                        Args = guidedRoute
                    });
                dialog.Show(SupportFragmentManager, "GuidedRouteDeleteDialog");
             }

            return true; 
        }

        public override void OnCustomDialogClick(object sender, DialogClickEventArgs args, CustomAlertDialogModel customAlertDialogModel)
        {
            if (customAlertDialogModel.Tag == "GuidedRouteDeleteDialog")
            {
                // Only the positive button has a case; any other answer leaves the route as it is.
                switch (args.Which)
                {
                    case (int)DialogButtonType.Positive:
                        
                        var guidedRoute = customAlertDialogModel.Args as GuidedRoute;
                        if (guidedRoute != null)
                        {
                            // RouteId -1 marks a file-only entry built in RefreshActivity, which
                            // has no service record. Any other id is deleted on the service for
                            // this user.
                            if (guidedRoute.RouteId > -1)
                                _guidedRouteService.DeleteGuidedRoute(guidedRoute.RouteId, UserId);

                            // The local file is removed separately. A failed delete is only
                            // logged, and a new list is requested anyway.
                            if (File.Exists(guidedRoute.FilePath))
                            {
                                try
                                {
                                    File.Delete(guidedRoute.FilePath);
                                }
                                catch
                                {
                                    Log.ErrorFormat("OnCustomDialogClick - Delete route failed [{0}]", guidedRoute.FilePath);
                                }
                            }
                            GetGuidedRoutes();
                        }
                        break;
                }
            }
        }

        private void GetGuidedRoutes()
        {
            // UI changes are posted to the UI thread, and the request is sent right after posting
            // without waiting for the dialog to appear.
            RunOnUiThread(() =>
            {
                _refreshButton.Enabled = false;
                // Each call replaces _progress with a new dialog. Its cancel handler lets the user
                // end the wait and refresh again without a reply.
                _progress = ProgressDialog.Show(this, AppSettings.ApplicationName, Resources.GetString(Resource.String.GettingGuidedRoutes), true, true);
                _progress.CancelEvent += (sender, args) =>
                {
                    _refreshButton.Enabled = true;
                };
            });
            CommunicationMessagesService.SendGetGuidedRoutes(UserId);
        }

        private void RefreshActivity()
        {
            // With external storage mounted, routes are read from DataFolder/Routes under its
            // root; otherwise the path falls back to "/".
            var rootDirectoryPath = global::Android.OS.Environment.ExternalStorageState.Equals(global::Android.OS.Environment.MediaMounted)
                                        ? Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath,
                                                       AppSettings.DataFolder, "Routes")
                                        : "/";
            var files = new List<FileSystemInfo>();

            var userId = Configuration.Instance.LastLoginId;
            if (userId > 0)
            {
                var guidedRoutes = _guidedRouteService.GetGuidedRoutes(userId).ToList();

                var rootDirectory = new DirectoryInfo(rootDirectoryPath);

                try
                {
                    // Keeps visible entries whose extension is exactly ".ofg", compared
                    // case-sensitively, so ".OFG" is skipped. If listing fails, for example
                    // because the folder is missing, the error is logged and the shown list stays
                    // unchanged.
                    files.AddRange(rootDirectory.GetFileSystemInfos().Where(item => item.IsVisible() && item.Extension == ".ofg").OrderBy(f => f.Name));
                }
                catch (Exception ex)
                {
                    Log.ErrorFormat("FileListFragment - Couldn't access the directory {0}; {1}", rootDirectory.Name, ex);
                    return;
                }

                // Example: the service returns a route whose FilePath is .../Routes/A.ofg, and the
                // folder holds A.ofg and B.ofg. A matches and is skipped. B is looked up by path,
                // and if GetGuidedRoute returns null it is added with RouteId -1. A route that the
                // lookup does find is not added.
                foreach (var guidedRouteFile in files)
                {
                    if (guidedRoutes.All(r => r.FilePath != guidedRouteFile.FullName))
                    {
                        var guidedRoute = _guidedRouteService.GetGuidedRoute(guidedRouteFile.FullName);
                        
                        if (guidedRoute == null)
                        {
                            guidedRoutes.Add(new GuidedRoute()
                                              {
                                                  FilePath = guidedRouteFile.FullName,
                                                  FileName = guidedRouteFile.Name,
                                                  FileCreationTime = guidedRouteFile.CreationTimeUtc,
                                                  RouteId = -1,
                                                  UserId = UserId
                                              });
                        }
                    }
                }

                RunOnUiThread(() =>
                {
                    // The merged list is shown sorted by FileName; an empty merge leaves the
                    // adapter cleared.
                    _adapter.Clear();

                    if (guidedRoutes.Any())
                        _adapter.AddGuidedRouteContents(guidedRoutes.OrderBy(r => r.FileName).ToList());

                    _adapter.NotifyDataSetChanged();

                    _guidedRouteList.InvalidateViews();
                    _guidedRouteList.RefreshDrawableState();
                });
            }
        }
    }
}
