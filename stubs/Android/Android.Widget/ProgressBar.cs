// Stand-in of android.widget.ProgressBar (Mono.Android): an indeterminate or 0..Max progress.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; } = true;

        public int Max { get; set; } = 100;

        public int Progress { get; set; }
    }
}
