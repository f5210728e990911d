// Stand-in of android.graphics.BitmapFactory (Mono.Android): decodes PNG/JPEG/BMP/GIF bytes for real.
using System;
using System.IO;
using StbImageSharp;

namespace Android.Graphics
{
    public class BitmapFactory : Java.Lang.Object
    {
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            return DecodeByteArray(data, offset, length, null);
        }

        /// <summary>
        /// Returns null when the bytes are no image, or when options ask only for the bounds
        /// (then OutWidth/OutHeight are set). InSampleSize is rounded down to a power of two.
        /// </summary>
        public static Bitmap DecodeByteArray(byte[] data, int offset, int length, Options opts)
        {
            // Null data throws IndexOutOfRangeException in this stub, unlike Android, which throws
            // a NullPointerException.
            if (data == null || offset < 0 || length < 0 || offset + length > data.Length)
            {
                throw new IndexOutOfRangeException();
            }

            try
            {
                if (opts != null && opts.InJustDecodeBounds)
                {
                    var info = ImageInfo.FromStream(new MemoryStream(data, offset, length, false));
                    if (info == null)
                    {
                        opts.OutWidth = opts.OutHeight = -1;
                        return null;
                    }
                    var boundsSample = SampleSize(opts.InSampleSize);
                    opts.OutWidth = (info.Value.Width + boundsSample - 1) / boundsSample;
                    opts.OutHeight = (info.Value.Height + boundsSample - 1) / boundsSample;
                    return null;
                }

                // StbImageSharp sets the formats here, so WebP, which Android decodes, fails to
                // decode, while TGA and PSD, which Android rejects, decode.
                var image = ImageResult.FromMemory(offset == 0 && length == data.Length ? data : data.AsSpan(offset, length).ToArray(),
                    ColorComponents.RedGreenBlueAlpha);
                var bitmap = new Bitmap(image.Width, image.Height, image.Data);
                var sample = SampleSize(opts?.InSampleSize ?? 1);
                if (sample > 1)
                {
                    bitmap = Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, image.Width / sample), Math.Max(1, image.Height / sample), false);
                }
                if (opts != null)
                {
                    opts.OutWidth = bitmap.Width;
                    opts.OutHeight = bitmap.Height;
                }
                return bitmap;
            }
            catch (Exception)
            {
                if (opts != null)
                {
                    opts.OutWidth = opts.OutHeight = -1;
                }
                return null;
            }
        }

        private static int SampleSize(int requested)
        {
            var sample = 1;
            while (sample * 2 <= requested)
            {
                sample *= 2;
            }
            return sample;
        }

        public class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds;
            public int InSampleSize;
            public int OutHeight;
            public int OutWidth;
        }
    }
}
