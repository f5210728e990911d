/*
 * Launcher splash screen that binds to the app service, checks that external storage is mounted,
 * and after 500 ms opens the welcome or login screen and finishes. When the binding reports a user
 * who is already logged in, OnActivityBind goes straight to the job list. The _started flag
 * ensures the timer callback and OnActivityBind navigate only once. NoHistory keeps the screen off
 * the back stack.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using JobDispatch.Client.Android.AppService;
using JobDispatch.Client.Android.Login;
using JobDispatch.Client.Android.Receivers;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Android.JobList;
using Microsoft.Practices.Unity;
using JobDispatch.Client.Android.Welcome;
using System.Net.Sockets;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using System.Reflection;
using Android.Views;

namespace JobDispatch.Client.Android.Splash
{
	[Activity(Name = "fleetwork.activity.splashactivity", Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
	public class SplashActivity : Activity, JobDispatch.Client.Android.Base.IJobDispatchBoundedActivity
	{
		private static readonly Logger Log = Logger.Create (MethodBase.GetCurrentMethod ().DeclaringType);

		public bool IsBounded	{ get; set; }

		private bool _started;
		private Timer _startSplashScreenTimer;
		private JobDispatchAppServiceConnection _serviceConnection;
		private IAppSettings _appSettings;

		protected override void OnCreate(Bundle bundle)
		{
			Log.InfoFormat("Creating '{0}' Activity.", LocalClassName);
			base.OnCreate (bundle);

			_appSettings = App.Container.Resolve<IAppSettings>();
			Title = _appSettings.ApplicationName;
			// Reuses a connection handed over by an earlier instance across a configuration
			// change.
			if(LastNonConfigurationInstance != null)
			{
				_serviceConnection = LastNonConfigurationInstance as JobDispatchAppServiceConnection;
			}
		}

		protected override void OnStart()
		{
			Log.InfoFormat("Starting '{0}' Activity", LocalClassName);
			if (!IsBounded) 
			{
				var serviceIntent = new Intent (this, typeof(JobDispatchAppService));
				_serviceConnection = new JobDispatchAppServiceConnection(this);
				ApplicationContext.BindService (serviceIntent, _serviceConnection, Bind.AutoCreate);
			}
			base.OnStart ();

			var state = global::Android.OS.Environment.ExternalStorageState;
			// Without mounted storage no timer starts; the alert's OK button closes the app's
			// entry screen.
			if(!global::Android.OS.Environment.MediaMounted.Equals(state))
			{
				new AlertDialog.Builder(this)
				.SetTitle(_appSettings.ApplicationName)
				.SetMessage(Resource.String.file_manager_no_sdcard)
				.SetCancelable(false)
				.SetPositiveButton("OK", delegate{
					Finish();
				}).Show();
			}
			else
			{
				_started = false;
				if(_startSplashScreenTimer == null)
					_startSplashScreenTimer = new Timer(StartSplashScreen,null,500, Timeout.Infinite);
			}
		}

		private void StartSplashScreen(object obj)
		{
			// Skips navigation if OnActivityBind already moved on to the job list.
			if(!_started)
			{
				_started = true;
				if (Core.Configuration.Instance.ShowWelcomeScreen)
				{
					Log.InfoFormat("Calling Welcome Activity.");
					var intent = new Intent(this, typeof(WelcomeActivity));
					intent.PutExtra("UserIsLogged", false);
					StartActivity(intent);
				}
				else
				{
					Log.InfoFormat("Calling Login Activity.");
					StartActivity(typeof(LoginUserActivity));
					// Called directly after starting login, so an already logged-in user is sent
					// on to the job list.
					OnActivityBind();
				}
			}
			_startSplashScreenTimer = null;
			Finish();
		}

		public void OnActivityBind()
		{
			// False when the service is not bound yet or its binder is missing.
			var userIsAlreadyLogged = _serviceConnection != null && _serviceConnection.Binder != null
									  && _serviceConnection.Binder.GetJobDispatchAppService().IsLogged();

			if (userIsAlreadyLogged)
			{
				_started = true;
				Log.InfoFormat("User is already connected. Doesn't need Login dialog.");
				var intent = new Intent(this, typeof(JobListActivity));
				// ReorderToFront brings an existing job list forward instead of stacking a new
				// one.
				intent.AddFlags(ActivityFlags.ReorderToFront);
				StartActivity(intent);
				Finish();
			}
			else
			{
				Log.InfoFormat("User is disconnected, Login dialog followed.");
			}
		}

		public void OnActivityUnbind()
		{

		}
	}
}
