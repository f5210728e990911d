// Stand-in of android.os.Build (Mono.Android): the stand-in phone runs Android 5.0 (API 21).
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.Lollipop;
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
    }
}
