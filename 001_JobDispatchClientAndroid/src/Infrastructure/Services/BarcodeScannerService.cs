using System.Threading.Tasks;
using Android.Content;
using Android.Media;
using ZXing.Mobile;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    /// <summary>
    /// Implementation of barcode scanner
    /// </summary>
    public class BarcodeScannerService : IBarcodeScannerService
    {
        private readonly MobileBarcodeScanner _scanner;
        private readonly MediaPlayer _player;

        public string BottomText { get; set; }

        public string TopText
        {
            get; set;
        }

        /// <summary>
        /// Implementation of IBarcodeScannerService
        /// </summary>
        /// <param name="context"></param>
        /// <param name="topText">Scanner top text to <see cref="MobileBarcodeScanner"/></param>
        /// <param name="bottomText">Scanner bottom text to <see cref="MobileBarcodeScanner"/></param>
        public BarcodeScannerService(Context context, string topText = "", string bottomText = "")
        {
            TopText = topText;
            BottomText = bottomText;
            _scanner = new MobileBarcodeScanner { UseCustomOverlay = false };
            _player = MediaPlayer.Create(context, Resource.Raw.barcodebeep);
        }

        /// <summary>
        /// Scans the barcode
        /// </summary>
        /// <returns>associated task returns scanned string<see cref="string"/></returns>
        public async Task<string> Scan()
        {
            string val;

            // The torch is toggled on every scan, so its state flips from one call to the next
            // rather than being forced on.
            _scanner.ToggleTorch();
            _scanner.TopText = TopText;
            _scanner.BottomText = BottomText;

            // Frames are analysed every 150 ms, starting 300 ms after the camera opens.
            var options = new MobileBarcodeScanningOptions
            {
                DelayBetweenAnalyzingFrames = 150,
                InitialDelayBeforeAnalyzingFrames = 300
            };

            var result = await _scanner.Scan(options);
            // A cancelled scan gives a null result, which maps to an empty string.
            val = result != null ? result.Text : string.Empty;

            // The beep plays on every return, including after a cancelled scan.
            _player.Start();

            return val;
        }
    }
}
