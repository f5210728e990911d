using System;
using Android.Views;

namespace JobDispatch.Client.Android.Drawer
{
    /// <summary>
    /// Carries the drawer view whose state changed.
    /// </summary>
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }
    }
}
