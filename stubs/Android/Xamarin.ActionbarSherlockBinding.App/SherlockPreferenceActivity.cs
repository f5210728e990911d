// Stand-in of ActionBarSherlock's SherlockPreferenceActivity (Xamarin.ActionbarSherlockBinding): an activity with the
// Sherlock action bar and options menu (built and pressed when the Device opens the menu).
using Xamarin.ActionbarSherlockBinding.Views;

namespace Xamarin.ActionbarSherlockBinding.App
{
    public class SherlockPreferenceActivity : Android.Preferences.PreferenceActivity, IOptionsMenuActivity
    {
        private ActionBar _actionBar;

        public ActionBar SupportActionBar => _actionBar ?? (_actionBar = new ActionBar(this));

        public MenuInflater SupportMenuInflater => new MenuInflater(this);

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }
    }
}
