// Stand-in of android.webkit.SslErrorHandler (Mono.Android): the answer to a certificate error.
namespace Android.Webkit
{
    public class SslErrorHandler : Java.Lang.Object
    {
        internal SslErrorHandler()
        {
        }

        public bool IsCancelled { get; private set; }

        public void Cancel()
        {
            IsCancelled = true;
        }
    }
}
