// Stand-in of android.webkit.MimeTypeMap (Mono.Android): MIME types of file extensions.
using System.Collections.Generic;

namespace Android.Webkit
{
    public class MimeTypeMap : Java.Lang.Object
    {
        /// <summary>
        /// This is a fixed table of 21 extensions; Android's table is far larger, so many
        /// extensions Android knows give null here.
        /// </summary>
        private static readonly Dictionary<string, string> Types = new Dictionary<string, string>
        {
            { "pdf", "application/pdf" }, { "doc", "application/msword" },
            { "docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document" },
            { "xls", "application/vnd.ms-excel" }, { "xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet" },
            { "ppt", "application/vnd.ms-powerpoint" }, { "pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation" },
            { "txt", "text/plain" }, { "htm", "text/html" }, { "html", "text/html" }, { "csv", "text/comma-separated-values" },
            { "jpg", "image/jpeg" }, { "jpeg", "image/jpeg" }, { "png", "image/png" }, { "gif", "image/gif" }, { "bmp", "image/bmp" },
            { "tif", "image/tiff" }, { "tiff", "image/tiff" }, { "zip", "application/zip" }, { "mp3", "audio/mpeg" }, { "mp4", "video/mp4" },
        };

        private MimeTypeMap()
        {
        }

        public static MimeTypeMap Singleton { get; } = new MimeTypeMap();

        public string GetMimeTypeFromExtension(string extension)
        {
            return extension != null && Types.TryGetValue(extension.ToLowerInvariant(), out var type) ? type : null;
        }
    }
}
