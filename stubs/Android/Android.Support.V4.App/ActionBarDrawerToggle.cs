// Stand-in of android.support.v4.app.ActionBarDrawerToggle (Xamarin.Android.Support.v4): the action
// bar's home button opens and closes a DrawerLayout's drawer; it listens to the drawer.
using Android.Content.Res;
using Android.Support.V4.Widget;

namespace Android.Support.V4.App
{
    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        private readonly DrawerLayout _drawerLayout;

        public ActionBarDrawerToggle(Android.App.Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawerLayout = drawerLayout;
        }

        public bool DrawerIndicatorEnabled { get; set; } = true;

        public virtual void OnDrawerClosed(Android.Views.View drawerView)
        {
        }

        public virtual void OnDrawerOpened(Android.Views.View drawerView)
        {
        }

        public virtual void OnDrawerSlide(Android.Views.View drawerView, float slideOffset)
        {
        }

        public virtual void OnDrawerStateChanged(int newState)
        {
        }

        public void SyncState()
        {
        }

        public void OnConfigurationChanged(Configuration newConfig)
        {
        }

        /// <summary>The home button toggles the drawer; true when the item was the home button.</summary>
        public bool OnOptionsItemSelected(Xamarin.ActionbarSherlockBinding.Views.IMenuItem item)
        {
            if (item == null || item.ItemId != Android.Resource.Id.Home || !DrawerIndicatorEnabled)
            {
                return false;
            }
            if (_drawerLayout.IsDrawerOpen(0))
            {
                _drawerLayout.CloseDrawer(0);
            }
            else
            {
                _drawerLayout.OpenDrawer(0);
            }
            return true;
        }
    }
}
