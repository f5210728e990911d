// Stand-in of android.util.DisplayMetrics (Mono.Android): the stand-in phone's screen (720x1280, density 2).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density = 2f;
        public int WidthPixels = 720;
        public int HeightPixels = 1280;
    }
}
