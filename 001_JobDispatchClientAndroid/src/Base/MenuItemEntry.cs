namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// One entry of the menu table: its id, the string and drawable resources it shows (0 for none)
    /// and whether it belongs to the side drawer. It derives from Java.Lang.Object because the
    /// drawer adapter hands it out as an item.
    /// </summary>
    public class MenuItemEntry : Java.Lang.Object
    {
        public MenuItemEntry(MenuItemEnum id, int label, int icon, bool isDrawer)
        {
            Id = id;
            Label = label;
            Icon = icon;
            IsDrawer = isDrawer;
        }

        public MenuItemEnum Id { get; private set; }

        /// <summary>
        /// The drawer adapter changes the label and icon of the user status entry as the status
        /// changes.
        /// </summary>
        public int Label { get; set; }

        public int Icon { get; set; }

        public bool IsDrawer { get; private set; }
    }
}
