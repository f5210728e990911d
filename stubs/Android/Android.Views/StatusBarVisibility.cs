// Stand-in of Mono.Android's StatusBarVisibility (the type of View.SystemUiVisibility).
namespace Android.Views
{
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }
}
