// Stand-in of Android.Graphics.Color (Mono.Android): an ARGB colour value.
namespace Android.Graphics
{
    public struct Color
    {
        public Color(int argb)
        {
            ToArgb = argb;
        }

        public Color(byte r, byte g, byte b, byte a = 255)
        {
            ToArgb = (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static Color Black => new Color(unchecked((int)0xFF000000));
        public static Color DarkRed => new Color(unchecked((int)0xFF8B0000));
        public static Color Transparent => new Color(0);
        public static Color White => new Color(unchecked((int)0xFFFFFFFF));

        /// <summary>
        /// This is a property in this stub, while in Mono.Android ToArgb is a method.
        /// </summary>
        public int ToArgb { get; }

        public byte A => (byte)(ToArgb >> 24);
        public byte R => (byte)(ToArgb >> 16);
        public byte G => (byte)(ToArgb >> 8);
        public byte B => (byte)ToArgb;

        public static Color Rgb(int red, int green, int blue)
        {
            return new Color((byte)red, (byte)green, (byte)blue);
        }

        public static implicit operator int(Color color)
        {
            return color.ToArgb;
        }

        public override string ToString()
        {
            return "#" + ((uint)ToArgb).ToString("X8");
        }
    }
}
