/*
 * Passes WebView load progress on to the ProgressChanged event after the base handling, for
 * screens that subscribe to it.
 */
using Android.Webkit;
using System;

namespace JobDispatch.Client.Android.Infrastructure.WebClient
{
	public class CustomWebChromeClient : WebChromeClient
	{
		public event Action<int> ProgressChanged;

		public override void OnProgressChanged(WebView view, int newProgress)
		{
			base.OnProgressChanged(view, newProgress);

			if (ProgressChanged != null)
				ProgressChanged(newProgress);
		}
	}
}
