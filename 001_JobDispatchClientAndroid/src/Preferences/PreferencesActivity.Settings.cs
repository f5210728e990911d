using System.Globalization;
using Android.Content;
using Android.OS;
using Android.Preferences;
using JobDispatch.Client.Android.Receivers;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Services;
using Microsoft.Practices.Unity;

namespace JobDispatch.Client.Android.Preferences
{
	/// <summary>
	/// The preference screen itself: its views, the click handling of its action entries, the
	/// receiver for the service's broadcasts, and the settings it changes. Each setting is kept by
	/// the core configuration; the shared preferences only carry it to and from the screen.
	/// </summary>
	public partial class PreferencesActivity
	{
		private const string LanguagePreference = "language_preference";
		private const string NotificationsPreference = "notifications_preference";
		private const string NotificationSoundPreference = "notification_sound_preference";
		private const string NotificationVibratingPreference = "notification_vibrating_preference";
		private const string TrackingPositionPreference = "tracking_position_preference";
		private const string PositionAccuracyPreference = "position_accuracy_preference";
		private const string DeleteOldJobsPreference = "delete_old_jobs_preference";

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// The list the preferences are shown in, wrapped by SetContentView in the frame with the
			// offline message.
			SetContentView(global::Android.Resource.Layout.ListContent);

			_flurryService = App.Container.Resolve<IFlurryService>();

			// The views show what the shared preferences hold, so the stored settings are copied
			// there before the views are built.
			var userConfiguration = UserConfiguration.Instance;
			PreferenceManager.GetDefaultSharedPreferences(this).Edit()
				.PutString(LanguagePreference, Configuration.Instance.Language)
				.PutBoolean(NotificationsPreference, userConfiguration.Notifications)
				.PutBoolean(NotificationSoundPreference, userConfiguration.NotificationSound)
				.PutBoolean(NotificationVibratingPreference, userConfiguration.NotificationVibrating)
				.PutBoolean(TrackingPositionPreference, userConfiguration.TrackingPosition)
				.PutString(PositionAccuracyPreference, userConfiguration.PositionAccuracy.ToString(CultureInfo.InvariantCulture))
				.PutString(DeleteOldJobsPreference, userConfiguration.DeleteOldJobs)
				.Commit();

			AddPreferencesFromResource(Resource.Xml.preferences11after);

			_syncDataPref = FindPreference("synch_data_preference");
			foreach (var key in new[] { "synch_data_preference", "tutorial_preference", "about_preference", "send_report_preference" })
			{
				FindPreference(key).OnPreferenceClickListener = this;
			}

			// The service reports the connection state and the end of a sync through this receiver;
			// OnDestroy unregisters it.
			_broadcastReceiver = new Receiver(this);
			RegisterReceiver(_broadcastReceiver, new IntentFilter("jobdispatchallactivitiesbroadcast"));
		}

		/// <summary>
		/// Writes a changed setting to where the app reads it. Tracking is switched in the running
		/// service at once; the language applies to the screens opened from now on, the accuracy to
		/// the next start of the service.
		/// </summary>
		public void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
		{
			Log.InfoFormat("Preference '{0}' changed.", key);

			switch (key)
			{
				case LanguagePreference:
					Configuration.Instance.Language = sharedPreferences.GetString(key, null);
					SetNewLanguage();
					break;
				case NotificationsPreference:
					UserConfiguration.Instance.Notifications = sharedPreferences.GetBoolean(key, true);
					break;
				case NotificationSoundPreference:
					UserConfiguration.Instance.NotificationSound = sharedPreferences.GetBoolean(key, true);
					break;
				case NotificationVibratingPreference:
					UserConfiguration.Instance.NotificationVibrating = sharedPreferences.GetBoolean(key, true);
					break;
				case TrackingPositionPreference:
					var trackingPosition = sharedPreferences.GetBoolean(key, true);
					UserConfiguration.Instance.TrackingPosition = trackingPosition;
					if (IsBounded && ServiceConnection != null && ServiceConnection.Binder != null)
					{
						ServiceConnection.Binder.GetJobDispatchAppService().PositionTracking(trackingPosition);
					}
					break;
				case PositionAccuracyPreference:
					UserConfiguration.Instance.PositionAccuracy = int.Parse(sharedPreferences.GetString(key, "0"), CultureInfo.InvariantCulture);
					break;
				case DeleteOldJobsPreference:
					UserConfiguration.Instance.DeleteOldJobs = sharedPreferences.GetString(key, null);
					break;
			}
		}
	}
}
