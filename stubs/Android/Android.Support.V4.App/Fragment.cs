// Stand-in of android.support.v4.app.Fragment (Xamarin.Android.Support.v4): a part of an activity
// with its own view and lifecycle, driven by the activity's FragmentManager.
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment : Java.Lang.Object
    {
        public Fragment()
        {
        }

        public FragmentActivity Activity { get; internal set; }

        public FragmentManager FragmentManager { get; internal set; }

        public Android.Views.View View { get; internal set; }

        public string Tag { get; internal set; }

        public int Id { get; internal set; }

        /// <summary>
        /// The lifecycle methods here are empty, and nothing checks that an override calls its
        /// base, whereas the support library throws SuperNotCalledException when an override skips
        /// the base call.
        /// </summary>
        public virtual void OnAttach(Android.App.Activity activity)
        {
        }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }

        public virtual void OnActivityCreated(Bundle savedInstanceState)
        {
        }

        public virtual void OnStart()
        {
        }

        public virtual void OnResume()
        {
        }

        public virtual void OnSaveInstanceState(Bundle outState)
        {
        }

        public virtual void OnPause()
        {
        }

        public virtual void OnStop()
        {
        }

        public virtual void OnDestroyView()
        {
        }

        public virtual void OnDestroy()
        {
        }

        public virtual void OnDetach()
        {
        }
    }
}
