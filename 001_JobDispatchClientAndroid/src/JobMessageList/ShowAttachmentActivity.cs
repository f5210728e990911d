/*
 * Shows a job message attachment in one of two ways. Docx, Xls, Xlsx and Pdf types, and any
 * attachment without a file name, are loaded from their URL into the activity's WebView. Other
 * types are downloaded into the external Downloads folder and handed to an outside viewer app.
 * Both ways show a cancelable spinner whose text ChangeProgress updates and which LoadFinished
 * dismisses. Cancelling sets a flag that stops a finished download from opening, deletes the
 * partial file and closes the activity.
 */
using System;
using System.IO;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Webkit;
using JobDispatch.Client.Android.Base;
using JobDispatch.Client.Android.Infrastructure.WebClient;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;

namespace JobDispatch.Client.Android.JobMessageList
{
    [Activity(Name = "fleetwork.activity.showattachmentactivity", Theme = "@style/Theme.NoTitle")]
    public class ShowAttachmentActivity : JobDispatchActivity, IDialogInterfaceOnCancelListener
    {
        /// <summary>
        /// Created by ShowProgressBar and null until then, which ChangeProgress and the
        /// parameterless LoadFinished check for.
        /// </summary>
        private ProgressDialog _progress;
        private AttachmentTypeEnum _attachmentType;

        /// <summary>
        /// Resolved only on the download path, so OnCancel can tell a running download from a
        /// WebView load by whether this is non-null.
        /// </summary>
        private IWebClientService _webClient;
        private WebView _webView;
        /// <summary>
        /// Set by OnCancel so a download that completes afterwards does not launch a viewer through
        /// OpenAttachment.
        /// </summary>
        private bool _isCanceled = false;

        private string _attachmentFileName;
        private string _url;
        private string _title;

        private static readonly Logger Log = Logger.Create(MethodInfo.GetCurrentMethod().DeclaringType);

        protected override void OnCreate(Bundle bundle)
        {
            MenuItemsMask = (uint)MenuItemEnum.None;

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ShowAttachmentActivity);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            _title = Intent.GetStringExtra("JobName");
            _url = Intent.GetStringExtra("urlToShow");
            _attachmentFileName = Intent.GetStringExtra("attachmentFileName");
            // A missing extra reads as 0 cast to the enum.
            _attachmentType = (AttachmentTypeEnum)Intent.GetIntExtra("attachmentType", 0);

            Title = string.IsNullOrEmpty(_title) ? Resources.GetString(Resource.String.attachment_title) : _title;

            var isWebViewNeeded = _attachmentType == AttachmentTypeEnum.Docx ||
                                  (_attachmentType == AttachmentTypeEnum.Xls ||
                                  _attachmentType == AttachmentTypeEnum.Xlsx ||
                                  _attachmentType == AttachmentTypeEnum.Pdf);

            FlurryService.LogEvent("ShowAttachmentActivity.Activity.OnCreate");

            // Without a file name there is nowhere to save the download, so even non-WebView types
            // fall through to the WebView branch.
            if (!isWebViewNeeded && !string.IsNullOrEmpty(_attachmentFileName))
            {
                var downloadsPath = Path.Combine(global::Android.OS.Environment.ExternalStorageDirectory.AbsolutePath,
                    global::Android.OS.Environment.DirectoryDownloads);
                // GetFullPath resolves ".." segments, so a name like "../x.apk" becomes a path
                // beside the Downloads folder rather than inside it, which the next check rejects.
                var attachmentPath = Path.GetFullPath(Path.Combine(downloadsPath, _attachmentFileName));

                if (!IsInsideFolder(attachmentPath, downloadsPath))
                {
                    Log.Error(string.Format("{0}: Attachment path is outside the downloads folder!", _attachmentFileName));
                    Finish();
                    return;
                }

                // When external storage is not mounted, the message is only logged and the
                // activity stays open with nothing loaded.
                if (global::Android.OS.Environment.MediaMounted.Equals(global::Android.OS.Environment.ExternalStorageState))
                {
                    // A file already in Downloads is opened directly without downloading it again.
                    if (File.Exists(attachmentPath))
                    {
                        OpenAttachment(attachmentPath);
                    }
                    else
                    {
                        _webClient = App.Container.Resolve<IWebClientService>();
                        // Progress and completion events come from the web client; ChangeProgress
                        // posts its dialog update through RunOnUiThread.
                        _webClient.OnDownloadProgressChanged += ChangeProgress;
                        _webClient.OnDownloadFileCompleted += LoadFinished;

                        ShowProgressBar();

                        _webClient.DownloadFile(_url, attachmentPath);
                    }
                }
                else
                {
                    Log.Info(string.Format("External storage is not ready!"));
                }
            }
            else
            {
                _webView = FindViewById<WebView>(Resource.Id.attachmentWebView);

                // The chrome client feeds page-load percentages to ChangeProgress, and the view
                // client's PageFinished dismisses the spinner.
                var webChrome = new CustomWebChromeClient();
                webChrome.ProgressChanged += ChangeProgress;
                _webView.SetWebChromeClient(webChrome);

                var client = new CustomWebViewClient();
                client.PageFinished += LoadFinished;

                _webView.SetWebViewClient(client);
                _webView.Settings.SetSupportZoom(true);
                _webView.Settings.BuiltInZoomControls = true;
                _webView.Settings.LoadWithOverviewMode = true;
                _webView.Settings.UseWideViewPort = true;
                // Starts the page at 30% scale with pinch zoom available.
                _webView.SetInitialScale(30);

                ShowProgressBar();

                _webView.LoadUrl(_url);
            }
        }

        /// <summary>
        /// Registered on the spinner by ShowProgressBar, so it runs when the user cancels that
        /// dialog, for example with Back.
        /// </summary>
        public void OnCancel(IDialogInterface dialog)
        {
            _isCanceled = true;

            if (_webClient != null)
            {
                // CancelDownloadFile returns the path of the partial file, which is removed after
                // the spinner is dismissed.
                var attachmentPath = _webClient.CancelDownloadFile();
                LoadFinished();
                DeleteAttachment(attachmentPath);
            }

            // In the WebView branch _webClient is null, so cancelling only closes the activity.
            Finish();
        }

        private bool _isFirstLoad = true;
        private string _loadingText;

        /// <summary>
        /// Builds a new indeterminate spinner on each call, so progress appears only as message
        /// text.
        /// </summary>
        private void ShowProgressBar()
        {
            _loadingText = Resources.GetString(Resource.String.attachment_loading);
            _progress = new ProgressDialog(this) { Indeterminate = true };
            _progress.SetOnCancelListener(this);
            _progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            _progress.SetMessage(_loadingText);
            _progress.Show();
        }

        /// <summary>
        /// Maps the file extension to a MIME type and sends an ACTION_VIEW intent. The finally
        /// block closes this activity whether or not a viewer was launched, including on cancel,
        /// error or unknown type.
        /// </summary>
        private void OpenAttachment(string attachmentPath)
        {
            if (_isCanceled)
            {
                return;
            }

            try
            {
                var extension = Path.GetExtension(attachmentPath);
                var mimeType = string.Empty;

                if (!string.IsNullOrEmpty(extension))
                {
                    // MimeTypeMap expects the extension without its dot, e.g. ".pdf" becomes
                    // "pdf".
                    mimeType = MimeTypeMap.Singleton.GetMimeTypeFromExtension(extension.Replace(".", ""));
                }
                else
                {
                    Log.Error(string.Format("{0}: Unknown extension!", attachmentPath));
                }

                // An unknown extension yields a null or empty type, so nothing is launched and the
                // case is only logged.
                if (!string.IsNullOrEmpty(mimeType))
                {
                    var openFileIntent = new global::Android.Content.Intent(global::Android.Content.Intent.ActionView);
                    openFileIntent.SetDataAndType(global::Android.Net.Uri.FromFile(new Java.IO.File(attachmentPath)), mimeType);
                    StartActivity(openFileIntent);
                }
                else
                {
                    Log.Error(string.Format("{0}: Unknown MimeType!", attachmentPath));
                }
            }
            catch (Exception exc)
            {
                Log.Error(exc.ToString());
            }
            finally
            {
                Finish();
            }
        }

        /// <summary>
        /// Example: with folder "/sdcard/Download", "/sdcard/Download/a.pdf" gives true, while
        /// "/sdcard/x.pdf" (from "../x.pdf") gives false.
        /// </summary>
        private static bool IsInsideFolder(string path, string folder)
        {
            // The appended separator keeps a sibling such as "/sdcard/Downloads2/a" from matching
            // the prefix "/sdcard/Download".
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.Ordinal);
        }

        /// <summary>
        /// Skips an empty path, unmounted storage or a missing file, and logs rather than rethrows
        /// errors because it runs inside the cancel handler.
        /// </summary>
        private void DeleteAttachment(string attachmentPath)
        {
            try
            {
                if (!string.IsNullOrEmpty(attachmentPath) &&
                    global::Android.OS.Environment.MediaMounted.Equals(global::Android.OS.Environment.ExternalStorageState) &&
                    File.Exists(attachmentPath))
                {
                    File.Delete(attachmentPath);
                }
            }
            catch(Exception exc)
            {
                Log.Error(exc.ToString());
            }
        }

        private void ChangeProgress(int newProgress)
        {
            RunOnUiThread(
                () =>
                {
                    if (_progress != null)
                    {
                        // The first report only sets the plain loading text, and its percentage is
                        // dropped.
                        if (_isFirstLoad)
                        {
                            _progress.SetMessage(_loadingText);
                            _isFirstLoad = false;
                            return;
                        }
                        // Example: 45 shows the loading text followed by "45%".
                        _progress.SetMessage(string.Format(_loadingText + "{0}%", newProgress));
                    }
                }
            );
        }

        private void LoadFinished()
        {
            RunOnUiThread(() =>
            {
                if (_progress != null && _progress.IsShowing)
                {
                    _progress.Dismiss();
                }
            });
        }

        /// <summary>
        /// Download completion handler. On error the spinner stays open showing the exception text
        /// until the user cancels it. On success it dismisses the spinner and then opens the file.
        /// </summary>
        private void LoadFinished(Exception exception, string destination)
        {
            if (exception != null)
            {
                _progress.SetMessage(exception.ToString());
            }
            else
            {
                LoadFinished();
                OpenAttachment(destination);
            }
        }
    }
}
