/*
 * Builds the navigation drawer rows from the menu entries that `JobDispatchActivity` shares.
 * `ActualizeDrawerList` filters those entries by the owning activity's `MenuItemsMask` and their
 * `IsDrawer` flag into a private list. On the way it restyles the user-status entry to match the
 * current `UserConfiguration` status. `Count`, `GetItem` and `GetView` all read that filtered
 * list, so a rebuild changes what the drawer shows.
 */
namespace JobDispatch.Client.Android.Drawer
{
    #region

    using Base;
    using Core;
    using Rms.Models.Enums;
    using global::Android.App;
    using global::Android.Views;
    using global::Android.Widget;
    using System.Collections.Generic;

    #endregion

    public class DrawerListAdapter : BaseAdapter
    {
        private readonly JobDispatchActivity _activity;

        private readonly List<MenuItemEntry> _drawerEntries;

        /// <summary>
        /// The constructor fills the list at once, so the adapter has rows as soon as it exists.
        /// </summary>
        public DrawerListAdapter(JobDispatchActivity activity)
        {
            _activity = activity;
            _drawerEntries = new List<MenuItemEntry>();
            ActualizeDrawerList();
        }

        public void ActualizeDrawerList()
        {
            // Clearing first makes repeated calls rebuild the list rather than append duplicate
            // rows.
            _drawerEntries.Clear();

            foreach (MenuItemEntry menuEntry in JobDispatchActivity.MenuEntries)
            {
                // An entry passes only when its `Id` bits overlap the activity's mask and it is
                // marked for the drawer. For example, with a mask of only `Settings`, every entry
                // whose `Id` shares no bit with `Settings` is skipped.
                if (((MenuItemEnum) ((int) menuEntry.Id & _activity.MenuItemsMask)) != 0 && menuEntry.IsDrawer)
                {
                    UserStatusTypeEnum currentStatus = (UserStatusTypeEnum)UserConfiguration.Instance.UserStatus;
                    // This writes `Icon` and `Label` onto the entry object taken from the static
                    // `MenuEntries`, not onto a copy, so the status styling stays on that shared
                    // entry. Unknown statuses fall back to the available look.
                    if (menuEntry.Id == MenuItemEnum.UserStatus)
                    {
                        switch (currentStatus)
                        {
                            case UserStatusTypeEnum.LoggedIn: 
                                menuEntry.Icon = Resource.Drawable.user_available; 
                                menuEntry.Label = Resource.String.drawerUserStatusAvailable; 
                                break;
                            case UserStatusTypeEnum.Busy: 
                                menuEntry.Icon = Resource.Drawable.user_busy; 
                                menuEntry.Label = Resource.String.drawerUserStatusBusy; 
                                break;
                            case UserStatusTypeEnum.NotAvailable: 
                                menuEntry.Icon = Resource.Drawable.user_notavailable; 
                                menuEntry.Label = Resource.String.drawerUserStatusNotAvailable; 
                                break;
                            default: 
                                menuEntry.Icon = Resource.Drawable.user_available; 
                                menuEntry.Label = Resource.String.drawerUserStatusAvailable;
                                break;
                        }
                    }

                    _drawerEntries.Add(menuEntry);
                }
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return _drawerEntries[position];
        }

        public override long GetItemId(int position)
        {
            // Row ids are just positions, so an id is not stable when the list is rebuilt.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row is reused when one is given; otherwise a new one is inflated with no
            // parent.
            View v = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.DrawerListItem, null);

            var imageView = v.FindViewById<ImageView>(Resource.Id.drawerListItemIcon);
            var text = v.FindViewById<TextView>(Resource.Id.drawerListItemLabel);

            MenuItemEntry menuItem = _drawerEntries[position];

            imageView.SetImageResource(menuItem.Icon);
            // The user-status row shows the last login name when one is stored, and falls back to
            // the status label when the name is null or empty.
            if (menuItem.Id == MenuItemEnum.UserStatus)
            {
                var name = Configuration.Instance.LastLoginName;
                if (!string.IsNullOrEmpty(name))
                {
                    text.Text = name;
                }
                else
                {
                    text.SetText(menuItem.Label);
                }
            }
            else
            {
                text.SetText(menuItem.Label);
            }

            return v;
        }

        public override int Count
        {
            get
            {
                return _drawerEntries.Count;
            }
        }
    }
}
