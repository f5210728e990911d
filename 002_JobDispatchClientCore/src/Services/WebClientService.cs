/*
 * Downloads one file at a time in the background with a single WebClient and re-raises its
 * progress and completion events as plain Action events. The target path is kept in a field so the
 * completion event and CancelDownloadFile can report which file was being written.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class WebClientService : IWebClientService
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly WebClient _webClient;
        private string _destination;

        public event Action<int> OnDownloadProgressChanged;
        public event Action<Exception, string> OnDownloadFileCompleted;

        public WebClientService()
        {
            _webClient = new WebClient();

            _webClient.DownloadProgressChanged +=
                (s, e) =>
                {
                    int progressPercentage = e.ProgressPercentage;
                    if (OnDownloadProgressChanged != null)
                        OnDownloadProgressChanged(progressPercentage);
                };

            _webClient.DownloadFileCompleted += (s, e) =>
            {
                // Null on success; the handler runs after failures and cancellations as well,
                // passing the error together with the path.
                Exception ex = e.Error;
                if (OnDownloadFileCompleted != null)
                    OnDownloadFileCompleted(ex, _destination);
            };
        }

        public void DownloadFile(string url, string destination)
        {
            var uri = new Uri(url);
            // Stored before the download starts so the completion handler, which runs later, reads
            // the path of this download.
            _destination = destination;

            _webClient.DownloadFileAsync(uri, destination);
        }

        public string CancelDownloadFile()
        {
            try
            {
                _webClient.CancelAsync();
            }
            catch (Exception ex)
            {
                Log.Error(ex.ToString());
            }
            // The path is returned even if CancelAsync threw, which is only logged.
            return _destination;
        }
    }
}
