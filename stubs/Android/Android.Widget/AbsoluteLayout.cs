// Stand-in of android.widget.AbsoluteLayout (Mono.Android): the base of WebView.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context)
        {
        }
    }
}
