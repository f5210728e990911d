// Stand-in of ActionBarSherlock's com.actionbarsherlock.view.Menu (Xamarin.ActionbarSherlockBinding):
// the options menu an activity fills in OnCreateOptionsMenu / OnPrepareOptionsMenu.
using Java.Lang;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(int groupId, int itemId, int order, int titleRes);

        IMenuItem Add(int groupId, int itemId, int order, ICharSequence title);

        ISubMenu AddSubMenu(int groupId, int itemId, int order, ICharSequence title);

        void Clear();
    }
}
