// Stand-in of android.graphics.drawable.BitmapDrawable (Mono.Android): a drawable of a bitmap.
using Android.Content.Res;

namespace Android.Graphics.Drawables
{
    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Resources res, Bitmap bitmap)
        {
            Bitmap = bitmap;
            if (bitmap != null)
            {
                Bounds = new Rect(0, 0, bitmap.Width, bitmap.Height);
            }
        }

        public Bitmap Bitmap { get; }
    }
}
