// Stand-in of android.widget.TimePicker (Mono.Android): the picker a time dialog reports from.
using Android.Content;

namespace Android.Widget
{
    public class TimePicker : FrameLayout
    {
        public TimePicker(Context context) : base(context)
        {
        }

        public int CurrentHour { get; set; }

        public int CurrentMinute { get; set; }
    }
}
