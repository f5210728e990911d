// Stand-in of android.graphics.drawable.LayerDrawable (Mono.Android): drawables stacked in order.
namespace Android.Graphics.Drawables
{
    public class LayerDrawable : Drawable
    {
        public LayerDrawable(Drawable[] layers)
        {
            Layers = layers;
        }

        public Drawable[] Layers { get; }
    }
}
