// Stand-in of Mono.Android's ShowAsAction (android.view.MenuItem SHOW_AS_ACTION_* constants).
using System;

namespace Android.Views
{
    [Flags]
    public enum ShowAsAction
    {
        Never = 0,
        IfRoom = 1,
        Always = 2,
        WithText = 4,
        CollapseActionView = 8,
    }
}
