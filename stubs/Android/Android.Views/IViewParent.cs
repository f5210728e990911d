// Stand-in of android.view.ViewParent (Mono.Android): what a view's Parent is.
namespace Android.Views
{
    public interface IViewParent
    {
    }
}
