// Stand-in of android.graphics.drawable.Drawable (Mono.Android): drawables are ids only here; a
// drawable knows the resource it came from and its bounds (its intrinsic size, 48 x 48 pixels).
using Android.Graphics;

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        private const int IntrinsicSize = 48;

        protected Drawable()
        {
            Bounds = new Rect(0, 0, IntrinsicSize, IntrinsicSize);
        }

        /// <summary>Stand-in only: the drawable resource this was made from, or 0.</summary>
        public int ResourceId { get; private set; }

        public Rect Bounds { get; set; }

        /// <summary>Stand-in only: the drawable of a resource id (what Resources.GetDrawable answers).</summary>
        public static Drawable FromResourceId(int resourceId)
        {
            return new ResourceDrawable { ResourceId = resourceId };
        }

        private sealed class ResourceDrawable : Drawable
        {
        }
    }
}
