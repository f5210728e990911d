/*
 * Preferences screen that binds to the app service, shows an offline notice, and disables the
 * sync-data entry while offline or while a sync is running. Clicks on four preference keys lead to
 * a forced sync, the tutorial, the about screen or the problem report. OnStart binds unless
 * IsBounded is already set, and OnActivityBind checks connectivity and sync state. _isOffline is
 * static, so OnResume reapplies the last known state from any earlier instance before binding has
 * answered. A forced sync shows a non-cancelable spinner that DismissProgressDialog can remove
 * from any thread. OnRetainNonConfigurationInstance flags a configuration change so OnDestroy
 * keeps the binding.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.AppService;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Receivers;
using Java.Lang;
using JobDispatch.Client.Android.Welcome;
using System;
using System.Reflection;
using Xamarin.ActionbarSherlockBinding.App;
using IMenuItem = Xamarin.ActionbarSherlockBinding.Views.IMenuItem;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Android.Preferences
{
	[Activity(Name = "fleetwork.activity.preferencesactivity")]
	public partial class PreferencesActivity : SherlockPreferenceActivity, IJobDispatchBoundedActivity, ISharedPreferencesOnSharedPreferenceChangeListener, Preference.IOnPreferenceClickListener
	{
		private const string SynchronizingDialogTextBundle = "synchronizingdialogtext";
		private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

		protected JobDispatchAppServiceConnection ServiceConnection;

		private Receiver _broadcastReceiver;
		private ProgressDialog _syncProgressDialog;
		private bool _isConfigurationChange;
		private Preference _syncDataPref;
		private Core.Business.Model.User _currentUser;
		/// <summary>
		/// Static and initially true, so the first screen opened starts with sync disabled until a
		/// bind confirms connectivity.
		/// </summary>
		private static bool _isOffline = true;

		private Core.Services.IFlurryService _flurryService;

		private bool IsBounded { get; set; }

		#region IJobDispatchBoundedActivity Members

		/// <summary>
		/// Explicit interface implementation that forwards to the private property, so code holding
		/// the interface can read and set the bound state.
		/// </summary>
		bool IJobDispatchBoundedActivity.IsBounded
		{
			get { return IsBounded; }
			set { IsBounded = value; }
		}

		public void OnActivityBind()
		{
			// Probably everything should be disabled when offline and Preferences opens disabled defenintely
			// it is simplier to check connection than register offline/online broadcasts from the service
			var isConnected = IsConnected();
			SetOfflineState(!isConnected);

			// Even when connected, a sync already in progress keeps the sync entry disabled so a
			// second one cannot be started from here.
			var isSync = ServiceConnection.Binder.GetJobDispatchAppService().IsSynchronizing();
			if (isConnected)
			{
				if (isSync)
				{
					_syncDataPref.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Returns false if any link, from binding flag to service, is missing, instead of
		/// throwing.
		/// </summary>
		protected bool IsConnected()
		{
			return IsBounded && ServiceConnection != null && ServiceConnection.Binder != null
					&& ServiceConnection.Binder.GetJobDispatchAppService().IsConnected();
		}

		public void OnActivityUnbind()
		{

		}

		#endregion

		/// <summary>
		/// Applies the configured language, inflates the Preferences frame, places the requested
		/// layout inside its content area, then shows the frame.
		/// </summary>
		public override void SetContentView(int layoutResId)
		{
			SetNewLanguage();
			var root = (RelativeLayout)LayoutInflater.Inflate(Resource.Layout.Preferences, null);
			var content = root.FindViewById<LinearLayout>(Resource.Id.preferencesBaseContent);
			LayoutInflater.Inflate(layoutResId, content, true);
			base.SetContentView(root);
		}

		protected override void OnStart()
		{
			Log.InfoFormat("OnStart() method called on activity: '{0}'", LocalClassName);
			// Skips binding when already bound, so the service is not bound twice.
			if (!IsBounded)
			{
				var serviceIntent = new Intent(this, typeof(JobDispatchAppService));
				ServiceConnection = new JobDispatchAppServiceConnection(this);
				ApplicationContext.BindService(serviceIntent, ServiceConnection, Bind.AutoCreate);
				Log.InfoFormat("Binding FleetWork Service for activity: '{0}'", LocalClassName);
			}
			else
			{
				Log.InfoFormat("JobDispatch Service is already bounded with activity: '{0}'", LocalClassName);
			}

			base.OnStart();
		}

		protected override void OnResume()
		{
			base.OnResume();

			// The change listener is registered only while the screen is resumed and removed again
			// in OnPause.
			SetOfflineState(_isOffline);
			PreferenceManager.GetDefaultSharedPreferences(this).RegisterOnSharedPreferenceChangeListener(this);
		}

		protected override void OnPause()
		{
			base.OnPause();
			PreferenceManager.GetDefaultSharedPreferences(this).UnregisterOnSharedPreferenceChangeListener(this);
		}

		protected override void OnDestroy()
		{
			Log.InfoFormat("OnDestroy() method called on activity: '{0}'", LocalClassName);
			// Keeps the binding when the destroy is due to a configuration change, since the
			// connection is handed to the next instance.
			if (!_isConfigurationChange && IsBounded)
			{
				IsBounded = false;
				ApplicationContext.UnbindService(ServiceConnection);
			}

			UnregisterReceiver(_broadcastReceiver);
			base.OnDestroy();
		}

		protected override void OnSaveInstanceState(Bundle outState)
		{
			// Records in the saved state that a sync dialog was open.
			if (_syncProgressDialog != null)
			{
				outState.PutBoolean(SynchronizingDialogTextBundle, true);
			}

			base.OnSaveInstanceState(outState);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			base.OnOptionsItemSelected(item);
			var menuItem = item.ItemId;
			if (menuItem == global::Android.Resource.Id.Home)
			{
				NavUtils.NavigateUpFromSameTask(this);
			}

			// Every item is reported as handled, whether or not it was Home.
			return true;
		}

		public virtual void SetOfflineState(bool state)
		{
			_isOffline = state;
			// The offline_message view may be absent from the layout, hence the null check.
			_syncDataPref.Enabled = !state;
			var offlineMessage = FindViewById<TextView>(Resource.Id.offline_message);
			if (offlineMessage != null)
			{
				offlineMessage.Visibility = _isOffline ? ViewStates.Visible : ViewStates.Gone;
			}
		}

		public override Java.Lang.Object OnRetainNonConfigurationInstance()
		{
			base.OnRetainNonConfigurationInstance();
			// Marks the configuration change and hands the connection object to the recreated
			// instance.
			_isConfigurationChange = true;
			return ServiceConnection;
		}

		private void DoSynchDataClick()
		{
			// Does nothing when unbound; the spinner cannot be cancelled and stays up until
			// DismissProgressDialog.
			if (IsBounded)
			{
				ServiceConnection.Binder.GetJobDispatchAppService().ForceSync();
				_syncProgressDialog = new ProgressDialog(this);
				_syncProgressDialog.Indeterminate = true;
				_syncProgressDialog.SetProgressStyle(ProgressDialogStyle.Spinner);
				_syncProgressDialog.SetMessage(Resources.GetString(Resource.String.force_sync_data));
				_syncProgressDialog.SetCancelable(false);
				_syncProgressDialog.Show();
			}
		}

		public void DismissProgressDialog()
		{
			if (_syncProgressDialog != null)
			{
				// Dismissal is posted to the UI thread; clearing the field afterwards makes a
				// later call do nothing.
				RunOnUiThread(() =>
				{
					_syncProgressDialog.Dismiss();
					_syncProgressDialog = null;
				});
			}
		}

		#region OnPreferenceClick

		public bool OnPreferenceClick(Preference preference)
		{
			if (preference.HasKey)
			{
				// Keys are compared ordinally, so only exact matches are handled; a preference
				// without a key or with an unknown key returns false.
				if (string.Compare(preference.Key, "synch_data_preference", StringComparison.Ordinal) == 0)
				{
					_flurryService.LogEvent("PreferencesActivity.Preference.synch_data_preference");
					Log.Info("Restoring data process started");
					DoSynchDataClick();
					return true;
				}
				else if (string.Compare(preference.Key, "tutorial_preference", StringComparison.Ordinal) == 0)
				{
					_flurryService.LogEvent("PreferencesActivity.Preference.tutorial_preference");
					Log.Info("Show tutorial");
					var intent = new Intent(this, typeof(WelcomeActivity));
					// True here, unlike the false passed from the splash screen before login.
					intent.PutExtra("UserIsLogged", true);
					StartActivity(intent);
					return true;
				}
				else if (string.Compare(preference.Key, "about_preference", StringComparison.Ordinal) == 0)
				{
					_flurryService.LogEvent("PreferencesActivity.Preference.about_preference");
					Log.Info("Show about");
					var intent = new Intent(this, typeof(About.AboutActivity));
					StartActivity(intent);
					return true;
				}
				else if (string.Compare(preference.Key, "send_report_preference", StringComparison.Ordinal) == 0)
				{
					_flurryService.LogEvent("PreferencesActivity.Preference.send_report_preference");
					StartActivity(new Intent(this, typeof(ReportProblem.ReportProblemActivity)));
					return true;
				}
			}
			return false;
		}

		#endregion

		private void SetNewLanguage()
		{
			var language = Core.Configuration.Instance.Language;
			var locale = new Java.Util.Locale(language);
			Resources.Configuration.Locale = locale;
			BaseContext.Resources.UpdateConfiguration(Resources.Configuration, BaseContext.Resources.DisplayMetrics);
		}
	}
}
