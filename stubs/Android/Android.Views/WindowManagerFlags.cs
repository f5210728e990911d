// Stand-in of Mono.Android's WindowManagerFlags (android.view.WindowManager.LayoutParams FLAG_* constants).
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
        ForceNotFullscreen = 2048,
    }
}
