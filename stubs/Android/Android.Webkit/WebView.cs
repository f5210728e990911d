// Stand-in of android.webkit.WebView (Mono.Android): loads a page for real (HTTP GET) off the UI
// thread, keeps its address and title, and reports progress, the finished page or the error to its
// clients on the UI thread, as Android's WebView does. Nothing is rendered.
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Widget;

namespace Android.Webkit
{
    public class WebView : AbsoluteLayout
    {
        private static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        private WebViewClient _webViewClient = new WebViewClient();
        private WebChromeClient _webChromeClient = new WebChromeClient();

        public WebView(Context context) : base(context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        public string Title { get; private set; }

        public int Progress { get; private set; }

        public int InitialScale { get; private set; }

        public void SetWebViewClient(WebViewClient client)
        {
            _webViewClient = client ?? new WebViewClient();
        }

        public void SetWebChromeClient(WebChromeClient client)
        {
            _webChromeClient = client ?? new WebChromeClient();
        }

        public void SetInitialScale(int scaleInPercent)
        {
            InitialScale = scaleInPercent;
        }

        public void LoadUrl(string url)
        {
            Url = url;
            Title = null;
            Progress = 0;
            _webViewClient.OnPageStarted(this, url, null);
            // The page is fetched as text by HttpClient, with no rendering or scripts, and a
            // certificate failure comes back as a Connect error instead of through
            // OnReceivedSslError as on Android.
            Task.Run(async () =>
            {
                string error = null;
                var code = ClientError.Unknown;
                string page = null;
                try
                {
                    using (var response = await Http.GetAsync(url))
                    {
                        page = await response.Content.ReadAsStringAsync();
                    }
                }
                catch (HttpRequestException e)
                {
                    error = e.Message;
                    code = ClientError.Connect;
                }
                catch (TaskCanceledException)
                {
                    error = "The connection to the server timed out.";
                    code = ClientError.Timeout;
                }
                catch (Exception e) when (e is InvalidOperationException || e is NotSupportedException || e is UriFormatException)
                {
                    error = e.Message;
                    code = ClientError.UnsupportedScheme;
                }
                Post(() =>
                {
                    if (Url != url)
                    {
                        return;
                    }
                    if (error != null)
                    {
                        _webViewClient.OnReceivedError(this, code, error, url);
                    }
                    else
                    {
                        var title = Regex.Match(page ?? string.Empty, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                        Title = title.Success ? title.Groups[1].Value.Trim() : url;
                    }
                    // Progress jumps from 0 to 100 with a single OnProgressChanged call, while
                    // Android also reports steps in between.
                    Progress = 100;
                    _webChromeClient.OnProgressChanged(this, 100);
                    _webViewClient.OnPageFinished(this, url);
                });
            });
        }

        private static void Post(Action action)
        {
            var looper = Looper.MainLooper;
            if (looper == null)
            {
                action();
            }
            else
            {
                new Handler(looper).Post(action);
            }
        }
    }
}
