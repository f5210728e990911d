// Stand-in of android.provider.MediaStore, OpenableColumns and Settings.Secure (Mono.Android).
namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ExtraOutput = "output";

        public static class MediaColumns
        {
            public const string DisplayName = "_display_name";
            public const string Size = "_size";
        }
    }

    public static class OpenableColumns
    {
        public const string DisplayName = "_display_name";
        public const string Size = "_size";
    }

    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";

            /// <summary>The phone's secure settings; only the Android id is kept.</summary>
            public static string GetString(Android.Content.ContentResolver resolver, string name)
            {
                // Any name but android_id gives null here; Android returns every secure setting's
                // value.
                return name == AndroidId ? Android.App.AndroidHost.AndroidId : null;
            }
        }
    }
}
