/*
 * Shows a swipeable set of welcome slides with a circle page indicator, and turns the welcome
 * screen off once the user reaches the last slide or picks a menu item. OnCreate resolves the
 * analytics service from the app container, reads the logged-in flag from the launching intent,
 * and wires the pager to the indicator. Choosing a menu item logs an event, opens login if needed,
 * clears the welcome flag and closes the activity.
 */
using DK.Ostebaronen.Droid.ViewPagerIndicator;

namespace JobDispatch.Client.Android.Welcome
{
    using System.Reflection;

    using global::Android.App;
    using global::Android.OS;
    using global::Android.Support.V4.View;
        
    using JobDispatch.Client.Android.Login;
    using JobDispatch.Client.Core;
    using JobDispatch.Client.Core.Services;
    using JobDispatch.Client.Core.Utils;

    using Microsoft.Practices.Unity;

    using Xamarin.ActionbarSherlockBinding.App;
    using Xamarin.ActionbarSherlockBinding.Views;

    [Activity(Name = "drametec.activity.welcomeactivity")]
    public class WelcomeActivity : SherlockFragmentActivity
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private IFlurryService _flurryService;

        private ViewPager _pager;

        private bool _userIsLogged;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.Welcome);

            _flurryService = App.Container.Resolve<IFlurryService>();

            Title = Resources.GetString(Resource.String.Welcome);
            // Defaults to false when the extra is missing, so such callers are sent to login from
            // the menu.
            _userIsLogged = Intent.GetBooleanExtra("UserIsLogged", false);

            var pagerAdapter = new WelcomeFragmentAdapter(SupportFragmentManager);

            // Viewpager
            _pager = FindViewById<ViewPager>(Resource.Id.viewpager);
            // A limit equal to the page count keeps every slide's fragment alive while swiping.
            _pager.OffscreenPageLimit = pagerAdapter.Count;
            _pager.Adapter = pagerAdapter;

            var indicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);
            indicator.SetViewPager(_pager);

            // With four slides, selecting position 3 clears the flag; nothing here sets it back.
            indicator.PageSelected += (sender, args) =>
                {
                    // Stop displaying welcome to user (at the last slide).
                    if (args.Position == _pager.Adapter.Count - 1)
                    {
                        Configuration.Instance.ShowWelcomeScreen = false;
                    }
                };
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            SupportMenuInflater.Inflate(Resource.Menu.welcomemenu, menu);
            
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The same event is logged whichever menu item was chosen.
            _flurryService.LogEvent("WelcomeActivity.Menu.OnOptionsItemSelected");

            if (!_userIsLogged)
            {
                // Started before Finish, so login is left in front once this activity closes.
                StartActivity(typeof (LoginUserActivity));
            }

            Configuration.Instance.ShowWelcomeScreen = false;

            Log.InfoFormat("Finishing Welcome Activity.");

            Finish();
            
            return true;
        }
    }
}
