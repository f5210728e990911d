/*
 * Builds a form for creating a job, prefilled with the current time and, when an "Address" JSON
 * extra arrives, with that address. The user can also pick a template from a spinner. Templates
 * are loaded from the template service on create; once the activity is bound and connected they
 * are requested from the server. A one-second timer redraws the spinner on the UI thread after the
 * base class reports changed templates. On submit, either a job and a child task are stored
 * locally and a create call is made, or a template-based job is sent as a message. The two picker
 * fragments return the user's choice through the delegates this activity declares.
 */
namespace JobDispatch.Client.Android.Base
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Timers;

    using global::Android.App;
    using global::Android.Content;
    using global::Android.Content.PM;
    using global::Android.OS;
    using global::Android.Support.V4.App;
    using global::Android.Views;
    using global::Android.Widget;

    using JobDispatch.Client.Android.Infrastructure.CustomDialogs;
    using JobDispatch.Client.Core;
    using JobDispatch.Client.Core.Business.Model;
    using JobDispatch.Client.Core.Data;
    using JobDispatch.Client.Core.Services;
    using JobDispatch.Client.Core.Utils;

    using Microsoft.Practices.Unity;

    using Java.Interop;
    using global::Android.Runtime;
    using JobDispatch.Client.Core.Business;
    using Newtonsoft.Json;

    #endregion using

    /// <summary>
    /// Name sets the Java class name Android registers for this activity, in place of a generated
    /// one.
    /// </summary>
    [Activity(Name = "fleetwork.activity.createjobactivity")]
    public class CreateJobActivity : JobDispatchActivity, View.IOnClickListener, View.IOnTouchListener, AdapterView.IOnItemSelectedListener
    {
        #region Variables

        private IJobService _jobService;

        private IJobTemplateService _jobTemplateService;

        private EditText _jobNameEditText;

        private EditText _jobAddressEditText;

        private EditText _jobDescriptionEditText;

        private EditText _startDateEditText;

        private EditText _startTimeEditText;

        private EditText _endDateEditText;

        private EditText _endTimeEditText;

        private EditText _contactNameEditText;

        private EditText _contactPhoneEditText;

        private TextView _errorTextView;

        /// <summary>
        /// Start date and time of the job, local and with seconds zeroed. The date and time pickers
        /// each replace only their own half of it.
        /// </summary>
        private DateTime _startDate;

        /// <summary>
        /// End of the job. It stays null until the user picks an end date or time or chooses a
        /// spinner entry, and a null end is stored as a job without an end.
        /// </summary>
        private DateTime? _endDate;

        private Spinner _jobTemplateSpinner;

        /// <summary>
        /// Rebuilt on every spinner refresh that finds templates, and indexed by spinner position
        /// in OnItemSelected.
        /// </summary>
        private TemplateSpinnerAdapter _templateSpinnerAdapter;

        private LinearLayout _jobTemplateSpinnerRow;

        /// <summary>
        /// Progress dialog shown while templates are requested from the server;
        /// OnModifiedJobTemplate dismisses it.
        /// </summary>
        private CustomProgressDialog _dialog;

        /// <summary>
        /// Templates shown in the spinner, with a name-only placeholder inserted at position 0.
        /// </summary>
        private List<Job> _jobTemplates;

        /// <summary>
        /// Template chosen by the user or restored from saved state. CreateJobClick treats it as a
        /// template only when its JobId is positive.
        /// </summary>
        private Job _jobTemplate;

        /// <summary>
        /// Set by a touch on the spinner and consumed by OnItemSelected, so that selections made in
        /// code leave the form as it is.
        /// </summary>
        private bool _spinnerTouched;

        /// <summary>
        /// Fires every 1000 ms on a thread-pool thread and checks whether the template spinner must
        /// be redrawn.
        /// </summary>
        private System.Timers.Timer _listRefresh;

        /// <summary>
        /// Raised by OnModifiedJobTemplate and cleared by the timer handler, which then refreshes
        /// the spinner once.
        /// </summary>
        private bool _needToRefreshTemplates;

        /// <summary>
        /// Raw JSON from the "Address" intent extra; it is deserialized into _address only when it
        /// is not empty.
        /// </summary>
        private string _addressModel;

        /// <summary>
        /// Address passed in from the map. It prefills the address field, and its coordinates
        /// replace the device position when both are present.
        /// </summary>
        private Address _address;

        #endregion Variables

        #region Activity overrides

        protected override void OnCreate(Bundle bundle)
        {
            MenuItemsMask = (uint)MenuItemEnum.Settings;
            // Job and template services come from the Unity container held by App.
            _jobService = App.Container.Resolve<IJobService>();
            _jobTemplateService = App.Container.Resolve<IJobTemplateService>();

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.JobCreateLayout);

            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            this.Title = this.Resources.GetString(Resource.String.create_job_tab_title);

            _jobNameEditText = (EditText)FindViewById(Resource.Id.JobCreate_JobNameEditText);
            _jobDescriptionEditText = (EditText)FindViewById(Resource.Id.JobCreate_DescriptionEditText);
            _jobAddressEditText = (EditText)FindViewById(Resource.Id.JobCreate_AddressEditText);
            _startDateEditText = (EditText)FindViewById(Resource.Id.JobCreate_StartDateEditText);
            _startDateEditText.SetOnClickListener(this);
            _startTimeEditText = (EditText)FindViewById(Resource.Id.JobCreate_StartTimeEditText);
            _startTimeEditText.SetOnClickListener(this);
            _endDateEditText = (EditText)FindViewById(Resource.Id.JobCreate_EndDateEditText);
            _endDateEditText.SetOnClickListener(this);
            _endTimeEditText = (EditText)FindViewById(Resource.Id.JobCreate_EndTimeEditText);
            _endTimeEditText.SetOnClickListener(this);
            _contactNameEditText = (EditText)FindViewById(Resource.Id.JobCreate_ContactNameEditText);
            _contactPhoneEditText = (EditText)FindViewById(Resource.Id.JobCreate_ContactPhoneEditText);
            _errorTextView = (TextView)FindViewById(Resource.Id.ErrorTextView);
            // The error line starts hidden and only CheckFormular shows it.
            _errorTextView.Visibility = ViewStates.Gone;
            _jobTemplateSpinnerRow = (LinearLayout)FindViewById(Resource.Id.JobCreate_SpinnerRow);
            _jobTemplateSpinner = (Spinner)FindViewById(Resource.Id.JobCreate_TemplateSpinner);
            _jobTemplateSpinner.OnItemSelectedListener = this;
            _jobTemplateSpinner.SetOnTouchListener(this);

            // Start fields default to now, e.g. 14:07:52 becomes 14:07:00, and the end fields stay
            // empty.
            DateTime actDate = GetActualDate();
            _startDate = actDate;
            _startDateEditText.Text = actDate.ToShortDateString();
            _startTimeEditText.Text = actDate.ToShortTimeString();

            _addressModel = Intent.GetStringExtra("Address");
            if (!String.IsNullOrEmpty(_addressModel))
            {
                _address = JsonConvert.DeserializeObject<Address>(_addressModel);
            }

            if (_address != null)
            {
                // The name is the fallback. A non-empty Location overwrites it, otherwise a
                // latitude/longitude pair does, as a newline followed by "lat, lon".
                _jobAddressEditText.Text = _address.Name;
                if (!String.IsNullOrEmpty(_address.Location))
                {
                    _jobAddressEditText.Text = _address.Location;
                }
                else if (_address.Longitude != null && _address.Latitude != null)
                {
                    _jobAddressEditText.Text = String.Format("\n{0}, {1}", _address.Latitude.Value, _address.Longitude.Value);
                }
            }

            // On recreation the saved field texts overwrite the defaults and the address set
            // above. Because _spinnerTouched is false here, SetSelection does not refill the
            // fields from a template.
            if (bundle != null)
            {
                // RunOnUiThread runs the refresh at once when already on the UI thread, so the
                // adapter exists before SetSelection is called.
                RefreshTemplateSpinner();
                _jobTemplateSpinner.SetSelection(bundle.GetInt("_jobTemplateSpinner", 0));
                _jobNameEditText.Text = bundle.GetString("_jobNameEditText", string.Empty);
                _jobDescriptionEditText.Text = bundle.GetString("_jobDescriptionEditText", string.Empty);
                _jobAddressEditText.Text = bundle.GetString("_jobAddressEditText", string.Empty);
                _contactNameEditText.Text = bundle.GetString("_contactNameEditText", string.Empty);
                _contactPhoneEditText.Text = bundle.GetString("_contactPhoneEditText", string.Empty);
                _startDateEditText.Text = bundle.GetString("_startDateEditText", string.Empty);
                _startTimeEditText.Text = bundle.GetString("_startTimeEditText", string.Empty);
                _endDateEditText.Text = bundle.GetString("_endDateEditText", string.Empty);
                _endTimeEditText.Text = bundle.GetString("_endTimeEditText", string.Empty);
                // Dates are saved as ticks. A missing start falls back to the default just
                // computed, and -1 marks a missing end, which leaves _endDate null.
                _startDate = new DateTime(bundle.GetLong("_startDate", _startDate.Ticks));
                var endTicks = bundle.GetLong("_endDate", -1);
                if (endTicks != -1) _endDate = new DateTime(endTicks);

                // The saved template id is looked up again in the local database, because the Job
                // object itself is not saved in the bundle.
                var templateId = bundle.GetLong("_jobTemplateId", -1);
                if (templateId != -1)
                {
                    this._jobTemplate = JobDispatchDatabase.GetJobTemplate(templateId);
                }
            }
            
            // This refresh also ends with SetSelection(0), but the selection does not refill the
            // fields, since no touch preceded it.
            RefreshTemplateSpinner();
            _listRefresh = new System.Timers.Timer { Interval = 1000, Enabled = true };
            _listRefresh.Elapsed += OnRefreshTimer;
        }

        /// <summary>
        /// Shows a progress dialog and asks the server for this user's templates only when a
        /// connection exists. Otherwise the spinner keeps the locally loaded templates.
        /// </summary>
        public override void OnActivityBind()
        {
            base.OnActivityBind();
            if (IsConnected())
            {
                _dialog = CustomProgressDialog.Instance(Resources.GetString(Resource.String.create_job_progress_templates));
                _dialog.Show(SupportFragmentManager, "ProgressTemplate");
                CommunicationMessagesService.SendGetTemplates(UserId);
            }
        }

        /// <summary>
        /// Called when templates have changed. It only raises a flag and leaves the spinner refresh
        /// to the timer; the progress dialog, if one was shown, is closed here.
        /// </summary>
        public override void OnModifiedJobTemplate()
        {
            _needToRefreshTemplates = true;
            if (_dialog != null)
            {
                _dialog.Dismiss();
            }
        }

        /// <summary>
        /// Logger for this class, keyed to the type that declares the static initializer.
        /// </summary>
        private static readonly Logger Log = Logger.Create(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Runs on a timer thread. The spinner refresh itself is moved to the UI thread by
        /// RefreshTemplateSpinner.
        /// </summary>
        private void OnRefreshTimer(object sender, ElapsedEventArgs e)
        {
            bool lockWasTaken = false;
            try
            {
                // The overload with a ref flag records whether the lock was really acquired, so
                // the finally block calls Exit only when Enter succeeded.
                Monitor.Enter(TheRefreshLock, ref lockWasTaken);
                if (_needToRefreshTemplates)
                {
                    // The flag is cleared before refreshing, so one notification causes exactly
                    // one refresh.
                    _needToRefreshTemplates = false;
                    RefreshTemplateSpinner();
                }

            }
            finally
            {
                if (lockWasTaken)
                {
                    Monitor.Exit(TheRefreshLock);
                }
            }
        }

        /// <summary>
        /// Saves field texts, both dates as ticks and the spinner position, which OnCreate reads
        /// back with the same keys.
        /// </summary>
        protected override void OnSaveInstanceState(Bundle outState)
        {
            outState.PutString("_jobNameEditText", _jobNameEditText.Text);
            outState.PutString("_jobDescriptionEditText", _jobDescriptionEditText.Text);
            outState.PutString("_jobAddressEditText", _jobAddressEditText.Text);
            outState.PutString("_contactNameEditText", _contactNameEditText.Text);
            outState.PutString("_contactPhoneEditText", _contactPhoneEditText.Text);
            outState.PutString("_startDateEditText", _startDateEditText.Text);
            outState.PutString("_startTimeEditText", _startTimeEditText.Text);
            outState.PutString("_endDateEditText", _endDateEditText.Text);
            outState.PutString("_endTimeEditText", _endTimeEditText.Text);
            outState.PutLong("_startDate", _startDate.Ticks);
            // The end date is written only when set, so its absence reads back as -1 in OnCreate.
            if (_endDate != null) outState.PutLong("_endDate", _endDate.Value.Ticks);

            outState.PutInt("_jobTemplateSpinner", _jobTemplateSpinner.SelectedItemPosition);
            if (_jobTemplate != null)
            {
                // The TemplateId is saved here, while CreateJobClick reads JobId from the same
                // object.
                outState.PutLong("_jobTemplateId", _jobTemplate.TemplateId);
            }

            base.OnSaveInstanceState(outState);
        }

        #endregion Activity overrides

        #region View.IOnClickListener

        /// <summary>
        /// Each date or time field opens a picker whose callback updates the stored DateTime and
        /// the field text. The text update goes through RunOnUiThread.
        /// </summary>
        public void OnClick(View v)
        {
            if (v == _startDateEditText)
            {
                ActualizeDateDelegate dateDelegate = delegate(int year, int month, int day)
                                                         {
                                                             // The picker delivers a zero-based month, so March
                                                             // arrives as 2 and becomes new DateTime(y, 3, d).
                                                             // The time of day already in _startDate is kept.
                                                             var selectedDate = new DateTime(year, month + 1, day);
                                                             _startDate = selectedDate + _startDate.TimeOfDay;
                                                             RunOnUiThread(() => _startDateEditText.Text = selectedDate.ToShortDateString());
                                                         };
                var newDateDialog = new DatePickerFragment(dateDelegate);
                newDateDialog.Show(SupportFragmentManager, "CreateJobLayout_StartDateDialog");
            }
            else if (v == _startTimeEditText)
            {
                ActualizeTimeDelegate timeDelegate = delegate(int hour, int minute)
                                                         {
                                                             // Year-one date used only to format the picked time,
                                                             // e.g. 9 and 5 show as the short time for 09:05.
                                                             var selected = new DateTime(0).Date + new TimeSpan(hour, minute, 0);
                                                             // Keeps the chosen start date and replaces only its
                                                             // time of day.
                                                             _startDate = _startDate.Date + new TimeSpan(hour, minute, 0);
                                                             RunOnUiThread(() => _startTimeEditText.Text = selected.ToShortTimeString());
                                                         };
                var newTimeDialog = new TimePickerFragment(timeDelegate);
                newTimeDialog.Show(SupportFragmentManager, "CreateJobLayout_StartTimeDialog");
            }
            else if (v == _endDateEditText)
            {
                ActualizeDateDelegate dateDelegate = delegate(int year, int month, int day)
                                                         {
                                                             // Picking a date keeps the time of day chosen earlier,
                                                             // or midnight when none was chosen.
                                                             var selectedDate = new DateTime(year, month + 1, day);
                                                             // Example: an earlier end time of 17:30 and a picked
                                                             // 5 May give 5 May 17:30; with no earlier end the
                                                             // result is 5 May 00:00.
                                                             _endDate = selectedDate + (_endDate == null ? TimeSpan.Zero : _endDate.Value.TimeOfDay);
                                                             RunOnUiThread(() => _endDateEditText.Text = selectedDate.ToShortDateString());
                                                         };
                var newDateDialog = new DatePickerFragment(dateDelegate);
                newDateDialog.Show(SupportFragmentManager, "CreateJobLayout_EndDateDialog");
            }
            else if (v == _endTimeEditText)
            {
                ActualizeTimeDelegate timeDelegate = delegate(int hour, int minute)
                                                         {
                                                             var selected = new DateTime(0).Date + new TimeSpan(hour, minute, 0);
                                                             // If a time is chosen before any end date, today's
                                                             // date is used. A later date pick keeps the time.
                                                             if (_endDate != null)
                                                             {
                                                                 _endDate = _endDate.Value.Date + new TimeSpan(hour, minute, 0);
                                                             }
                                                             else
                                                             {
                                                                 DateTime date = GetActualDate();
                                                                 _endDate = new DateTime(date.Year, date.Month, date.Day, hour, minute, 0);
                                                             }
                                                             RunOnUiThread(() => _endTimeEditText.Text = selected.ToShortTimeString());
                                                         };
                var newTimeDialog = new TimePickerFragment(timeDelegate);
                newTimeDialog.Show(SupportFragmentManager, "CreateJobLayout_EndTimeDialog");
            }
        }

        #endregion View.IOnClickListener

        #region Event handlers

        /// <summary>
        /// month is zero-based, as the date picker delivers it; the callbacks add one.
        /// </summary>
        public delegate void ActualizeDateDelegate(int year, int month, int day);
        public delegate void ActualizeTimeDelegate(int hour, int minute);

        #endregion Event handlers

        #region Methods

        /// <summary>
        /// Check formular and show error messages
        /// </summary>
        private bool CheckFormular()
        {
            bool result = true;

            _errorTextView.Text = string.Empty;
            _errorTextView.Visibility = ViewStates.Gone;

            if (string.IsNullOrEmpty(_jobNameEditText.Text))
            {
                _errorTextView.Text = this.Resources.GetString(Resource.String.create_job_message_city_not_filled);
                _errorTextView.Visibility = ViewStates.Visible;
                result = false;
            }

            return result;
        }


        /// <summary>
        /// Creates the job click.
        /// </summary>
        /// <param name="button">The button.</param>
        [Export]
        public void CreateJobClick(View button)
        {
            FlurryService.LogEvent("CreateJobActivity.Button.CreateJobClick");
            
            ActualizePosition();

            if (!CheckFormular())
            {
                return;
            }

            long userId = Configuration.Instance.LastLoginId;
            if (userId != -1L)
            {
                // -1 selects the plain path. A template counts only with a positive JobId, so the
                // spinner placeholder also leads to the plain path.
                long templateId = -1L;
                if (_jobTemplate != null && _jobTemplate.JobId > 0)
                {
                    templateId = _jobTemplate.JobId;
                }

                // Each new record gets a fresh GUID and a new offline id from the job service.
                var jobGuid = Guid.NewGuid().ToString();
                var offlineId = _jobService.GetNewOfflineId();
                // Default coordinates are the last known device position.
                var longitude = LastPosition.Longitude;
                var latitude = LastPosition.Latitude;

                // Coordinates from the map win over the device position, but only when both
                // latitude and longitude are present. They are converted with ToCyradex before they
                // are stored.
                if (_address != null) // Map contains address hint
                {
                    if (_address.Latitude != null && _address.Longitude != null)
                    {
                        longitude = _address.Longitude.Value.ToCyradex();
                        latitude = _address.Latitude.Value.ToCyradex();
                    }
                }
                
                // Plain path: a job record is stored, then a second record with its own offline id
                // and GUID passes the job's offline id in the third argument where the job passes
                // null. The create call is made only when both inserts report Status true. All
                // dates go through ToUniversalTime, which treats these unspecified-kind values as
                // local time.
                if (templateId == -1)
                {
                    // Create the new job
                    if (_jobService.InsertOrUpdateJob(new Job(offlineId, userId, null, 0, _jobNameEditText.Text, _jobDescriptionEditText.Text, _contactNameEditText.Text, _contactPhoneEditText.Text, _jobAddressEditText.Text, latitude, longitude, RawJobState.Created, (int)SubJobState.WaitingForAssignment, _startDate.ToUniversalTime(), _endDate == null ? (DateTime?)null : ((DateTime)_endDate).ToUniversalTime(), DateTime.UtcNow.ToUniversalTime(), false, false, false, false, false, -1L, jobGuid, -1L, null)).Status)
                    {
                        var taskGuid = Guid.NewGuid().ToString();
                        var taskOfflineId = _jobService.GetNewOfflineId();
                        if (_jobService.InsertOrUpdateJob(new Job(taskOfflineId, userId, offlineId, 0, _jobNameEditText.Text, _jobDescriptionEditText.Text, _contactNameEditText.Text, _contactPhoneEditText.Text, _jobAddressEditText.Text, latitude, longitude, RawJobState.Created, (int)SubJobState.WaitingForAssignment, _startDate.ToUniversalTime(), _endDate == null ? (DateTime?)null : ((DateTime)_endDate).ToUniversalTime(), DateTime.UtcNow.ToUniversalTime(), false, false, false, false, false, -1L, taskGuid, -1L, null)).Status)
                        {
                            // Registers the job by its offline id and GUID with the status
                            // JobStatusEnum.Assigned, not the Created state used for the local
                            // records.
                            _jobService.CreateJob(offlineId, _jobNameEditText.Text, _jobAddressEditText.Text, (int)Rms.Models.Enums.JobStatusEnum.Assigned, userId, _startDate.ToUniversalTime(), _endDate == null ? (DateTime?)null : ((DateTime)_endDate).ToUniversalTime(), DateTime.UtcNow.ToUniversalTime(), _jobDescriptionEditText.Text, _contactPhoneEditText.Text, _contactNameEditText.Text, -1L, jobGuid, -1L, null);    
                        }
                    }
                }
                else
                {
                    // Create the new job copy
                    var job = new Job(
                        offlineId,
                        userId,
                        null,
                        0,
                        _jobNameEditText.Text,
                        _jobDescriptionEditText.Text,
                        _contactNameEditText.Text,
                        _contactPhoneEditText.Text,
                        _jobAddressEditText.Text,
                        latitude,
                        longitude,
                        RawJobState.Created,
                        (int)SubJobState.WaitingForAssignment,
                        _startDate.ToUniversalTime(),
                        _endDate == null ? (DateTime?)null : ((DateTime)_endDate).ToUniversalTime(),
                        DateTime.UtcNow.ToUniversalTime(),
                        false,
                        false,
                        false,
                        false,
                        false,
                        templateId,
                        jobGuid,
                        -1L,
                        null);
                    // Template path: nothing is stored locally here. The job carries the template
                    // id and is sent as a create message for the user.
                    CommunicationMessagesService.SendCreateJob(job, userId);
                }
                
                // The toast appears whenever a user id was found, whichever path ran and whatever
                // the inserts returned.
                Toast.MakeText(this, Resources.GetString(Resource.String.create_job_message_job_created), ToastLength.Short).Show();
            }

            this.Finish();
        }

        /// <summary>
        /// Current local time from the Java calendar. Calendar months are zero-based, hence the +1,
        /// and seconds are dropped, e.g. 09:41:37 gives 09:41:00.
        /// </summary>
        private DateTime GetActualDate()
        {
            var cal = Java.Util.Calendar.Instance;
            int year = cal.Get(Java.Util.CalendarField.Year);
            int month = cal.Get(Java.Util.CalendarField.Month) + 1;
            int day = cal.Get(Java.Util.CalendarField.Date);
            int hour = cal.Get(Java.Util.CalendarField.HourOfDay);
            int min = cal.Get(Java.Util.CalendarField.Minute);
            return new DateTime(year, month, day, hour, min, 00);
        }

        /// <summary>
        /// Always runs on the UI thread, because the timer calls it from a pool thread. The row is
        /// hidden first and shown again only when the service returns at least one template.
        /// </summary>
        private void RefreshTemplateSpinner()
        {
            RunOnUiThread(() =>
            {
                _jobTemplateSpinnerRow.Visibility = ViewStates.Gone;
                _jobTemplates = _jobTemplateService.GetAllTemplates(UserId).ToList();
                if (_jobTemplates.Count > 0)
                {
                    _jobTemplateSpinnerRow.Visibility = ViewStates.Visible;
                    // The placeholder built with only a name sits at position 0, which shifts
                    // every real template one position down.
                    _jobTemplates.Insert(0, new Job { Name = Resources.GetString(Resource.String.create_job_dropdown_zero_description) });
                    _templateSpinnerAdapter = new TemplateSpinnerAdapter(this, _jobTemplates);
                    _jobTemplateSpinner.Adapter = _templateSpinnerAdapter;
                    // Selecting in code still raises OnItemSelected, but without a preceding touch
                    // it changes nothing.
                    _jobTemplateSpinner.SetSelection(0);
                }
            });


        }

        /// <summary>
        /// Records that the user touched the spinner. The activity's own touch result is returned,
        /// which decides whether the spinner still handles the event.
        /// </summary>
        public bool OnTouch(View v, MotionEvent e)
        {
            _spinnerTouched = true;
            return OnTouchEvent(e);
        }

        /// <summary>
        /// Refills the form only after a touch, and clears the flag so later selections made in
        /// code are ignored.
        /// </summary>
        public void OnItemSelected(AdapterView parent, View view, int position, long id)
        {
            if (_spinnerTouched)
            {
                _spinnerTouched = false;
                _jobTemplate = _templateSpinnerAdapter[position];
                if (_jobTemplate != null && _jobTemplate.JobId > 0)
                {
                    _jobNameEditText.Text = _jobTemplate.Name;
                    _jobDescriptionEditText.Text = _jobTemplate.Details;
                    _jobAddressEditText.Text = _jobTemplate.DestinationText;
                    _contactNameEditText.Text = _jobTemplate.ContactName;
                    _contactPhoneEditText.Text = _jobTemplate.ContactPhone;
                    // The text fields and _startDate and _endDate are all set from the template
                    // here.
                    DateTime actDate = GetActualDate();
                    // Missing template dates fall back to now, so after any template pick _endDate
                    // is no longer null. For example, a template without DepartureDate ends at the
                    // current minute.
                    _startDate = _jobTemplate.ArrivalDate ?? actDate;
                    _endDate = _jobTemplate.DepartureDate ?? actDate;
                    if (_jobTemplate.ArrivalDate != null)
                    {
                        DateTime dt = (DateTime)_jobTemplate.ArrivalDate;
                        _startDateEditText.Text = dt.ToShortDateString();
                        _startTimeEditText.Text = dt.ToShortTimeString();
                    }
                    else
                    {
                        _startDateEditText.Text = actDate.ToShortDateString();
                        _startTimeEditText.Text = actDate.ToShortTimeString();
                    }

                    if (_jobTemplate.DepartureDate != null)
                    {
                        DateTime dt = (DateTime)_jobTemplate.DepartureDate;
                        _endDateEditText.Text = dt.ToShortDateString();
                        _endTimeEditText.Text = dt.ToShortTimeString();
                    }
                    else
                    {
                        _endDateEditText.Text = actDate.ToShortDateString();
                        _endTimeEditText.Text = actDate.ToShortTimeString();
                    }
                }
                else
                {
                    // An entry without a positive JobId, such as the placeholder, clears every
                    // text field and sets both start and end to now.
                    _jobNameEditText.Text = string.Empty;
                    _jobDescriptionEditText.Text = string.Empty;
                    _jobAddressEditText.Text = string.Empty;
                    _contactNameEditText.Text = string.Empty;
                    _contactPhoneEditText.Text = string.Empty;
                    DateTime actDate = GetActualDate();
                    _startDate = actDate;
                    _endDate = actDate;
                    _startDateEditText.Text = actDate.ToShortDateString();
                    _startTimeEditText.Text = actDate.ToShortTimeString();
                    _endDateEditText.Text = actDate.ToShortDateString();
                    _endTimeEditText.Text = actDate.ToShortTimeString();
                }
            }
        }

        /// <summary>
        /// Drops a pending touch so that a later selection made in code does not refill the form.
        /// </summary>
        public void OnNothingSelected(AdapterView parent)
        {
            _spinnerTouched = false;
        }

        #endregion Methods
    }

    /// <summary>
    /// Time picker that passes the chosen hour and minute to the delegate given in the constructor.
    /// It opens at the current time in 24-hour mode, and Cancelable false keeps back or outside
    /// taps from closing it.
    /// </summary>
    public class TimePickerFragment : global::Android.Support.V4.App.DialogFragment, TimePickerDialog.IOnTimeSetListener
    {
        private readonly CreateJobActivity.ActualizeTimeDelegate _actualizeTimeDelegate;

        public TimePickerFragment(CreateJobActivity.ActualizeTimeDelegate actualizeTimeDelegate)
        {
            _actualizeTimeDelegate = actualizeTimeDelegate;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var cal = Java.Util.Calendar.Instance;
            int hour = cal.Get(Java.Util.CalendarField.HourOfDay);
            int minute = cal.Get(Java.Util.CalendarField.Minute);
            Cancelable = false;
            return new TimePickerDialog(Activity, this, hour, minute, true);
        }

        public void OnTimeSet(TimePicker view, int hourOfDay, int minute)
        {
            _actualizeTimeDelegate(hourOfDay, minute);
        }
    }

    /// <summary>
    /// Date picker that opens at today's date and passes year, zero-based month and day to the
    /// delegate. Cancelable false means the user must confirm a date.
    /// </summary>
    public class DatePickerFragment : global::Android.Support.V4.App.DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        private readonly CreateJobActivity.ActualizeDateDelegate _actualizeDateDelegate;

        public DatePickerFragment(CreateJobActivity.ActualizeDateDelegate actualizeDateDelegate)
        {
            _actualizeDateDelegate = actualizeDateDelegate;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var cal = Java.Util.Calendar.Instance;
            int year = cal.Get(Java.Util.CalendarField.Year);
            // The Java calendar month is zero-based, as DatePickerDialog expects, so it is passed
            // on unchanged.
            int month = cal.Get(Java.Util.CalendarField.Month);
            int day = cal.Get(Java.Util.CalendarField.Date);
            Cancelable = false;
            return new DatePickerDialog(Activity, this, year, month, day);
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            _actualizeDateDelegate(year, monthOfYear, dayOfMonth);
        }
    }
}
