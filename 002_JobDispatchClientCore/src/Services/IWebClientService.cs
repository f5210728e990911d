/*
 * Downloads a file from a URL to a destination, reports progress as an int and completion with an
 * Exception and a string, and cancels, returning a string.
 */
using System;

namespace JobDispatch.Client.Core.Services
{
    public interface IWebClientService
    {
        event Action<int> OnDownloadProgressChanged;
        event Action<Exception, string> OnDownloadFileCompleted;
        void DownloadFile(string url, string destination);
        string CancelDownloadFile();
    }
}
