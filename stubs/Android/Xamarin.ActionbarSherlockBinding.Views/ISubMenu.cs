// Stand-in of ActionBarSherlock's com.actionbarsherlock.view.SubMenu (Xamarin.ActionbarSherlockBinding).
namespace Xamarin.ActionbarSherlockBinding.Views
{
    public interface ISubMenu : IMenu
    {
        IMenuItem Item { get; }
    }
}
