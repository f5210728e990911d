/*
 * Downloads job message images, shrinks them to previews and caches them in two tiers: a database
 * row per image URI and an in-memory bitmap cache. DownloadImage records an InProgress row and
 * starts an asynchronous read. The completion handler marks the row, copies the response into
 * bytes and queues ProcessDownloadedImage on the thread pool, which stores the preview and raises
 * ImageDownloaded. TryGetImage answers from memory first, then from the database, promoting
 * database hits into memory. One shared instance holds the preview size of the latest request, and
 * its constructor sets process-wide certificate checking and TLS versions.
 */
using System;
using System.Threading;
using Android.App;
using Android.Database;
using Android.Graphics;
using Android.OS;
using Android.Provider;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using System.Net;
using System.Reflection;
using System.Net.Security;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using JobDispatch.Client.Core.Business.Shared;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    using WebClient = System.Net.WebClient;

    public class ImageService
    {
        private static readonly Logger Log = Logger.Create(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created at type initialisation, which is when the constructor's ServicePointManager
        /// setup runs.
        /// </summary>
        private static readonly ImageService _instance = new ImageService();
        /// <summary>
        /// Serialises copying of the response stream with cache lookups in TryGetImage; preview
        /// generation and the database write run outside it on a thread-pool thread.
        /// </summary>
        private readonly object _lock = new object();

        public static ImageService Instance
        {
            get { return _instance; }
        }

        protected ImageService()
        {
            // Both settings are global to ServicePointManager, so they apply to every request that
            // goes through it, not only image downloads.
            ServicePointManager.ServerCertificateValidationCallback += ValidateRemoteCertificate;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
        }

        /// <summary>
        /// Shared by all downloads: a preview is generated with whatever size the most recent
        /// DownloadImage call set, not necessarily the size requested for that image.
        /// </summary>
        private int _previewImageHeight;
        private int _previewImageWidth;


        // Declare the event using EventHandler<T>
        public event EventHandler ImageDownloaded;

        protected void OnImageDownloaded(EventArgs e)
        {
            if (ImageDownloaded != null)
                ImageDownloaded(this, e);
        }

        public void DownloadImage(string imageUri, long jobId, int requestedWidth, int requestedHeight)
        {
            _previewImageHeight = requestedHeight;
            _previewImageWidth = requestedWidth;

            // The width is appended with '&', so imageUri is expected to carry a query string
            // already; '?id=7' with width 300 gives '?id=7&width=300'.
            var resolvedUrl = string.Format("{0}&width={1}", imageUri, requestedWidth);

            Log.InfoFormat("Downloading image: '{0}' for job:{1}", resolvedUrl, jobId);
            var webClientImageDownloader = new WebClient();
            webClientImageDownloader.OpenReadCompleted += webClientImageDownloader_OpenReadCompleted;
            // BaseAddress carries the unsuffixed URI to the completion handler, where it serves as
            // the database and memory-cache key; the jobId travels as the async user state.
            webClientImageDownloader.BaseAddress = imageUri;

            // A URI with no row gets an InProgress row and a download. An existing row is
            // downloaded again only when MissingMessagingImage reports it; otherwise nothing is
            // requested.
            if (!JobDispatchDatabase.ExistMessagingImage(imageUri))
            {
                var data = new MessagingImagesCache(imageUri, (byte)DownloadState.InProgress, null, jobId);

                JobDispatchDatabase.InsertMessagingImage(data);
                webClientImageDownloader.OpenReadAsync(new System.Uri(resolvedUrl, UriKind.Absolute), jobId);
            }
            else if (JobDispatchDatabase.MissingMessagingImage(imageUri))
            {
                webClientImageDownloader.OpenReadAsync(new System.Uri(resolvedUrl, UriKind.Absolute), jobId);
            }
        }

        private void webClientImageDownloader_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            var webClient = sender as WebClient;
            // If the request was not canceled and did not throw
            // an exception, display the resource.
            if (webClient != null)
            {
                // The row is set to Downloaded whether or not the request failed; on success it
                // moves to Completed once the preview is stored.
                var url = webClient.BaseAddress;
                var jobId = (long)e.UserState;
                MessagingImagesCache cache = JobDispatchDatabase.GetMessagingImage(url);
                cache.State = (byte)DownloadState.Downloaded;
                JobDispatchDatabase.UpdateMessagingImage(cache);

                if (e.Error == null)
                {
                    lock (_lock)
                    {
                        var downloadedImage = ReadFully(e.Result);

                        // The preview is generated off the completion callback; ImageDownloaded
                        // fires once it is cached, so listeners find it.
                        ThreadPool.QueueUserWorkItem(o => ProcessDownloadedImage(downloadedImage, url, jobId));
                    }

                }
                else
                {
                    Log.Fatal("Downloading message image fails. Details:", e.Error);
                }

            }
        }

        /// <summary>
        /// Copies the stream in reads of at most 16 KB until Read returns 0; for example, a 40 KB
        /// body may arrive as 16, 16 and 8 KB.
        /// </summary>
        private static byte[] ReadFully(Stream input)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);

                }
                return ms.ToArray();
            }
        }

        private void ProcessDownloadedImage(byte[] downloadedImage, string url, long jobId)
        {
            InsertImageToCache(url, downloadedImage, jobId);
            this.OnImageDownloaded(EventArgs.Empty);
        }

        /// <summary>
        /// Checks the memory cache, then the database row; a row with data is decoded and added to
        /// memory so later lookups skip decoding. Returns null when neither has data, with the
        /// warning as the only other effect.
        /// </summary>
        public Bitmap TryGetImage(string key, int requestedWidth, int requestedHeight)
        {
            lock (_lock)
            {
                var imageFromCache = MemoryCacheService.Instance.GetBitmapFromCache(key);

                if (imageFromCache != null)
                {
                    return imageFromCache;
                }

                var sqliteCacheData = JobDispatchDatabase.GetMessagingImage(key);

                if (sqliteCacheData != null && sqliteCacheData.Data != null)
                {
                    imageFromCache = BitmapFactory.DecodeByteArray(sqliteCacheData.Data, 0, sqliteCacheData.Data.Length);
                    MemoryCacheService.Instance.AddImageToCache(key, imageFromCache);
                }
                else
                {

                    Log.WarnFormat("Image with key: '{0}' missing in cache. It will be going to be downloaded.", key);
                }

                return imageFromCache;
            }
        }

        public void InsertImageToCache(string key, byte[] data, long jobId)
        {
            // Expects the row created by DownloadImage to exist. It is updated in place with
            // Completed state and a preview scaled to the stored size, and the memory cache
            // receives the preview bytes, not the original.
            var messagingImagesCache = JobDispatchDatabase.GetMessagingImage(key);
            messagingImagesCache.State = (byte)DownloadState.Completed;
            messagingImagesCache.Data = ImageUtils.GeneratePreviewFromByteArray(data, _previewImageWidth,
                _previewImageHeight);//generate small image
            JobDispatchDatabase.UpdateMessagingImage(messagingImagesCache);

            MemoryCacheService.Instance.AddImageToCache(key, messagingImagesCache.Data);
        }

        public void InsertImageToCache(string key, Bitmap image, long jobId)
        {
            // Unlike the byte-array overload, this inserts a new row holding the full image bytes;
            // a null bitmap stores null data.
            byte[] data = image != null ? ImageUtils.TransformBitmapToByteArray(image) : null;
            var messagingImage = new MessagingImagesCache(key, (byte)DownloadState.Completed, data, jobId);

            //Save image to database
            JobDispatchDatabase.InsertMessagingImage(messagingImage);

            //Insert full image to memory cache
            MemoryCacheService.Instance.AddImageToCache(key, data);
        }

        /// <summary>
        /// Accepts a server certificate only when there are no SSL policy errors; otherwise it logs
        /// the subject and the error and rejects the connection.
        /// </summary>
        private static bool ValidateRemoteCertificate(
           object sender,
           X509Certificate cert,
           X509Chain chain,
           SslPolicyErrors error)
        {

            if (error == SslPolicyErrors.None)
                return true;

            Log.WarnFormat("X509Certificate [{0}] Policy Error: '{1}'",
                cert != null ? cert.Subject : string.Empty, error.ToString());

            return false;
        }

        public ImageInfoModel GetImageInfo(Activity activity, global::Android.Net.Uri uri)
        {
            var model = new ImageInfoModel();
            // Below KitKat, the activity-managed query uses MediaStore column names; from KitKat
            // on, ContentResolver.Query uses OpenableColumns. A null cursor or no rows leaves
            // DisplayName null and FileSize 0.
            if (Build.VERSION.SdkInt < BuildVersionCodes.Kitkat)
            {
                string[] projection = { MediaStore.MediaColumns.DisplayName, MediaStore.MediaColumns.Size };
                ICursor metaCursor = activity.ManagedQuery(uri, projection, null, null, null);
                try
                {
                    if (metaCursor != null)
                    {
                        // GetColumnIndexOrThrow throws if the provider lacks either column, before
                        // any row is read; the finally block still disposes the cursor.
                        var nameIndex = metaCursor.GetColumnIndexOrThrow(projection[0]);
                        var sizeIndex = metaCursor.GetColumnIndexOrThrow(projection[1]);

                        // As on the newer branch, a cursor with no rows leaves the defaults.
                        if (metaCursor.MoveToFirst())
                        {
                            model.DisplayName = metaCursor.GetString(nameIndex);
                            model.FileSize = metaCursor.GetLong(sizeIndex);
                        }
                    }
                }
                finally
                {
                    metaCursor?.Dispose();
                }
            }
            else
            {
                ICursor cursor = activity.ContentResolver.Query(uri, null, null, null, null, null);
                try
                {
                    if (cursor != null && cursor.MoveToFirst())
                    {
                        model.DisplayName = cursor.GetString(cursor.GetColumnIndex(OpenableColumns.DisplayName));
                        model.FileSize = cursor.GetLong(cursor.GetColumnIndex(OpenableColumns.Size));
                    }
                }
                finally
                {
                    cursor?.Close();
                }
            }

            return model;
        }

    }
}
