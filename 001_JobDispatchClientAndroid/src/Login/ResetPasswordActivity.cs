using System;
using System.Reflection;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Java.Interop;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Xamarin.ActionbarSherlockBinding.App;

namespace JobDispatch.Client.Android.Login
{
    /// <summary>
    /// Asks the server's web site to reset the password of an e-mail address and shows the answer.
    /// It opens over the login screen, which stays, and needs no logged-in user.
    /// </summary>
    [Activity(Name = "drametec.activity.resetpasswordactivity")]
    public class ResetPasswordActivity : SherlockActivity
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private IAccountService _accountService;
        private EditText _emailEditText;
        private Button _resetPasswordButton;

        protected override void OnCreate(Bundle bundle)
        {
            Title = Resources.GetString(Resource.String.ResetPasswordLayout_Title);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ResetPasswordLayout);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _accountService = App.Container.Resolve<IAccountService>();

            _emailEditText = FindViewById<EditText>(Resource.Id.ResetPasswordLayout_EmailEditText);
            _resetPasswordButton = FindViewById<Button>(Resource.Id.ResetPasswordLayout_ResetPasswordButton);
            // The login screen passes the address typed there, or the last login name.
            _emailEditText.Text = Intent.GetStringExtra("UserEmail");
        }

        [Export]
        public void OnResetPassword(View button)
        {
            var email = _emailEditText.Text.Trim();
            // The same test the login screen applies to an e-mail address.
            if (!email.Contains("@") || !email.Contains("."))
            {
                ShowAnswer(Resources.GetString(Resource.String.ResetPasswordLayout_IE_MailNotValid), false);
                return;
            }

            _resetPasswordButton.Enabled = false;

            // ResetPassword throws on a network or server error; its message is shown instead.
            Task.Run(() => _accountService.ResetPassword(email))
                .ContinueWith(task => RunOnUiThread(() =>
                    {
                        _resetPasswordButton.Enabled = true;

                        if (task.Exception == null)
                        {
                            ShowAnswer(Resources.GetString(Resource.String.ResetPasswordLayout_Result), true);
                        }
                        else
                        {
                            Log.Error("Password reset failed.", task.Exception.InnerException);
                            ShowAnswer(task.Exception.InnerException.Message, false);
                        }
                    }));
        }

        /// <summary>
        /// After a successful request the screen closes with the dialog's OK.
        /// </summary>
        private void ShowAnswer(string message, bool done)
        {
            new AlertDialog.Builder(this)
                .SetMessage(message)
                .SetPositiveButton(Resource.String.L_OK, (sender, args) =>
                    {
                        if (done)
                        {
                            Finish();
                        }
                    })
                .Show();
        }

        public override bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }
    }
}
