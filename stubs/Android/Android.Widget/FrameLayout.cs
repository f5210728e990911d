// Stand-in of android.widget.FrameLayout (Mono.Android): a container of views (nothing is laid out or drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }
}
