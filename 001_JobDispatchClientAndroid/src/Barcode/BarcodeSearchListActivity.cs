/*
 * Shows the tasks found for a barcode and lets the user open one of them in task detail,
 * optionally asking task detail to mark the barcode as scanned. OnCreate resolves the scanner and
 * barcode services and builds the list, its non-selectable header and a reusable choice dialog. It
 * then does one of three things: restores from the saved bundle, starts a scan when no barcode was
 * passed and the launch did not come from the scanner, or searches for the passed barcode. Every
 * scan starts a fresh instance of this activity with the result in the intent and finishes the
 * current one. Tapping a task row stores its task id and shows the dialog, whose items call
 * OnAssignToTask.
 */
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;

namespace JobDispatch.Client.Android.Barcode
{
    [Activity(Name = "fleetwork.activity.barcodesearchactivity")]
    public class BarcodeSearchListActivity : JobDispatchActivity
    {
        private IBarcodeService _barcodeService;
        private IBarcodeScannerService _barcodeScannerService;
        private ListView _searchListView;
        private View _headerView;
        private TextView _searchBarcodeListEmpty;

        private Dialog _assignSelectorDialog;
        private TextView _assignSelectorDialogItemAnother;
        private View _assignSelectorDialogSeparator;
        /// <summary>
        /// Barcode being searched. It comes from the intent or the bundle, and UpdateSearch sets it
        /// only for non-empty values; OnAssignToTask refuses to run while it is empty.
        /// </summary>
        private string _barcodeValue;
        /// <summary>
        /// True when OnScan launched this instance, so an empty scan result shows the empty list
        /// instead of starting another scan straight away.
        /// </summary>
        private bool _fromScanner;
        /// <summary>
        /// Task picked in the list; it starts at 0 and is restored with -1 as default, and
        /// OnAssignToTask ignores both.
        /// </summary>
        private long _taskId;

        protected override void OnCreate(Bundle bundle)
        {
            MenuItemsMask = ToolbarMenuFlags.EditJob | ToolbarMenuFlags.AddMessage;
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.BarcodeSearchList);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            Title = Resources.GetString(Resource.String.BarcodeSearchTitle);
            // The scanner gets this activity as its context and empty top and bottom texts; OnScan
            // sets TopText before each scan.
            _barcodeScannerService = App.Container.Resolve<IBarcodeScannerService>(
                new ParameterOverrides
                {
                    { "context", this },
                    { "topText", string.Empty },
                    { "bottomText", string.Empty }
                });


            _barcodeService = App.Container.Resolve<IBarcodeService>();

            _headerView = LayoutInflater.Inflate(Resource.Layout.BarcodeSearchListHeader, null);
            _searchBarcodeListEmpty = FindViewById<TextView>(Resource.Id.BarcodeSearchListEmpty);
            _searchBarcodeListEmpty.Text = Resources.GetString(Resource.String.SearchBarcodeListEmpty);
            _searchListView = FindViewById<ListView>(Resource.Id.BarcodeSearchListView);
            _searchListView.ItemClick += OnListItemClick;
            // isSelectable is false, so the header takes no clicks but still occupies list
            // position 0. Because a header exists, ListView wraps the adapter in a
            // HeaderViewListAdapter, which OnListItemClick unwraps.
            _searchListView.AddHeaderView(_headerView, null, false);
            _searchListView.SetHeaderDividersEnabled(false);

            // Built once per activity instance without a title and reused for every row tap;
            // OnListItemClick and the restore path set its optional item's visibility each time.
            _assignSelectorDialog = new Dialog(this);
            _assignSelectorDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
            _assignSelectorDialog.SetContentView(Resource.Layout.BarcodeSearchAssignSelectorDialog);
            _assignSelectorDialogItemAnother = _assignSelectorDialog.FindViewById<TextView>(Resource.Id.BarcodeSearchAssignToTaskItemAnother);
            _assignSelectorDialogSeparator = _assignSelectorDialog.FindViewById<View>(Resource.Id.BarcodeSearchAssignToTaskSeparator);
            _barcodeValue = Intent.GetStringExtra("BarcodeValue");
            _fromScanner = Intent.GetBooleanExtra("FromScanner", false);

            var assignToTaskItemText = _assignSelectorDialog.FindViewById<TextView>(Resource.Id.BarcodeSearchAssignToTaskItemText);
            // The plain item opens the task with MarkBarcodeAsScanned false. Dismiss here also
            // closes the dialog when OnAssignToTask does nothing because no task or barcode is
            // set.
            assignToTaskItemText.Click += (sender, e) =>
                {
                    OnAssignToTask();
                    _assignSelectorDialog.Dismiss();
                };

            // The "another" item passes true, which reaches task detail as MarkBarcodeAsScanned.
            _assignSelectorDialogItemAnother.Click += (sender, e) =>
                {
                    OnAssignToTask(true);
                    _assignSelectorDialog.Dismiss();
                };

            if (bundle != null)
            {
                // A barcode in the intent wins over the saved one, so a recreated activity keeps
                // its launch value and uses the bundle only when the intent had none.
                var barcodeValue = string.IsNullOrEmpty(_barcodeValue) ? bundle.GetString("BarcodeValue") : _barcodeValue;
                UpdateSearch(barcodeValue);

                if (bundle.GetBoolean("AssignSelectorDialog"))
                {
                    // A missing key yields -1, which OnAssignToTask treats as no task selected.
                    _taskId = bundle.GetLong("TaskId", -1);

                    _assignSelectorDialog.Show();

                    var isAnother = bundle.GetBoolean("AssignSelectorDialogItemAnother", false);
                    // Visibility is restored from the saved flags rather than recomputed, because
                    // the search result that decided it is not kept.
                    _assignSelectorDialogItemAnother.Visibility = isAnother ? ViewStates.Visible : ViewStates.Gone;

                    var isSeparate = bundle.GetBoolean("AssignSelectorDialogSeparator", false);
                    _assignSelectorDialogSeparator.Visibility = isSeparate ? ViewStates.Visible : ViewStates.Gone;
                }
                // Returning here keeps a recreated activity from starting a new scan.
                return;
            }

            // Example: an empty scan relaunches with FromScanner true and an empty barcode, so
            // this test fails and UpdateSearch shows the generic empty message rather than looping
            // into another scan.
            if (string.IsNullOrEmpty(_barcodeValue) && !_fromScanner)
            {
                OnScan();
                return;
            }

            UpdateSearch(_barcodeValue);
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // The barcode is always saved; dialog keys are written only while it shows, so on
            // restore a missing AssignSelectorDialog reads as false.
            outState.PutString("BarcodeValue", _barcodeValue);

            if (_assignSelectorDialog.IsShowing)
            {
                outState.PutBoolean("AssignSelectorDialog", true);
                outState.PutBoolean("AssignSelectorDialogItemAnother", _assignSelectorDialogItemAnother.Visibility == ViewStates.Visible);
                outState.PutBoolean("AssignSelectorDialogSeparator", _assignSelectorDialogSeparator.Visibility == ViewStates.Visible);
                outState.PutLong("TaskId", _taskId);
            }

            base.OnSaveInstanceState(outState);
        }

        private void OnAssignToTask(bool another = false)
        {
            // Opens the task only when a real task id (above 0) and a barcode are both known;
            // otherwise the call does nothing.
            if (_taskId > 0 && !string.IsNullOrEmpty(_barcodeValue))
            {
                var intent = new Intent(this, typeof(TaskDetail.TaskDetailActivity));
                intent.PutExtra("FromBarcodeSearchActivity", true);
                intent.PutExtra("TaskId", _taskId);
                intent.PutExtra("BarcodeValueFromSearch", _barcodeValue);
                intent.PutExtra("MarkBarcodeAsScanned", another);
                StartActivity(intent);

                _assignSelectorDialog.Dismiss();
                // Finishing removes this search screen, so it is not left below task detail.
                Finish();
            }
        }

        protected void OnListItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            FlurryService.LogEvent("BarcodeSearchActivity.ListItem.OnListItemClick");

            var listView = sender as ListView;
            if (listView != null)
            {
                var headerViewAdapter = listView.Adapter as HeaderViewListAdapter;
                if (headerViewAdapter != null)
                {
                    var barcodeAdapter = headerViewAdapter.WrappedAdapter as BarcodeSearchListAdapter;
                    if (barcodeAdapter != null)
                    {
                        // Position 0 is the header, so the list position is shifted by one:
                        // position 1 maps to adapter index 0.
                        var barcodeSearchResult = barcodeAdapter[e.Position - 1];
                        // Section rows are job headings and do not open the dialog.
                        if (barcodeSearchResult != null && !barcodeSearchResult.IsSection)
                        {
                            // dialog for bar code task scan another
                            _taskId = barcodeSearchResult.TaskId;
                            // Both are reset on each tap because the dialog is reused. They become
                            // visible only when the job is Assigned or InProgress, the task status
                            // is not Done and the result has CollectBarCodes false.
                            _assignSelectorDialogItemAnother.Visibility = ViewStates.Gone;
                            _assignSelectorDialogSeparator.Visibility = ViewStates.Gone;

                            if (barcodeSearchResult.JobStatusId == (int)JobStatusEnum.Assigned || barcodeSearchResult.JobStatusId == (int)JobStatusEnum.InProgress)
                            {
                                if (barcodeSearchResult.TaskStatusId != (int)JobStatusEnum.Done && !barcodeSearchResult.CollectBarCodes)
                                {
                                    _assignSelectorDialogItemAnother.Visibility = ViewStates.Visible;
                                    _assignSelectorDialogSeparator.Visibility = ViewStates.Visible;
                                }
                            }
                            _assignSelectorDialog.Show();
                        }
                    }
                }
            }
        }

        protected override void MenuScanBarcode()
        {
            FlurryService.LogEvent("BarcodeSearchActivity.Menu.MenuScanBarcode");

            OnScan();
        }

        /// <summary>
        /// After the await, the activity restarts itself with the scanned value, or with the
        /// current barcode when the scan returns null or empty, and finishes this instance.
        /// </summary>
        public async void OnScan()
        {
            _barcodeScannerService.TopText = Resources.GetString(Resource.String.BarcodeScannerExpl);
            var barcode = await _barcodeScannerService.Scan();
            var intent = new Intent(this, typeof(BarcodeSearchListActivity));
            intent.PutExtra("BarcodeValue", (string.IsNullOrEmpty(barcode)) ? _barcodeValue : barcode);
            intent.PutExtra("FromScanner", true);
            StartActivity(intent);
            Finish();
        }

        /// <summary>
        /// With a non-empty value, stores it and searches it for the current UserId. Results fill
        /// the header text and a new adapter; no results show the barcode-specific empty message.
        /// An empty value shows the generic empty message and leaves _barcodeValue unchanged.
        /// </summary>
        private void UpdateSearch(string barcodeValue)
        {
            if (!string.IsNullOrEmpty(barcodeValue))
            {
                _barcodeValue = barcodeValue;
                var barcodeSearch = _barcodeService.Search(barcodeValue, UserId);

                if (barcodeSearch.Count > 0)
                {
                    var barcodeValueText = _headerView.FindViewById<TextView>(Resource.Id.BarcodeSearchValue);
                    barcodeValueText.Text = string.Format(Resources.GetString(Resource.String.BarcodeSearchText), barcodeValue);

                    // Cleared so the empty text cannot appear alongside the results.
                    _searchListView.EmptyView = null;
                    _searchListView.Adapter = new BarcodeSearchListAdapter(this, barcodeSearch);
                }
                else
                {
                    _searchBarcodeListEmpty.Text = string.Format(Resources.GetString(Resource.String.SearchBarcodeListEmptyByBarcode), barcodeValue);
                    _searchListView.EmptyView = _searchBarcodeListEmpty;
                    _searchListView.Adapter = null;
                }

                return;
            }

            _searchBarcodeListEmpty.Text = Resources.GetString(Resource.String.SearchBarcodeListEmpty);
            _searchListView.EmptyView = _searchBarcodeListEmpty;
            _searchListView.Adapter = null;
        }
    }

    /// <summary>
    /// Lists barcode search results in the order given, copied into its own list at construction.
    /// Section items are drawn as job headings and all other items as tasks with a status icon.
    /// </summary>
    public class BarcodeSearchListAdapter : BaseAdapter
    {
        private readonly List<BarcodeSearchResult> _items;
        private readonly Activity _activity;

        public BarcodeSearchListAdapter(Activity context, IEnumerable<BarcodeSearchResult> barcodeSearch)
        {
            _activity = context;
            _items = new List<BarcodeSearchResult>(barcodeSearch);
        }

        // properties
        public override int Count
        {
            get
            {
                return _items.Count;
            }
        }

        // methods
        public override Java.Lang.Object GetItem(int position)
        {
            // Returns no Java object; callers read rows through the typed indexer, as
            // OnListItemClick does.
            return null;
        }

        public BarcodeSearchResult this[int position]
        {
            get
            {
                return _items[position];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Inflates a new row on each call without reusing convertView. A section row shows
        /// JobName; a task row shows TaskName with a green icon when TaskStatusId is Done and a red
        /// one otherwise.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var barcodeSearchResult = this[position];

            View view;

            if (barcodeSearchResult.IsSection)
            {
                view = _activity.LayoutInflater.Inflate(Resource.Layout.BarcodeSearchListSection, null);
                var barcodeSearchSectionText = view.FindViewById<TextView>(Resource.Id.BarcodeSearchListSectionText);
                barcodeSearchSectionText.Text = barcodeSearchResult.JobName;
            }
            else
            {
                view = _activity.LayoutInflater.Inflate(Resource.Layout.BarcodeSearchListElement, null);
                var barcodeSearchElementText = view.FindViewById<TextView>(Resource.Id.BarcodeSearchListElementText);
                barcodeSearchElementText.Text = barcodeSearchResult.TaskName;
                var icon = view.FindViewById<ImageView>(Resource.Id.JobDetailsBarcodeStatusIcon);
                icon.SetImageResource((barcodeSearchResult.TaskStatusId == (int)JobStatusEnum.Done) ? Resource.Drawable.BarCodePicturesBtnGreenActive : Resource.Drawable.BarCodePicturesBtnRed);
            }

            return view;
        }
    }
}
