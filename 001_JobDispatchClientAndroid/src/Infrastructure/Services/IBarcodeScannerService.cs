using System.Threading.Tasks;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    /// <summary>
    /// TopText and BottomText are set before Scan to label the scanner view.
    /// </summary>
    public interface IBarcodeScannerService
    {
        /// <summary>
        /// The text to display at the bottom of the scanner view
        /// </summary>
        string BottomText { get; set; }

        /// <summary>
        /// The text to display at the top of the scanner view
        /// </summary>
        string TopText { get; set; }

        /// <summary>
        /// Completes with the scanned text once the scanner view returns.
        /// </summary>
        Task<string> Scan();
    }
}
