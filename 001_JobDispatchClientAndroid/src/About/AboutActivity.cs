using System;
using System.Reflection;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using JobDispatch.Client.Android.Infrastructure.Services;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Xamarin.ActionbarSherlockBinding.App;
using Xamarin.ActionbarSherlockBinding.Views;
using Environment = System.Environment;

namespace JobDispatch.Client.Android.About
{
    [global::Android.App.Activity(Name = "fleetwork.activity.aboutactivity")]
    public class AboutActivity : SherlockActivity
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private IAndroidDeviceInfoService _androidDeviceInfoService;
        private IAppSettings _appSettings;
        protected override void OnCreate(Bundle bundle)
        {

            Title = Resources.GetString(Resource.String.about_page_title);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.AboutLayout);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);
            // The override supplies this activity as the constructor parameter named "context", so
            // the service is built against the current activity.
            _androidDeviceInfoService = App.Container.Resolve<IAndroidDeviceInfoService>(new ParameterOverrides
                                                                                {
                                                                                    {"context", this}
                                                                                });
            _appSettings = App.Container.Resolve<IAppSettings>();

            var appName = FindViewById<TextView>(Resource.Id.AppName);
            var appVersion = FindViewById<TextView>(Resource.Id.AppVersion);
            var buildVersion = FindViewById<TextView>(Resource.Id.Version);
            var commitLabelTextView = FindViewById<TextView>(Resource.Id.CommitLabel);
            var copyrightLabel = FindViewById<TextView>(Resource.Id.Copyright);
            var idValue = FindViewById<TextView>(Resource.Id.IdValue);


            // Flag 0 asks for basic package info only, which is enough for VersionName.
            var info = PackageManager.GetPackageInfo(PackageName, 0);

            appName.Text = _appSettings.ApplicationName;
            appVersion.Text = info.VersionName;
            // The year is read from the device clock each time the screen is created.
            copyrightLabel.Text = string.Format("© {0} Northwind Mapping, a.s.", DateTime.Now.Year);

            var deviceId = string.Empty;
            // If the lookup throws, the error is logged and the screen still opens. The id view
            // keeps its layout text, and the configuration's DeviceId is left unchanged.
            try
            {
                deviceId = _androidDeviceInfoService.GetDeviceSpecialId();
                idValue.Text = deviceId;
                // A null identifier is stored as an empty string here, though the view has already
                // been given the null.
                Configuration.Instance.DeviceId = deviceId != null ? deviceId : string.Empty;
            }
            catch (Exception ex)
            {
                Log.ErrorFormat("Unable to get DeviceId - {0}", ex.ToString());
            }


            // The first line of the asset is the build version and the second is the commit label.
            // ReadLine returns null for a missing line, which leaves that view blank.
            using (var streamReader = new System.IO.StreamReader(Assets.Open("version.txt")))
            {
                buildVersion.Text = streamReader.ReadLine();
                commitLabelTextView.Text = streamReader.ReadLine();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // Home is the up arrow enabled in OnCreate. After going back, the base handler
                // still runs, and its result is returned.
                case global::Android.Resource.Id.Home:
                    OnBackPressed();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
    }
}
