// Stand-in of Mono.Android's ViewStates (android.view.View visibility constants).
namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }
}
