// Stand-in of android.widget.RelativeLayout (Mono.Android): a container of views (nothing is laid out or drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }
}
