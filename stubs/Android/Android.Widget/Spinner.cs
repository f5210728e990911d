// Stand-in of android.widget.Spinner (Mono.Android): a drop-down choice.
using Android.Content;

namespace Android.Widget
{
    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context)
        {
        }

        public string Prompt { get; set; }
    }
}
