// Stand-in of android.widget.ImageView (Mono.Android): keeps which image it shows (a drawable
// resource id or a bitmap); nothing is drawn.
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;

namespace Android.Widget
{
    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public Drawable Drawable { get; private set; }

        public void SetImageResource(int resId)
        {
            Drawable = resId == 0 ? null : Drawable.FromResourceId(resId);
        }

        public void SetImageBitmap(Bitmap bm)
        {
            Drawable = bm == null ? null : new BitmapDrawable(Context.Resources, bm);
        }

        public void SetImageDrawable(Drawable drawable)
        {
            Drawable = drawable;
        }
    }
}
