// Stand-in of android.graphics.Bitmap (Mono.Android): RGBA pixels in memory, scaled and encoded for real.
using System;
using System.IO;
using StbImageWriteSharp;

namespace Android.Graphics
{
    public sealed class Bitmap : Java.Lang.Object
    {
        internal byte[] Pixels;

        internal Bitmap(int width, int height, byte[] rgbaPixels)
        {
            Width = width;
            Height = height;
            Pixels = rgbaPixels;
        }

        public int Width { get; }

        public int Height { get; }

        /// <summary>Four bytes a pixel, as the stand-in keeps its pixels.</summary>
        public int ByteCount => Width * Height * 4;

        public bool IsRecycled => Pixels == null;

        /// <summary>Scales with the nearest source pixel, or with bilinear filtering when filter is set.</summary>
        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            if (src.IsRecycled)
            {
                throw new InvalidOperationException("Can't scale a recycled bitmap");
            }
            if (dstWidth <= 0 || dstHeight <= 0)
            {
                throw new ArgumentException("width and height must be > 0");
            }

            var result = new byte[dstWidth * dstHeight * 4];
            for (var y = 0; y < dstHeight; y++)
            {
                for (var x = 0; x < dstWidth; x++)
                {
                    var target = (y * dstWidth + x) * 4;
                    if (!filter)
                    {
                        var sx = Math.Min(src.Width - 1, x * src.Width / dstWidth);
                        var sy = Math.Min(src.Height - 1, y * src.Height / dstHeight);
                        Buffer.BlockCopy(src.Pixels, (sy * src.Width + sx) * 4, result, target, 4);
                        continue;
                    }

                    var fx = Math.Max(0, (x + 0.5) * src.Width / dstWidth - 0.5);
                    var fy = Math.Max(0, (y + 0.5) * src.Height / dstHeight - 0.5);
                    int x0 = (int)fx, y0 = (int)fy;
                    int x1 = Math.Min(x0 + 1, src.Width - 1), y1 = Math.Min(y0 + 1, src.Height - 1);
                    double ax = fx - x0, ay = fy - y0;
                    for (var c = 0; c < 4; c++)
                    {
                        var top = src.Pixels[(y0 * src.Width + x0) * 4 + c] * (1 - ax) + src.Pixels[(y0 * src.Width + x1) * 4 + c] * ax;
                        var bottom = src.Pixels[(y1 * src.Width + x0) * 4 + c] * (1 - ax) + src.Pixels[(y1 * src.Width + x1) * 4 + c] * ax;
                        result[target + c] = (byte)Math.Round(top * (1 - ay) + bottom * ay);
                    }
                }
            }
            return new Bitmap(dstWidth, dstHeight, result);
        }

        /// <summary>Writes the image to the stream as PNG (quality ignored) or JPEG.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            // A recycled bitmap or a null stream makes this return false, while Android throws an
            // IllegalStateException or a NullPointerException.
            if (IsRecycled || stream == null)
            {
                return false;
            }

            var writer = new ImageWriter();
            if (format == CompressFormat.Png)
            {
                writer.WritePng(Pixels, Width, Height, ColorComponents.RedGreenBlueAlpha, stream);
            }
            else
            {
                // Quality is clamped to 1 to 100 here, while Android throws an
                // IllegalArgumentException for a value outside 0 to 100.
                writer.WriteJpg(Pixels, Width, Height, ColorComponents.RedGreenBlueAlpha, stream, Math.Clamp(quality, 1, 100));
            }
            return true;
        }

        public void Recycle()
        {
            Pixels = null;
        }

        /// <summary>
        /// Only JPEG and PNG exist here, while Android also has WEBP formats.
        /// </summary>
        public sealed class CompressFormat
        {
            public static readonly CompressFormat Jpeg = new CompressFormat("JPEG");
            public static readonly CompressFormat Png = new CompressFormat("PNG");

            private readonly string _name;

            private CompressFormat(string name)
            {
                _name = name;
            }

            public override string ToString()
            {
                return _name;
            }
        }

        /// <summary>
        /// Config has no values here, unlike Android, which has ARGB_8888 and others.
        /// </summary>
        public sealed class Config
        {
            private Config()
            {
            }
        }
    }
}
