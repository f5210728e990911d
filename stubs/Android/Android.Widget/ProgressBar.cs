// Stand-in of android.widget.ProgressBar (Mono.Android): a busy indicator.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }
    }
}
