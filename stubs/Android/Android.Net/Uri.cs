// Stand-in of android.net.Uri (Mono.Android): a parsed URI string (file:, content:, http:, tel:, geo:, …).
using System;

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        private readonly string _text;

        private Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString)
        {
            // A null string is kept here, while Android throws NullPointerException.
            return new Uri(uriString);
        }

        public static Uri FromFile(Java.IO.File file)
        {
            // This stub does not percent-encode the path, so a space stays raw, while Android's
            // Uri.fromFile writes it as %20.
            return new Uri("file://" + file.AbsolutePath);
        }

        public string Scheme
        {
            get
            {
                var colon = _text.IndexOf(':');
                var slash = _text.IndexOf('/');
                return colon > 0 && (slash < 0 || colon < slash) ? _text.Substring(0, colon) : null;
            }
        }

        /// <summary>The decoded path of a hierarchical URI (file:///a/b → /a/b); null for an opaque one.</summary>
        public string Path
        {
            get
            {
                var rest = Scheme == null ? _text : _text.Substring(Scheme.Length + 1);
                if (!rest.StartsWith("/"))
                {
                    return Scheme == null ? System.Uri.UnescapeDataString(StripQuery(rest)) : null;
                }
                if (rest.StartsWith("//"))
                {
                    var slash = rest.IndexOf('/', 2);
                    rest = slash < 0 ? "" : rest.Substring(slash);
                }
                return System.Uri.UnescapeDataString(StripQuery(rest));
            }
        }

        public string LastPathSegment
        {
            get
            {
                var path = Path;
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                var segments = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                return segments.Length == 0 ? null : segments[segments.Length - 1];
            }
        }

        private static string StripQuery(string text)
        {
            var end = text.IndexOfAny(new[] { '?', '#' });
            return end < 0 ? text : text.Substring(0, end);
        }

        public override bool Equals(object obj) => obj is Uri other && other._text == _text;

        public override int GetHashCode() => _text.GetHashCode();

        public override string ToString() => _text;
    }
}
