// Stand-in of android.webkit.WebViewClient (Mono.Android): what a web view tells about page loads.
using Android.Graphics;
using Android.Net.Http;

namespace Android.Webkit
{
    /// <summary>
    /// It lacks ShouldOverrideUrlLoading, which Android's WebViewClient has for deciding on
    /// navigations.
    /// </summary>
    public class WebViewClient : Java.Lang.Object
    {
        public virtual void OnPageStarted(WebView view, string url, Bitmap favicon)
        {
        }

        public virtual void OnPageFinished(WebView view, string url)
        {
        }

        public virtual void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
        }

        public virtual void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            handler.Cancel();
        }
    }
}
