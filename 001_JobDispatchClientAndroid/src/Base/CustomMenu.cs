namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// Menu masks of the address and guided route lists. Those screens refresh through their own
    /// button, and the menu table of JobDispatchActivity has no such entries, so these take bits
    /// outside MenuItemEnum and select none of its entries.
    /// </summary>
    public enum CustomMenu
    {
        RefreshAddress = 0x1000,
        RefreshGuidedRoutes = 0x2000
    }
}
