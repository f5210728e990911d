/*
 * Menu entry codes: None is zero and each other member is a distinct single bit, so values can be
 * combined with bitwise OR into masks.
 */
namespace JobDispatch.Client.Android.Base
{
    public enum MenuItemEnum
    {
        None,
        Barcodes = 0x0001,
        CreateJob = 0x0002,
        Settings = 0x0004,
        SendMessage = 0x0008,
        PreviousTask = 0x0010,
        NextTask = 0x0020,
        Messages = 0x0040,
        ScanBarcode = 0x0080,
        UserStatus = 0x0100,
        Navigate = 0x0200,
        Routes = 0x0400,
        Addresses = 0x0800,
        Exit = 0x10000000
    }
}
