// Stand-in of android.text.style.ForegroundColorSpan (Mono.Android). The app imports
// Android.Text.Style (JobDispatchActivity) without naming a type of it; this keeps the import valid.

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
    }
}
