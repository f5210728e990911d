// Part of the ActionBarSherlock stand-in: what the three Sherlock activity bases share, so that the
// Device can open an activity's options menu and press its items (see Android.Views.DeviceScreen).
using Xamarin.ActionbarSherlockBinding.Views;

namespace Xamarin.ActionbarSherlockBinding.App
{
    internal interface IOptionsMenuActivity
    {
        ActionBar SupportActionBar { get; }

        bool OnCreateOptionsMenu(IMenu menu);

        bool OnPrepareOptionsMenu(IMenu menu);

        bool OnOptionsItemSelected(IMenuItem item);
    }
}
