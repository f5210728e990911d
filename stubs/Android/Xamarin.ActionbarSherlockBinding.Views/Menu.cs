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

        public IList<MenuItem> Items => _items.OrderBy(i => i.Order).ToList();

        public int Size()
        {
            return _items.Count;
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        public IMenuItem FindItem(int id)
        {
            foreach (var item in _items)
            {
                if (item.ItemId == id)
                {
                    return item;
                }
                var inSubMenu = item.SubMenu?.FindItem(id);
                if (inSubMenu != null)
                {
                    return inSubMenu;
                }
            }
            return null;
        }

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes)
        {
            return Add(groupId, itemId, order, new SpannableStringBuilder(titleRes == 0 ? string.Empty : _context.Resources.GetString(titleRes)));
        }

        public IMenuItem Add(int groupId, int itemId, int order, ICharSequence title)
        {
            var item = new MenuItem(this, groupId, itemId, order, title);
            _items.Add(item);
            return item;
        }

        public ISubMenu AddSubMenu(int groupId, int itemId, int order, ICharSequence title)
        {
            var item = (MenuItem)Add(groupId, itemId, order, title);
            item.SubMenu = new Menu(_context, item);
            return item.SubMenu;
        }

        public void RemoveItem(int id)
        {
            _items.RemoveAll(i => i.ItemId == id);
        }

        public void Clear()
        {
            _items.Clear();
        }
    }

    internal class MenuItem : Java.Lang.Object, IMenuItem
    {
        public MenuItem(Menu menu, int groupId, int itemId, int order, ICharSequence title)
        {
            GroupId = groupId;
            ItemId = itemId;
            Order = order;
            TitleFormatted = title;
        }

        public int ItemId { get; }

        public int GroupId { get; }

        public int Order { get; }

        public ICharSequence TitleFormatted { get; }

        public int IconResource { get; private set; }

        public int ShowAsAction { get; private set; }

        public bool IsVisible { get; private set; } = true;

        public bool IsEnabled { get; private set; } = true;

        public bool HasSubMenu => SubMenu != null;

        public ISubMenu SubMenu { get; internal set; }

        public IMenuItem SetIcon(int iconRes)
        {
            IconResource = iconRes;
            return this;
        }

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetEnabled(bool enabled)
        {
            IsEnabled = enabled;
            return this;
        }

        public void SetShowAsAction(int actionEnum)
        {
            ShowAsAction = actionEnum;
        }
    }
}
