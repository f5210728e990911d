// Stand-in of android.widget.TableRow (Mono.Android): a row of a table layout.
using Android.Content;

namespace Android.Widget
{
    public class TableRow : LinearLayout
    {
        public TableRow(Context context) : base(context)
        {
        }
    }
}
