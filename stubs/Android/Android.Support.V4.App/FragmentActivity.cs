// Stand-in of android.support.v4.app.FragmentActivity (Xamarin.Android.Support.v4): an activity with
// a FragmentManager whose fragments follow the activity's lifecycle.
using Android.OS;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
        private FragmentManager _fragments;

        public FragmentActivity()
        {
        }

        public FragmentManager SupportFragmentManager => _fragments ?? (_fragments = new FragmentManager(this));

        public Java.Lang.Object LastCustomNonConfigurationInstance => (LastNonConfigurationInstance as NonConfigurationInstances)?.Custom;

        public virtual Java.Lang.Object OnRetainCustomNonConfigurationInstance()
        {
            return null;
        }

        public override Java.Lang.Object OnRetainNonConfigurationInstance()
        {
            var custom = OnRetainCustomNonConfigurationInstance();
            return custom == null ? null : new NonConfigurationInstances { Custom = custom };
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportFragmentManager.DispatchState(FragmentManager.State.Created);
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.DispatchState(FragmentManager.State.Started);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.DispatchState(FragmentManager.State.Resumed);
        }

        protected override void OnPause()
        {
            SupportFragmentManager.DispatchState(FragmentManager.State.Started);
            base.OnPause();
        }

        protected override void OnStop()
        {
            SupportFragmentManager.DispatchState(FragmentManager.State.Created);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            SupportFragmentManager.DispatchDestroy();
            base.OnDestroy();
        }

        protected override void OnSaveInstanceState(Bundle outState)
        {
            // Each fragment writes into the activity's own bundle, whereas the support library
            // keeps fragment state under its own entry.
            base.OnSaveInstanceState(outState);
            SupportFragmentManager.DispatchSaveInstanceState(outState);
        }

        private sealed class NonConfigurationInstances : Java.Lang.Object
        {
            public Java.Lang.Object Custom;
        }
    }
}
