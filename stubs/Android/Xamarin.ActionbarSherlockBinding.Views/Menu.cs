// Part of the ActionBarSherlock stand-in (its MenuBuilder/MenuItemImpl): a menu's items, in order.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Text;
using Java.Lang;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    internal class Menu : Java.Lang.Object, ISubMenu
    {
        private readonly List<MenuItem> _items = new List<MenuItem>();
        private readonly Context _context;

        public Menu(Context context, MenuItem item = null)
        {
            _context = context;
            Item = item;
        }

        public IMenuItem Item { get; }

        /// <summary>The items by their order (those of equal order as added).</summary>
        public IList<MenuItem> Items => _items.OrderBy(i => i.Order).ToList();

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            return Add(groupId, itemId, order, new SpannableStringBuilder(titleRes == 0 ? string.Empty : _context.Resources.GetString(titleRes)));
        }

        public IMenuItem Add(int groupId, int itemId, int order, ICharSequence title)
        {
            // The group id is dropped here, unlike the library's menu, which keeps each item's
            // group.
            var item = new MenuItem(itemId, order, title);
            _items.Add(item);
            return item;
        }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, ICharSequence title)
        {
            var item = (MenuItem)Add(groupId, itemId, order, title);
            // The submenu's items stay apart from the parent menu and its item, unlike the
            // library, where the item holds its submenu.
            return new Menu(_context, item);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(int itemId, int order, ICharSequence title)
        {
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; }

        public int Order { get; }

        public ICharSequence TitleFormatted { get; }

        public int IconResource { get; private set; }

        public int ShowAsAction { get; private set; }

        public IMenuItem SetIcon(int iconRes)
        {
            IconResource = iconRes;
            return this;
        }

        public void SetShowAsAction(int actionEnum)
        {
            ShowAsAction = actionEnum;
        }
    }
}
