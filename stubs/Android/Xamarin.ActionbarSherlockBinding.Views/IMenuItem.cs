// Stand-in of ActionBarSherlock's com.actionbarsherlock.view.MenuItem (Xamarin.ActionbarSherlockBinding).
namespace Xamarin.ActionbarSherlockBinding.Views
{
    /// <summary>
    /// Gives a menu item's id and sets its icon and action-bar mode; the library's MenuItem has
    /// many more members.
    /// </summary>
    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }

        IMenuItem SetIcon(int iconRes);

        void SetShowAsAction(int actionEnum);
    }
}
