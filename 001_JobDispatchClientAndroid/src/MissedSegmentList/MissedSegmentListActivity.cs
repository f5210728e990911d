/*
 * Lists the .ofg files in the missed segment folder on external storage and shows them by file
 * name. The list is reloaded on every resume and when the refresh button is tapped. Files are only
 * read when a stored login id is positive and the folder exists. Tapping any row closes the
 * screen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;
using Android.Content;

namespace JobDispatch.Client.Android.MissedSegmentList
{
    [Activity(Name = "fleetwork.activity.missedsegmentlistactivity")]
    public class MissedSegmentListActivity : JobDispatchActivity
    {
        private ListView _missedSegmentList;
        private Button _refreshButton;
        private	MissedSegmentListAdapter _adapter;
        private bool _getResult;
        static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Sets which menu items this screen shows: only Settings.
            MenuItemsMask = (uint)MenuItemEnum.Settings;

            SetContentView(Resource.Layout.MissedSegmentList);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);


            _refreshButton = FindViewById<Button>(Resource.Id.refresh_button);
            _refreshButton.Click += (sender, args) =>
            {
                // The click handler already runs on the UI thread, so these calls run at once and
                // the button stays disabled while Refresh works synchronously.
                RunOnUiThread(() => _refreshButton.Enabled = false);
                Refresh();
                RunOnUiThread(() => _refreshButton.Enabled = true);
            };

            var backButton = FindViewById<Button>(Resource.Id.back_button);
            backButton.Click += (sender, args) => Finish();


            _adapter = new MissedSegmentListAdapter(this, new List<MissedSegment>());

            _missedSegmentList = FindViewById<ListView>(Resource.Id.MissedSegmentList);
            _missedSegmentList.ItemClick += OnListItemClick;
            _missedSegmentList.Adapter = _adapter;

            _getResult = Intent.GetBooleanExtra("GetResult", false);
        }

        protected override void OnResume()
        {
            base.OnResume();
            Refresh();
        }

        /// <summary>
        /// Any non-null item closes the activity; no result is set before Finish.
        /// </summary>
        private void OnListItemClick(object sender, AdapterView.ItemClickEventArgs args)
        {
            MissedSegment item = _adapter.GetItem(args.Position);

            if (item != null)
            {
                this.Finish();
            }
        }

        private void Refresh()
        {
            // When external storage isn't mounted, the filesystem root "/" is scanned instead.
            string rootPath = string.Equals(global::Android.OS.Environment.ExternalStorageState, global::Android.OS.Environment.MediaMounted)
                    ? Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, AppSettings.NavigationFolderMissedsegment)
                    : @"/";

            List<FileSystemInfo> missedSegmentFiles = new List<FileSystemInfo>();
            DirectoryInfo dir = new DirectoryInfo(rootPath);
            long lastLoginId = Configuration.Instance.LastLoginId;

            // With no login (an id of zero or less) or a missing folder, the adapter is left
            // unchanged and the old rows stay shown.
            if (lastLoginId > 0 && dir.Exists)
            {
                try
                {
                    // Keeps only visible entries whose extension is exactly ".ofg", which is a
                    // case-sensitive comparison, and sorts them by name.
                    missedSegmentFiles.AddRange(from item in dir.GetFileSystemInfos()
                        where item.IsVisible() && item.Extension == ".ofg"
                        orderby item.Name
                        select item);
                }
                catch (Exception e)
                {
                    // On an access failure the method returns after logging, so the list keeps its
                    // previous contents.
                    Log.ErrorFormat($"FileListFragment - Couldn't access the directory {dir.Name}; {e}");
                    return;
                }

                var missedSegmentList = new List<MissedSegment>(from missedSegmentFile in missedSegmentFiles
                    select new MissedSegment
                    {
                        FilePath = missedSegmentFile.FullName,
                        FileName = Path.GetFileNameWithoutExtension(missedSegmentFile.Name)
                    });

                // An empty result doesn't reach the adapter, so rows from an earlier refresh stay
                // visible even after their files are gone.
                if ((missedSegmentList != null) && (missedSegmentList.Any()))
                {
                    // Sorted again by full path. Within a single folder this gives the same order
                    // as sorting by name.
                    _adapter.AddMissedSegmentContents(missedSegmentList.OrderBy(r => r.FilePath).ToList());
                    _missedSegmentList.RefreshDrawableState();
                }

            }
        }
    }
}
