// Stand-in of android.net.http.SslError (Mono.Android): a certificate error a web page met.
namespace Android.Net.Http
{
    public class SslError : Java.Lang.Object
    {
        public SslError(int error, string url)
        {
            PrimaryError = error;
            Url = url;
        }

        public int PrimaryError { get; }

        public string Url { get; }
    }
}
