// Stand-in of android.text.style.ForegroundColorSpan (Mono.Android). The app imports
// Android.Text.Style (JobDispatchActivity) without naming a type of it; this keeps the import valid.
using Android.Graphics;

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Color color)
        {
            ForegroundColor = color;
        }

        public Color ForegroundColor { get; }
    }
}
