/*
 * Web view client that logs page load errors and shows them as a short toast, cancels loads that
 * hit an SSL error, and raises PageFinished after each finished page.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Android.Net.Http;
using Java.Lang;
using JobDispatch.Client.Core.Utils;
using System.Reflection;

namespace JobDispatch.Client.Android.Infrastructure.WebClient
{
	public class CustomWebViewClient : WebViewClient
	{
		/// <summary>
		/// Raised after the base OnPageFinished handling; nothing is raised when there are no
		/// subscribers.
		/// </summary>
		public event Action PageFinished;
        static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        public override void OnReceivedError(WebView view, ClientError errorCode, string description, string failingUrl)
        {
            Log.ErrorFormat("ShowAttachmentActivity:CustomWebViewClient [ERROR: {0} FAILINGURL: {1}]", description, failingUrl);
            Toast.MakeText(Application.Context, "Error: " + description, ToastLength.Short).Show();
            base.OnReceivedError(view, errorCode, description, failingUrl);
        }

        public override void OnReceivedSslError(WebView view, SslErrorHandler handler, SslError error)
        {
            Log.WarnFormat($"ShowAttachmentActivity:CustomWebViewClient [SSL ERROR: {error}]");
            // Cancel stops the load, so a page with a certificate error is never shown; the error
            // is only logged as a warning.
            handler.Cancel();
        }

        public override void OnPageFinished(WebView view, string url)
		{
			base.OnPageFinished(view, url);

			if (PageFinished != null)
				PageFinished();
		}
	}
}
