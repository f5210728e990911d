// Stand-in of android.widget.Button (Mono.Android): a clickable text view.
using Android.Content;

namespace Android.Widget
{
    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
            Clickable = true;
        }
    }
}
