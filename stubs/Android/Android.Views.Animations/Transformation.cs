// Stand-in of android.view.animation.Transformation (Mono.Android): one frame's transformation.
namespace Android.Views.Animations
{
    public class Transformation : Java.Lang.Object
    {
    }
}
