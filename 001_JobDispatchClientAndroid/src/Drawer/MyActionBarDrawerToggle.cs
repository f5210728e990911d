using Android.App;
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace JobDispatch.Client.Android.Drawer
{
    /// <summary>
    /// The drawer toggle behind the action bar's home icon. It tells its owner when the drawer has
    /// opened, so the drawer entries can be brought up to date before they are seen.
    /// </summary>
    public class MyActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public event ActionBarDrawerChangedEventHandler DrawerOpened;

        public MyActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public override void OnDrawerOpened(View drawerView)
        {
            base.OnDrawerOpened(drawerView);

            if (DrawerOpened != null)
            {
                DrawerOpened(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            }
        }
    }
}
