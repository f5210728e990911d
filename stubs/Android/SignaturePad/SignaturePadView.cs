// Stand-in of Xamarin's SignaturePad (SignaturePad.SignaturePadView, Android): a pad the Device signs
// on (strokes of points, see AddStroke); GetImage draws the strokes for real into a bitmap in the
// stroke colour over the background colour, cropped to the strokes when asked.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace SignaturePad
{
    public class SignaturePadView : RelativeLayout
    {
        /// <summary>
        /// The pad is fixed at 720 by 400 pixels here, while the real view takes its size from its
        /// layout on screen.
        /// </summary>
        private const int PadWidth = 720;
        private const int PadHeight = 400;
        private readonly List<float[]> _strokes = new List<float[]>();

        public SignaturePadView(Context context) : base(context)
        {
            Caption = new TextView(context);
            SignaturePrompt = new TextView(context) { Text = "X" };
            ClearLabel = new TextView(context) { Text = "Clear" };
            AddView(Caption);
            AddView(SignaturePrompt);
            AddView(ClearLabel);
            ClearLabel.Click += (sender, args) => Clear();
        }

        public TextView Caption { get; }

        public TextView SignaturePrompt { get; }

        public TextView ClearLabel { get; }

        public Color BackgroundColor { get; set; } = Color.White;

        public Color StrokeColor { get; set; } = Color.Black;

        public float StrokeWidth { get; set; } = 2f;

        public bool UseBitmapBuffer { get; set; }

        public bool IsBlank => _strokes.Count == 0;

        /// <summary>Stand-in only: the number of strokes drawn on the pad.</summary>
        public int StrokeCount => _strokes.Count;

        /// <summary>Stand-in only: the Device's finger draws one stroke through the points x0,y0,x1,y1,… (pad pixels, 720 x 400).</summary>
        public void AddStroke(float[] points)
        {
            if (points == null || points.Length < 2 || points.Length % 2 != 0)
            {
                throw new ArgumentException("A stroke is a list of x,y points.");
            }
            _strokes.Add((float[])points.Clone());
        }

        public void Clear()
        {
            _strokes.Clear();
        }

        public Bitmap GetImage(bool shouldCrop = true, bool keepAspectRatio = true)
        {
            int left = 0, top = 0, right = PadWidth, bottom = PadHeight;
            if (shouldCrop && !IsBlank)
            {
                var margin = (int)Math.Ceiling(StrokeWidth);
                left = Math.Max(0, (int)_strokes.SelectMany(s => s.Where((v, i) => i % 2 == 0)).Min() - margin);
                top = Math.Max(0, (int)_strokes.SelectMany(s => s.Where((v, i) => i % 2 == 1)).Min() - margin);
                right = Math.Min(PadWidth, (int)_strokes.SelectMany(s => s.Where((v, i) => i % 2 == 0)).Max() + margin + 1);
                bottom = Math.Min(PadHeight, (int)_strokes.SelectMany(s => s.Where((v, i) => i % 2 == 1)).Max() + margin + 1);
            }
            int width = right - left, height = bottom - top;
            var pixels = new byte[width * height * 4];
            for (var i = 0; i < width * height; i++)
            {
                SetPixel(pixels, i, BackgroundColor);
            }
            foreach (var stroke in _strokes)
            {
                var count = stroke.Length / 2;
                for (var p = 0; p < count; p++)
                {
                    var next = Math.Min(p + 1, count - 1);
                    DrawLine(pixels, width, height, stroke[2 * p] - left, stroke[2 * p + 1] - top, stroke[2 * next] - left, stroke[2 * next + 1] - top);
                }
            }
            return new Bitmap(width, height, pixels);
        }

        private void DrawLine(byte[] pixels, int width, int height, float x1, float y1, float x2, float y2)
        {
            var steps = Math.Max(1, (int)Math.Ceiling(Math.Max(Math.Abs(x2 - x1), Math.Abs(y2 - y1))));
            var radius = Math.Max(0.5f, StrokeWidth / 2);
            for (var s = 0; s <= steps; s++)
            {
                var cx = x1 + (x2 - x1) * s / steps;
                var cy = y1 + (y2 - y1) * s / steps;
                for (var y = (int)Math.Floor(cy - radius); y <= (int)Math.Ceiling(cy + radius); y++)
                {
                    for (var x = (int)Math.Floor(cx - radius); x <= (int)Math.Ceiling(cx + radius); x++)
                    {
                        if (x >= 0 && y >= 0 && x < width && y < height && (x - cx) * (x - cx) + (y - cy) * (y - cy) <= radius * radius)
                        {
                            SetPixel(pixels, y * width + x, StrokeColor);
                        }
                    }
                }
            }
        }

        private static void SetPixel(byte[] pixels, int index, Color color)
        {
            pixels[index * 4] = color.R;
            pixels[index * 4 + 1] = color.G;
            pixels[index * 4 + 2] = color.B;
            pixels[index * 4 + 3] = color.A;
        }
    }
}
