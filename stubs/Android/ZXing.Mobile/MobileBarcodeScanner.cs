// Stand-in of ZXing.Net.Mobile's MobileBarcodeScanner (Android): Scan opens the scanner "screen" and
// waits; the Device's `scan VALUE` holds a barcode of VALUE in front of the camera: the value is
// printed as a barcode (Code 128, or QR when it does not fit Code 128) and the frame is decoded by
// ZXing.Net, whose result Scan returns. While open, the scanner is a window over the screen (see
// Android.Views.ShownWindows); Back (Cancel) gives a null result, as the library does. As the library's
// full-screen ZxingActivity, it pauses and stops the app's screen, which resumes after the result.
using System.Collections.Generic;
using Android.Views;
using System.Linq;
using System.Threading.Tasks;
using ZXing;
using ZXing.Common;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanner : IShownWindow
    {
        private static readonly object Sync = new object();
        private static MobileBarcodeScanner _scanning;
        private TaskCompletionSource<Result> _result;
        private MobileBarcodeScanningOptions _options;
        internal ZxingActivity Screen { get; set; }

        public bool UseCustomOverlay { get; set; }

        public string TopText { get; set; }

        public string BottomText { get; set; }

        public bool IsTorchOn { get; private set; }

        /// <summary>Stand-in only: the scanner that is open and waiting for a barcode, or null.</summary>
        public static MobileBarcodeScanner Scanning
        {
            get { lock (Sync) return _scanning; }
        }

        public void ToggleTorch()
        {
            IsTorchOn = !IsTorchOn;
        }

        public Task<Result> Scan()
        {
            return Scan(new MobileBarcodeScanningOptions());
        }

        public Task<Result> Scan(MobileBarcodeScanningOptions options)
        {
            lock (Sync)
            {
                _scanning?.Finish(null);
                _options = options ?? new MobileBarcodeScanningOptions();
                _result = new TaskCompletionSource<Result>(TaskCreationOptions.RunContinuationsAsynchronously);
                _scanning = this;
                ShownWindows.Add(this);
                Android.App.Application.Context.StartActivity(new Android.Content.Intent(Android.App.Application.Context, typeof(ZxingActivity))
                    .AddFlags(Android.Content.ActivityFlags.NewTask));
                return _result.Task;
            }
        }

        public void Cancel()
        {
            Finish(null);
        }

        /// <summary>Stand-in only: the Device holds a barcode of <paramref name="value"/> to the open scanner; false when none is open or the frame does not decode.</summary>
        public static bool Present(string value)
        {
            var scanner = Scanning;
            if (scanner == null || string.IsNullOrEmpty(value))
            {
                return false;
            }
            var result = scanner.Analyze(value);
            if (result == null)
            {
                return false;
            }
            scanner.Finish(result);
            return true;
        }

        private void Finish(Result result)
        {
            TaskCompletionSource<Result> pending;
            lock (Sync)
            {
                pending = _result;
                _result = null;
                if (_scanning == this)
                {
                    _scanning = null;
                }
            }
            ShownWindows.Remove(this);
            pending?.TrySetResult(result);
            Screen?.Finish();
            Screen = null;
        }

        View IShownWindow.ContentView => null;

        IEnumerable<string> IShownWindow.Describe()
        {
            yield return string.Format("barcode scanner: \"{0}\" \"{1}\" (scan VALUE)", TopText, BottomText);
        }

        bool IShownWindow.Press(string choice)
        {
            return false;
        }

        bool IShownWindow.Back()
        {
            Cancel();
            return true;
        }

        private Result Analyze(string value)
        {
            var format = _options.PossibleFormats != null && _options.PossibleFormats.Count > 0 ? _options.PossibleFormats[0]
                : value.All(c => c >= ' ' && c <= '~') ? BarcodeFormat.CODE_128 : BarcodeFormat.QR_CODE;
            var encoding = new Dictionary<EncodeHintType, object> { { EncodeHintType.CHARACTER_SET, "UTF-8" } };
            BitMatrix matrix;
            try
            {
                matrix = new MultiFormatWriter().encode(value, format, 400, 160, encoding);
            }
            catch (System.ArgumentException)
            {
                matrix = new MultiFormatWriter().encode(value, BarcodeFormat.QR_CODE, 300, 300, encoding);
            }
            var luminances = new byte[matrix.Width * matrix.Height];
            for (var y = 0; y < matrix.Height; y++)
            {
                for (var x = 0; x < matrix.Width; x++)
                {
                    luminances[y * matrix.Width + x] = matrix[x, y] ? (byte)0 : (byte)255;
                }
            }
            var source = new RGBLuminanceSource(luminances, matrix.Width, matrix.Height, RGBLuminanceSource.BitmapFormat.Gray8);
            var hints = new Dictionary<DecodeHintType, object> { { DecodeHintType.TRY_HARDER, _options.TryHarder ?? true } };
            try
            {
                return new MultiFormatReader().decode(new BinaryBitmap(new HybridBinarizer(source)), hints);
            }
            catch (ReaderException)
            {
                return null;
            }
        }
    }

    /// <summary>The scanner's camera screen; the open scanner finishes it with its result.</summary>
    [Android.App.Activity(Label = "Scanner")]
    public class ZxingActivity : Android.App.Activity
    {
        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            var scanner = MobileBarcodeScanner.Scanning;
            if (scanner == null)
            {
                Finish();
                return;
            }
            scanner.Screen = this;
        }
    }
}
