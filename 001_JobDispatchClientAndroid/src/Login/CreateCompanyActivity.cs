/*
 * Collects the company name, user name, e-mail, password, phone number and time zone, checks them
 * locally, and sends them through the account service on a worker thread. The result comes back on
 * the UI thread. It either shows an error under the form or, on success, stores the e-mail for the
 * login screen and returns there. OnCreate must run first because it fills the view fields and the
 * time zone id list that OnCreateCompany indexes by spinner position. While a request is out, the
 * button is disabled and the progress bar shown, and ShowResult undoes both whatever the outcome.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Interop;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Model;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;

namespace JobDispatch.Client.Android.Login
{
    /// <summary>
    /// Registers a new company with its first user on the server's web site and shows the answer.
    /// After a successful registration the login screen opens with the new e-mail filled in.
    /// </summary>
    [Activity(Name = "drametec.activity.createcompanyactivity")]
    public class CreateCompanyActivity : JobDispatchActivity
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private IAccountService _accountService;
        private EditText _companyNameEditText;
        private EditText _nameEditText;
        private EditText _emailEditText;
        private EditText _passwordEditText;
        private EditText _phoneNumberEditText;
        private Spinner _timeZoneSpinner;
        private TextView _errorText;
        private ProgressBar _progressBar;
        private Button _startFreeButton;
        /// <summary>
        /// Holds the ids in the same order as the spinner's adapter items, so a spinner position
        /// indexes straight into this array.
        /// </summary>
        private string[] _timeZoneIds;

        protected override void OnCreate(Bundle bundle)
        {
            // This screen asks for no menu items, and the mask is set before the base OnCreate
            // runs.
            MenuItemsMask = (uint)MenuItemEnum.None;
            base.OnCreate(bundle);
            Title = Resources.GetString(Resource.String.CreateCompanyLayout_Title);
            SetContentView(Resource.Layout.CreateCompanyLayout);

            _accountService = App.Container.Resolve<IAccountService>();

            _companyNameEditText = FindViewById<EditText>(Resource.Id.CreateCompanyLayout_CompanyNameEditText);
            _nameEditText = FindViewById<EditText>(Resource.Id.CreateCompanyLayout_NameEditText);
            _emailEditText = FindViewById<EditText>(Resource.Id.CreateCompanyLayout_EmailEditText);
            _passwordEditText = FindViewById<EditText>(Resource.Id.CreateCompanyLayout_PasswordEditText);
            _phoneNumberEditText = FindViewById<EditText>(Resource.Id.CreateCompanyLayout_PhoneNumberEditText);
            _timeZoneSpinner = FindViewById<Spinner>(Resource.Id.CreateCompanyLayout_TimeZoneSpinner);
            _errorText = FindViewById<TextView>(Resource.Id.CreateCompanyLayout_ErrorText);
            _progressBar = FindViewById<ProgressBar>(Resource.Id.CreateCompanyLayout_ProgressBar);
            _startFreeButton = FindViewById<Button>(Resource.Id.CreateCompanyLayout_StartFreeButton);

            // The company's time zone is picked from the device's list; the device's own comes first
            // and is the one selected.
            _timeZoneIds = new[] { TimeZoneInfo.Local.Id }.Concat(TimeZoneInfo.GetSystemTimeZones().Select(zone => zone.Id)).Distinct().ToArray();
            // Distinct keeps first occurrences, so the local zone stays at index 0 and is not
            // listed a second time; for example, local X with system zones [A, X] gives [X, A].
            // The adapter shows these raw ids in the platform's plain spinner layouts.
            var timeZoneAdapter = new ArrayAdapter<string>(this, global::Android.Resource.Layout.SimpleSpinnerItem, _timeZoneIds);
            timeZoneAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
            _timeZoneSpinner.Adapter = timeZoneAdapter;
        }

        public override void OnBackPressed()
        {
            // Back goes through BackToLogin instead of the default handling, so it always starts
            // the login screen and closes this one.
            BackToLogin();
        }

        /// <summary>
        /// Export exposes this method to Java under its own name, with the single View parameter a
        /// click handler receives, so renaming it breaks the Java-side link.
        /// </summary>
        [Export]
        public void OnCreateCompany(View button)
        {
            // Logged before validation, so every press is recorded, including ones the checks
            // below reject.
            FlurryService.LogEvent("CreateCompanyActivity.Button.OnCreateCompany");

            var companyName = _companyNameEditText.Text.Trim();
            var name = _nameEditText.Text.Trim();
            var email = _emailEditText.Text.Trim();
            // The password keeps its spaces, while the other fields are trimmed; a name of only
            // spaces therefore counts as empty.
            var password = _passwordEditText.Text;
            var phoneNumber = _phoneNumberEditText.Text.Trim();
            var timeZone = _timeZoneIds[_timeZoneSpinner.SelectedItemPosition];

            // A result of 0 means all fields passed; any other value is a string resource id for
            // the first failing field.
            int inputError = ValidateInput(companyName, name, email, password, phoneNumber);
            if (inputError != 0)
            {
                ShowError(Resources.GetString(inputError));
                return;
            }

            // Disabling the button stops a second registration from starting while this one is
            // still out.
            _errorText.Visibility = ViewStates.Gone;
            _progressBar.Visibility = ViewStates.Visible;
            _startFreeButton.Enabled = false;

            // The web request runs off the UI thread; CreateCompany returns a failure result rather
            // than throwing.
            Task.Run(() => _accountService.CreateCompany(companyName, name, email, password, phoneNumber, timeZone))
                .ContinueWith(task => RunOnUiThread(() => ShowResult(task.Result, email)));
        }

        /// <summary>
        /// Returns the message of the first field that is missing or wrong, or 0 when all are fine.
        /// </summary>
        private static int ValidateInput(string companyName, string name, string email, string password, string phoneNumber)
        {
            // The order of the checks decides which message appears when several fields are wrong;
            // an empty company name plus a bad e-mail shows only the company message.
            if (string.IsNullOrEmpty(companyName))
                return Resource.String.CreateCompanyLayout_IE_CompanyEmpty;
            if (string.IsNullOrEmpty(name))
                return Resource.String.CreateCompanyLayout_IE_NameEmpty;
            if (string.IsNullOrEmpty(email))
                return Resource.String.CreateCompanyLayout_IE_MailEmpty;
            // The same test the login screen applies to an e-mail address.
            if (!email.Contains("@") || !email.Contains("."))
                return Resource.String.CreateCompanyLayout_IE_MailNotValid;
            // Password and phone number are only tested for emptiness here, with no length or
            // format rule.
            if (string.IsNullOrEmpty(password))
                return Resource.String.CreateCompanyLayout_IE_PasswordEmpty;
            if (string.IsNullOrEmpty(phoneNumber))
                return Resource.String.CreateCompanyLayout_IE_PhoneEmpty;
            return 0;
        }

        private void ShowResult(RegistrationResult result, string email)
        {
            // Both the progress bar and the button are restored for every status, success
            // included, before any dialog or error appears.
            _progressBar.Visibility = ViewStates.Gone;
            _startFreeButton.Enabled = true;

            if (result.Status == RegistrationResultEnum.Ok)
            {
                Log.InfoFormat("Company registered for '{0}'.", email);
                // Stored before the dialog so the value is already in place when OK leads to the
                // login screen.
                Configuration.Instance.LoginAfterRegistration = email;

                // The dialog is not cancelable, so OK is the only way out, and it always returns
                // to login.
                new AlertDialog.Builder(this)
                    .SetMessage(Resource.String.CreateCompanyLayout_Result_OK)
                    .SetCancelable(false)
                    .SetPositiveButton(Resource.String.L_OK, (sender, args) => BackToLogin())
                    .Show();
            }
            else if (result.Status == RegistrationResultEnum.AlreadyRegistered)
            {
                // Already-registered shows a fixed local message instead of the text carried in
                // result.Error.
                ShowError(Resources.GetString(Resource.String.CreateCompanyLayout_Result_AlreadyRegistered));
            }
            else
            {
                Log.WarnFormat("Registration refused: {0} {1}", result.Status, result.Error);
                // Every other status shows the error text from the result unchanged.
                ShowError(result.Error);
            }
        }

        private void ShowError(string message)
        {
            _errorText.Text = message;
            _errorText.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// The login screen finished when it opened this one, so it is started again.
        /// </summary>
        private void BackToLogin()
        {
            // The login screen is started before this one finishes, so this screen leaves the back
            // stack.
            StartActivity(typeof(LoginUserActivity));
            Finish();
        }
    }
}
