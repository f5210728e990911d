// Stand-in of android.content.res.Configuration (Mono.Android): the locale that resources are chosen for.
namespace Android.Content.Res
{
    public class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale = Java.Util.Locale.Default;
    }
}
