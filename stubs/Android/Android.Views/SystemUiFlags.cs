// Stand-in of Mono.Android's SystemUiFlags (android.view.View SYSTEM_UI_FLAG_* constants).
using System;

namespace Android.Views
{
    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LowProfile = 1,
        HideNavigation = 2,
        Fullscreen = 4,
    }
}
