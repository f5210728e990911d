// Stand-in of ZXing.Net.Mobile's MobileBarcodeScanningOptions: how the camera scanner analyses frames.
using System.Collections.Generic;
using ZXing;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public int DelayBetweenAnalyzingFrames { get; set; } = 150;

        public int InitialDelayBeforeAnalyzingFrames { get; set; } = 300;

        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();

        public bool? TryHarder { get; set; }
    }
}
