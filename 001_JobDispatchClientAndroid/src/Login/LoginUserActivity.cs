/*
 * Runs the login screen, which checks a user first against locally stored users and, failing that,
 * by starting the app service when a network is available. DoLoginClick saves the entered
 * credentials into the shared Configuration. On a local password match it starts the service and
 * JobListActivity at once. Otherwise AuthenticateOnlineIfConnected sets _connectingInProgress and
 * the outcome arrives later through OnConnected or OnUserUnauthorized. That flag and the progress
 * dialog are shared by these callbacks and decide whether the login button is enabled, while the
 * password field's right-hand icon toggles masking on touch.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.Text;
using Android.Text.Method;
using Java.Interop;
using JobDispatch.Client.Android.Infrastructure.Services;
using Microsoft.Practices.Unity;
using JobDispatch.Client.Android.About;
using JobDispatch.Client.Android.AppService;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Core;
using JobDispatch.Client.Android.JobList;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Android.Login
{
	[Activity (Name="drametec.activity.loginuseractivity")]			
	public class LoginUserActivity : JobDispatchActivity , View.IOnTouchListener , TextView.IOnEditorActionListener
	{
		private static readonly Logger Log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);
		private IAndroidDeviceInfoService _androidDeviceInfoService;
		/// <summary>
		/// True only between starting an online attempt and OnConnected, OnUserUnauthorized or
		/// cancelling the dialog; while true UpdateLoginButton keeps the button disabled.
		/// </summary>
		private bool _connectingInProgress = false;
		private AutoCompleteTextView _emailEditText;
		private EditText _pwdEditText;
		private Button _loginButton;
		private CheckBox _rememberMeCheckBox =null;
		private ProgressDialog _progressDialog = null;
		/// <summary>
		/// Static, so shared by every instance; OnConnected holds it while it checks and clears
		/// _connectingInProgress and starts the job list.
		/// </summary>
		private static readonly object JobListStartingActivityLock = new object();
		/// <summary>
		/// Icon for the password field's right side: b1 while masked, b2 while shown; OnTextChange
		/// reuses it when it redraws the icon.
		/// </summary>
		private int _passwordDrawable = Resource.Drawable.b1;
		private bool _showPassword = false;
		/// <summary>
		/// Set once a prefilled remembered password has been emptied, after which the icon follows
		/// the normal rule; it never resets to false after OnCreate.
		/// </summary>
		private bool _isPasswordDeleted = false;
		private string _lastLoginPwd = String.Empty;
		private PasswordTransformationMethod _passwordTransformation;

		protected override void OnCreate(Bundle bundle)
		{
			MenuItemsMask = (uint)MenuItemEnum.None;
			base.OnCreate(bundle);
			Title = AppSettings.ApplicationName;
			SetContentView(Resource.Layout.LoginUserLayout);
			// The override passes this activity as the service's "context" constructor argument.
			_androidDeviceInfoService =
				App.Container.Resolve<IAndroidDeviceInfoService>
					(new ParameterOverrides {{"context", this}});
			_emailEditText = FindViewById<AutoCompleteTextView>(Resource.Id.EmailEditText);
			_pwdEditText = FindViewById<EditText>(Resource.Id.PwdEditText);
			_loginButton = FindViewById<Button>(Resource.Id.LoginButton);
			_rememberMeCheckBox = FindViewById<CheckBox>(Resource.Id.RememberMeCheck);
			_pwdEditText.SetOnTouchListener(this);
			_pwdEditText.SetOnEditorActionListener(this);
			_pwdEditText.Typeface=Typeface.Default;
			_emailEditText.AfterTextChanged += OnTextChange;
			_pwdEditText.AfterTextChanged += OnTextChange;
			_rememberMeCheckBox.Checked = true;
			if (JobDispatch.Client.Core.Configuration.Instance.LastLoginRemember)
			{
				_emailEditText.Text = JobDispatch.Client.Core.Configuration.Instance.LastLoginName;
				_lastLoginPwd = JobDispatch.Client.Core.Configuration.Instance.LastLoginPwd;
				_pwdEditText.Text = _lastLoginPwd;
				_isPasswordDeleted = false;
				// A prefilled remembered password gets no reveal icon, so it cannot be unmasked.
				_pwdEditText.SetCompoundDrawablesWithIntrinsicBounds(0,0,0,0);
			}
			var dbEmails = ClientUserService.GetUsersEmail();
			var itemsAdapter = new ArrayAdapter(this, global::Android.Resource.Layout.SimpleListItem1, dbEmails);
			_emailEditText.Adapter = itemsAdapter;
			_emailEditText.DismissDropDown();
			// Choosing a suggested email clears any password and moves focus to it.
			_emailEditText.ItemClick +=
				(sender, args) => {
					_pwdEditText.Text = string.Empty;
					_pwdEditText.RequestFocus();
				};
			UpdateLoginButton();
			_progressDialog = new ProgressDialog(this)
								{                            	
                                    Indeterminate=true,                                   
								};
			_progressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
			_progressDialog.SetMessage(Resources.GetString(Resource.String.st_dialog_message));
			_progressDialog.SetCancelable(true);
			// Cancelling abandons the pending online login, so a later OnConnected will not
			// navigate, and the button is re-validated.
			_progressDialog.CancelEvent += (sender, args) => {
			                               	_connectingInProgress = false;
											DismissDialog();
			                               	UpdateLoginButton();
			                               };
		}

		protected override void OnResume()
		{
			// Non-empty LoginAfterRegistration prefills the email on every resume until
			// DoLoginClick sets it to empty.
			if (!String.IsNullOrEmpty(JobDispatch.Client.Core.Configuration.Instance.LoginAfterRegistration))
			{
				_emailEditText.Text = JobDispatch.Client.Core.Configuration.Instance.LoginAfterRegistration;
				_pwdEditText.Text = String.Empty;
			}
			_emailEditText.DismissDropDown();
			base.OnResume();
		}

		protected override void OnDestroy()
		{
			DismissDialog();

			base.OnDestroy();
		}

		/// <summary>
		/// Back stops the app service and closes the screen instead of the default navigation.
		/// </summary>
		public override void OnBackPressed()
		{
			StopService();
			Finish();
		}

		/// <summary>
		/// On release, a touch counts as hitting the icon when e.RawX is at least Right minus the
		/// icon width, e.g. Right 600 and width 48 gives RawX ≥ 552. Returning false lets the
		/// EditText still handle the touch itself.
		/// </summary>
		public bool OnTouch (global::Android.Views.View v, global::Android.Views.MotionEvent e)
		{
			if (e.Action == MotionEventActions.Up)
			{
				var drawables= _pwdEditText.GetCompoundDrawables();
				// Index 2 of the compound drawables (left, top, right, bottom) is the right one.
				var drawableRight=drawables[2];
				if ((drawableRight != null) &&
				    (e.RawX >= (_pwdEditText.Right - drawableRight.Bounds.Width())))
				{
					FlurryService.LogEvent("LoginUserActivity.TextView.PwdOnTouch");
					if (_showPassword)
					{
						_passwordDrawable=Resource.Drawable.b1;
						_passwordTransformation = new PasswordTransformationMethod();
						_showPassword=false;
					}
					else
					{
						_passwordDrawable=Resource.Drawable.b2;
						// A null transformation shows the password as plain text.
						_passwordTransformation = null;
						_showPassword = true;
					}
					_pwdEditText.SetCompoundDrawablesWithIntrinsicBounds(0,0,_passwordDrawable,0);
					_pwdEditText.TransformationMethod = _passwordTransformation;
				}
			}
			return false;

		}

		/// <summary>
		/// For the password field the icon shows only when there is text. After a remembered
		/// password was loaded it stays hidden until the field is once emptied. Example: "abc"
		/// loaded gives no icon, deleting to "" sets _isPasswordDeleted, and typing "x" shows
		/// _passwordDrawable.
		/// </summary>
		public void OnTextChange(object sender, EventArgs e)
		{
			var editText = sender as EditText;
			if (editText != null && editText.Id==Resource.Id.PwdEditText)
			{
				var drawable = _pwdEditText.Text.Length > 0 ? _passwordDrawable : 0;
				if (!String.IsNullOrEmpty(_lastLoginPwd))
				{
					if (_pwdEditText.Text.Length>0 && !_isPasswordDeleted)
					{
						drawable=0;
					}
					else
					{ 
						_isPasswordDeleted = true;
					}
				}
				
				_pwdEditText.SetCompoundDrawablesWithIntrinsicBounds(0,0,drawable,0);
			}
			UpdateLoginButton();
		}

		/// <summary>
		/// Export exposes the method to the Java side under its own name.
		/// </summary>
		[Export]
		public void DoLoginClick(View button)
		{
			FlurryService.LogEvent("LoginUserActivity.Button.DoLoginClick");
			var networkInfo = ConnectivityManager.ActiveNetworkInfo;
			// The spinner appears whenever a network is connected, even if the local check then
			// succeeds.
			if (networkInfo != null && networkInfo.IsConnected && !_progressDialog.IsShowing)
			{
				RunOnUiThread(() => { _progressDialog.Show(); });
			}
			

			// Credentials are stored before authenticating, whatever the outcome.
			Core.Configuration.Instance.LastLoginName = _emailEditText.Text;
			Core.Configuration.Instance.LastLoginPwd = _pwdEditText.Text;
			Core.Configuration.Instance.LastLoginRemember = _rememberMeCheckBox.Checked;
			Core.Configuration.Instance.LoginAfterRegistration = String.Empty;

			var deviceId = String.Empty;
			// If the device id cannot be read, an empty id is stored and login continues.
			try
			{
				deviceId = _androidDeviceInfoService.GetDeviceSpecialId();
			}
			catch (Exception e)
			{
				Log.ErrorFormat("Unable to get DeviceId - {0}",e.ToString());
			}
			Core.Configuration.Instance.DeviceId =  deviceId;

			
			var dbUser = ClientUserService.GetUser(_emailEditText.Text);
			// A user disconnected for Disable or Update skips the local check and goes to the
			// online path.
			if (dbUser!=null && !(UserConfiguration.Instance.Disconnected && 
				(UserConfiguration.Instance.DisconnectedReason == UnauthorizedEnum.Disable || 
				UserConfiguration.Instance.DisconnectedReason == UnauthorizedEnum.Update)))
			{
				Log.InfoFormat("User '{0}' authenticating via database.", _emailEditText.Text);
				// Ordinal comparison, so case matters.
				if (String.Compare(dbUser.Password, _pwdEditText.Text, StringComparison.Ordinal) == 0)
				{
					UnregisterBroadcastReceiver();
					Log.InfoFormat("User '{0}' authenticated via database.", _emailEditText.Text);

					Core.Configuration.Instance.LastLoginId = dbUser.Id;
					StartService(new Intent(this, typeof(JobDispatchAppService)));
					var intent = new Intent(this, typeof(JobListActivity));
					StartActivity(intent);
					Finish();
				}
				else
				{
					// Wrong local password: try online, or show the bad-password message when
					// offline.
					AuthenticateOnlineIfConnected(Resource.String.st_login_bad_password);
				}
					
			}
			else
			{
				AuthenticateOnlineIfConnected(Resource.String.st_login_bad_email);
			}
			// Disables the button if an online attempt has just started.
			UpdateLoginButton();
		}

		[Export]
		public void OnNewAccount(View button)
		{
			FlurryService.LogEvent("LoginUserActivity.Button.OnNewAccount");
			var intent = new Intent(this, typeof(CreateCompanyActivity));
			StartActivity(intent);
			Finish();
		}

		[Export]
		public void OnResetPwd(View button)
		{
			FlurryService.LogEvent("LoginUserActivity.Button.OnResetPwd");
			// Falls back to the last login name when the field is empty.
			var email = string.IsNullOrEmpty(_emailEditText.Text) ? Core.Configuration.Instance.LastLoginName : _emailEditText.Text;
			var intent = new Intent(this, typeof(ResetPasswordActivity));
			intent.PutExtra("UserEmail", email);
			StartActivity(intent);
		}

		[Export]
		public void OnAbout(View button)
		{
			FlurryService.LogEvent("LoginUserActivity.Button.OnAbout");
			var intent = new Intent(this, typeof (AboutActivity));
			StartActivity(intent);
		}

		private void UpdateLoginButton()
		{
			var newState = false;
			if (!_connectingInProgress)
			{
				newState = !String.IsNullOrEmpty(_emailEditText.Text) &&
				           !String.IsNullOrEmpty(_pwdEditText.Text) &&
				           _emailEditText.Text.Contains("@") && _emailEditText.Text.Contains(".");
			}
			RunOnUiThread(() => _loginButton.Enabled = newState);
		}

		private void DismissDialog()
		{
			// Nothing to do if no dialog exists or it is already hidden.
			if ((_progressDialog == null) || (!_progressDialog.IsShowing)) return;
			
			RunOnUiThread(()=>_progressDialog.Dismiss());
		}
		
		public override void OnConnected(int userId)
		{
			base.OnConnected(userId);
			lock (JobListStartingActivityLock)
			{
				// Only acts on an online attempt started from this screen.
				if (_connectingInProgress)
				{
					DismissDialog();
					_connectingInProgress = false;

					UserId = Core.Configuration.Instance.LastLoginId;
					// LastLoginId is -1 from AuthenticateOnlineIfConnected, so without a positive
					// id the screen stays, with the dialog dismissed and the flag cleared.
					if (UserId <= 0) return;

					var intent = new Intent(this, typeof(JobListActivity));
					StartActivity(intent);
					Finish();
				}
			}
		}

		public override void OnUserUnauthorized(UnauthorizedEnum code)
		{
			DismissDialog();
			_connectingInProgress = false;
			// Sets the button directly, skipping the field checks in UpdateLoginButton.
			_loginButton.Enabled = true;
			base.OnUserUnauthorized(code);
		}

		private void AuthenticateOnlineIfConnected(int errorMessageIdIfNotSuccessful)
		{
			Log.InfoFormat("User '{0}' authenticating via internet.", _emailEditText.Text);
			var networkInfo = ConnectivityManager.ActiveNetworkInfo;
			if (networkInfo != null && networkInfo.IsConnected)
			{
				// -1 marks that no user id is confirmed yet, which OnConnected tests.
				Core.Configuration.Instance.LastLoginId = -1;
				_connectingInProgress = true;
				StartService(new Intent(this, typeof(JobDispatchAppService)));
			}
			else
			{
				Log.InfoFormat("User '{0}' authentication failed.", _emailEditText.Text);
				AlertDialogBuilder.SetMessage(errorMessageIdIfNotSuccessful);
				AlertDialogBuilder.Show();
			}
		}
		/// <summary>
		/// Send, Done or Go from the keyboard runs DoLoginClick with a null view. Other actions
		/// return false so default handling continues.
		/// </summary>
		public bool OnEditorAction(TextView v, [GeneratedEnum] ImeAction actionId, KeyEvent e)
		{
		    switch (actionId)
			{
		    	case ImeAction.Send:
				case ImeAction.Done:
				case ImeAction.Go:
				{
					DoLoginClick(null);
					return true;
				}
				default:
		            return false;
		    }
		}
	}
}
