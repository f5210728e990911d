/*
 * Callback shape for drawer events: a sender plus ActionBarDrawerEventArgs.
 */
namespace JobDispatch.Client.Android.Drawer
{
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}
