/*
 * A full-screen activity with two buttons. Either button sets
 * Configuration.Instance.ShowPromoScreen to false and finishes the activity. The install button
 * first opens an external link through an ActionView intent.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Core;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    [Activity(Label = "drametec.activity.custompromodialog", Theme = "@style/Theme.Splash")]
    public class CustomPromoDialog : JobDispatchActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // This has to run before SetContentView below, or Android rejects the window feature
            // request.
            RequestWindowFeature(WindowFeatures.NoTitle);

            // Below API level 16 the legacy window Fullscreen flag is used. From 16 on, system UI
            // flags on the decor view hide both the status bar and the navigation bar.
            if ((int)Build.VERSION.SdkInt < 16)
            {
                Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            }
            else
            {
                Window.DecorView.SystemUiVisibility =
                    (StatusBarVisibility) (SystemUiFlags.Fullscreen |
                                           SystemUiFlags.HideNavigation);
            }

            SetContentView(Resource.Layout.CustomPromoDialog);
            var buttonCancel = FindViewById<Button>(Resource.Id.ButtonCancel);
            buttonCancel.Click += (sender, args) =>
            {
                Configuration.Instance.ShowPromoScreen = false;
                Finish();
            };

            var buttonInstallTruck = FindViewById<Button>(Resource.Id.ButtonInstallTruck);
            buttonInstallTruck.Click += (sender, args) =>
            {
                var uri = global::Android.Net.Uri.Parse("https://play.google.com/store/apps/details?id=com.cyradex.truck&referrer=utm_source%3Djob_dispatch_popup");
                // ActionView lets the system choose which installed app handles the link.
                var intent = new Intent(Intent.ActionView, uri);
                StartActivity(intent);
                Configuration.Instance.ShowPromoScreen = false;
                Finish();
            };
        }
    }
}
