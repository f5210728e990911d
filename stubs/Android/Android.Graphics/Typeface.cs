// Stand-in of android.graphics.Typeface (Mono.Android): a font by family and style (nothing is drawn).
namespace Android.Graphics
{
    public sealed class Typeface : Java.Lang.Object
    {
        public static readonly Typeface Default = new Typeface("sans-serif", TypefaceStyle.Normal);

        private Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        public string Family { get; }

        public TypefaceStyle Style { get; }
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }
}
