// Stand-in of ActionBarSherlock's com.actionbarsherlock.app.ActionBar (Xamarin.ActionbarSherlockBinding):
// the activity's title bar with its home-as-up button and an optional custom view (inflated into the
// window's decor, where the activity's FindViewById finds it, as on Android).
using Android.Views;

namespace Xamarin.ActionbarSherlockBinding.App
{
    public class ActionBar : Java.Lang.Object
    {
        private readonly Android.App.Activity _activity;

        internal ActionBar(Android.App.Activity activity)
        {
            _activity = activity;
        }

        public bool DisplayHomeAsUp { get; private set; }

        public bool DisplayShowCustom { get; private set; }

        public View CustomView { get; private set; }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            DisplayHomeAsUp = showHomeAsUp;
        }

        public void SetDisplayShowCustomEnabled(bool showCustom)
        {
            DisplayShowCustom = showCustom;
            UpdateCustomView();
        }

        public void SetCustomView(int resId)
        {
            SetCustomView(LayoutInflater.From(_activity).Inflate(resId, null, false));
        }

        public void SetCustomView(View view)
        {
            var container = _activity.Window.ActionBarContainer;
            container.RemoveAllViews();
            CustomView = view;
            if (view != null)
            {
                container.AddView(view);
            }
            UpdateCustomView();
        }

        private void UpdateCustomView()
        {
            _activity.Window.ActionBarContainer.Visibility = DisplayShowCustom ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
