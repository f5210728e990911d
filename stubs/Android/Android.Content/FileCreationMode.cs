// Stand-in of Android's FileCreationMode (Mono.Android): how a private file or preference set is opened.
namespace Android.Content
{
    [System.Flags]
    public enum FileCreationMode
    {
        Private = 0,
        WorldReadable = 1,
        WorldWriteable = 2,
        Append = 32768,
        MultiProcess = 4,
    }
}
