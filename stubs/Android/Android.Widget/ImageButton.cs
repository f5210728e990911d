// Stand-in of android.widget.ImageButton (Mono.Android): a clickable image.
using Android.Content;

namespace Android.Widget
{
    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
            Clickable = true;
        }
    }
}
