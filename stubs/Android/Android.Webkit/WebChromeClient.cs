// Stand-in of android.webkit.WebChromeClient (Mono.Android): a web view's load progress.
namespace Android.Webkit
{
    public class WebChromeClient : Java.Lang.Object
    {
        public virtual void OnProgressChanged(WebView view, int newProgress)
        {
        }
    }
}
