// Stand-in of ActionBarSherlock's com.actionbarsherlock.view.MenuItem (Xamarin.ActionbarSherlockBinding).
using Java.Lang;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }

        int GroupId { get; }

        int Order { get; }

        ICharSequence TitleFormatted { get; }

        bool IsVisible { get; }

        bool IsEnabled { get; }

        bool HasSubMenu { get; }

        ISubMenu SubMenu { get; }

        IMenuItem SetIcon(int iconRes);

        IMenuItem SetVisible(bool visible);

        IMenuItem SetEnabled(bool enabled);

        void SetShowAsAction(int actionEnum);
    }
}
