// Stand-in of android.os.Environment (Mono.Android): external storage is the Device's --sdcard folder.
namespace Android.OS
{
    public static class Environment
    {
        public const string MediaMounted = "mounted";
        public const string MediaRemoved = "removed";

        public static string DirectoryDownloads = "Download";

        /// <summary>The folder that stands for the phone's SD card; set by the host at boot.</summary>
        public static Java.IO.File ExternalStorageDirectory =>
            Android.App.AndroidHost.SdcardDirectory == null ? null : new Java.IO.File(Android.App.AndroidHost.SdcardDirectory);

        public static string ExternalStorageState =>
            Android.App.AndroidHost.SdcardDirectory != null && System.IO.Directory.Exists(Android.App.AndroidHost.SdcardDirectory)
                ? MediaMounted
                : MediaRemoved;
    }
}
