namespace JobDispatch.Client.Android.Base
{
    /// <summary>
    /// Toolbar flags of the barcode search screen. The menu table of JobDispatchActivity has no
    /// such entries, so they take bits outside MenuItemEnum and select none of its entries.
    /// </summary>
    public static class ToolbarMenuFlags
    {
        public const uint EditJob = 0x1000;
        public const uint AddMessage = 0x2000;
    }
}
