namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// Menu masks of the task detail screen, on the bits of MenuItemEnum. The menu table has no
    /// separator, so MenuSeparator1 takes a bit outside it and selects nothing.
    /// </summary>
    public static class MenuMask
    {
        public const uint MenuPrevTask = (uint)MenuItemEnum.PreviousTask;
        public const uint MenuNextTask = (uint)MenuItemEnum.NextTask;
        public const uint MenuSeparator1 = 0x1000;

        /// <summary>
        /// The entries the task detail screen handles: previous and next task, and messages.
        /// </summary>
        public const uint MenuOptions = MenuPrevTask | MenuNextTask | (uint)MenuItemEnum.Messages;
    }
}
