// Stand-in of android.widget.TableLayout (Mono.Android): a container of views (nothing is laid out or drawn).
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class TableLayout : LinearLayout
    {
        public TableLayout(Context context) : base(context)
        {
        }
    }
}
