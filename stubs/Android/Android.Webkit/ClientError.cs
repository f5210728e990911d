// Stand-in of Mono.Android's ClientError (android.webkit.WebViewClient ERROR_* codes).
namespace Android.Webkit
{
    public enum ClientError
    {
        Unknown = -1,
        HostLookup = -2,
        Connect = -6,
        Timeout = -8,
        UnsupportedScheme = -10,
    }
}
