// Stand-in of android.content.ContentResolver (Mono.Android): opens file: URIs, and content: URIs of the files the
// user picked on the phone (the Device's "pick"), whose name and size it answers to a query.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Database;
using Android.OS;

namespace Android.Content
{
    public class ContentResolver : Java.Lang.Object
    {
        private const string DocumentsAuthority = "com.android.providers.media.documents";

        private readonly Dictionary<string, string> _published = new Dictionary<string, string>();

        internal ContentResolver()
        {
        }

        /// <summary>Gives a picked file a content: URI, as the phone's document provider does.</summary>
        internal Android.Net.Uri Publish(string file)
        {
            lock (_published)
            {
                var uri = "content://" + DocumentsAuthority + "/document/image%3A" + (_published.Count + 1);
                _published[uri] = Path.GetFullPath(file);
                return Android.Net.Uri.Parse(uri);
            }
        }

        private string FileOf(Android.Net.Uri uri, bool forWriting)
        {
            if (uri.Scheme == "file")
            {
                return uri.Path;
            }
            lock (_published)
            {
                if (!forWriting && uri.Scheme == "content" && _published.TryGetValue(uri.ToString(), out var file))
                {
                    return file;
                }
            }
            throw new FileNotFoundException("No content provider: " + uri);
        }

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            return File.OpenRead(FileOf(uri, false));
        }

        public Stream OpenOutputStream(Android.Net.Uri uri)
        {
            return File.Create(FileOf(uri, true));
        }

        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            return Query(uri, projection, selection, selectionArgs, sortOrder, null);
        }

        /// <summary>One row with the picked file's display name and size; null for a URI no provider serves.</summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder,
                             CancellationSignal cancellationSignal)
        {
            string file;
            lock (_published)
            {
                if (uri.Scheme != "content" || !_published.TryGetValue(uri.ToString(), out file))
                {
                    return null;
                }
            }
            var columns = projection ?? new[] { Android.Provider.OpenableColumns.DisplayName, Android.Provider.OpenableColumns.Size };
            var row = new object[columns.Length];
            for (var i = 0; i < columns.Length; i++)
            {
                row[i] = columns[i] == Android.Provider.OpenableColumns.DisplayName ? Path.GetFileName(file)
                    : columns[i] == Android.Provider.OpenableColumns.Size ? (object)new FileInfo(file).Length
                    : null;
            }
            return new RowsCursor(columns, new List<object[]> { row });
        }
    }
}

namespace Android.OS
{
    /// <summary>Stand-in of android.os.CancellationSignal (Mono.Android).</summary>
    public sealed class CancellationSignal : Java.Lang.Object
    {
    }
}
