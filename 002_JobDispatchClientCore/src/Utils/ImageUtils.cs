/*
 * Builds preview images on Android. A file or byte array is decoded at a reduced sample size, then
 * scaled to fit inside a requested box while keeping its aspect ratio, and can be re-encoded as
 * PNG bytes. GeneratePreviewBitmapFromByteArray is the core step: the file and byte-array entry
 * points wrap it, and CalculateInSampleSize supplies its subsampling factor. DpToPx converts
 * density-independent pixels to physical pixels.
 */
#region Using Directives

using System.IO;
using Android.App;
using Android.Graphics;

#endregion

namespace JobDispatch.Client.Core.Utils
{
    public static class ImageUtils
    {
        public static int DpToPx(this int dp, Activity activity)
        {
            // Adding 0.5 before the cast rounds to the nearest pixel: 3 dp at density 1.5 is 4.5,
            // and adding 0.5 gives 5 after truncation.
            return (int)(dp * activity.Resources.DisplayMetrics.Density + 0.5f);
        }

        public static Bitmap GeneratePreviewBitmapFromLocalAttachment(string path, int requestedWidth, int requestedHeight)
        {
            var data = File.ReadAllBytes(path);
            return GeneratePreviewBitmapFromByteArray(data, requestedWidth, requestedHeight);
        }

        public static byte[] TransformBitmapToByteArray(Bitmap image)
        {
            byte[] bitmapData;

            using (var ms = new MemoryStream())
            {
                // PNG is lossless, and Android ignores the quality argument for it.
                image.Compress(Bitmap.CompressFormat.Png, 0, ms);
                bitmapData = ms.ToArray();
            }

            return bitmapData;
        }

        public static Bitmap GeneratePreviewBitmapFromByteArray(byte[] data, int reqWidth, int reqHeight)
        {
            if (data == null)
            {
                return null;
            }

            // This first pass only reads the dimensions into OutWidth and OutHeight, without
            // allocating pixels.
            var options = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeByteArray(data, 0, data.Length, options);

            // The second pass decodes the pixels, subsampled by the computed factor.
            // InJustDecodeBounds must be reset first, or no bitmap is returned.
            options.InSampleSize = CalculateInSampleSize(options, reqWidth, reqHeight);
            options.InJustDecodeBounds = false;
            Bitmap reducedBitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length, options);
            var currentWidth = reducedBitmap.Width;
            var currentHeight = reducedBitmap.Height;

            Bitmap scaledBitmap;
            int width, height;

            // When the image is too wide, width sets the scale unless the height would still overflow,
            // and the aspect ratio is kept, so 800x600 in a 400x400 box gives 400x300.
            if (reqWidth >= currentWidth)
            {
                if (reqHeight >= currentHeight)
                {
                    // Use reduced version
                    scaledBitmap = reducedBitmap;
                }
                else
                {
                    // Only the height overflows here, so the height is fixed to the box and the
                    // width follows the ratio.
                    height = reqHeight;
                    width = currentWidth * reqHeight / currentHeight;
                    scaledBitmap = Bitmap.CreateScaledBitmap(reducedBitmap, width, height, false);
                }
            }
            else
            {
                width = reqWidth;
                height = currentHeight * reqWidth / currentWidth;
                // When the width-fitted height is still too tall, the height sets the scale
                // instead.
                if (height > reqHeight)
                {
                    height = reqHeight;
                    width = currentWidth * reqHeight / currentHeight;
                }
                scaledBitmap = Bitmap.CreateScaledBitmap(reducedBitmap, width, height, false);
            }

            return scaledBitmap;
        }

        public static byte[] GeneratePreviewFromByteArray(byte[] data, int reqWidth, int reqHeight)
        {
            var scaledBitmap = GeneratePreviewBitmapFromByteArray(data, reqWidth, reqHeight);
            return TransformBitmapToByteArray(scaledBitmap);
        }

        /// <summary>
        /// Returns the integer factor by which BitmapFactory subsamples; 1 means full size. The
        /// ratio is truncated: a 4000 by 3000 image requested at 400 by 400 gives 3000 / 400 = 7.5,
        /// which becomes 7.
        /// </summary>
        public static int CalculateInSampleSize(BitmapFactory.Options options, int reqWidth, int reqHeight)
        {
            // Raw height and width of image
            float height = options.OutHeight;
            float width = options.OutWidth;
            double inSampleSize = 1;

            if (height > reqHeight || width > reqWidth)
            {
                inSampleSize = width > height
                                   ? (height / reqHeight)
                                   : (width / reqWidth);
            }

            return (int)inSampleSize;
        }
    }
}
