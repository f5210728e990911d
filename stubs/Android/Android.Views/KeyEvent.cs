// Stand-in of android.view.KeyEvent (Mono.Android): the key event an editor-action listener gets
// (none here: the Device's keyboard action comes without one).
namespace Android.Views
{
    public class KeyEvent : Java.Lang.Object
    {
    }
}
