// Stand-in of Xamarin.ActionbarSherlockBinding's MenuExtensions: the string forms of IMenu's
// CharSequence members.
using Android.Text;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    public static class MenuExtensions
    {
        public static IMenuItem Add(this IMenu self, int groupId, int itemId, int order, string title)
        {
            return self.Add(groupId, itemId, order, new SpannableStringBuilder(title));
        }

        public static ISubMenu AddSubMenu(this IMenu self, int groupId, int itemId, int order, string title)
        {
            return self.AddSubMenu(groupId, itemId, order, new SpannableStringBuilder(title));
        }
    }
}
