// Stand-in of android.widget.ScrollView (Mono.Android): a container of views (nothing is laid out or drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }
    }
}
