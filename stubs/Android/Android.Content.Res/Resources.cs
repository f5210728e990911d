// Stand-in of android.content.res.Resources (Mono.Android): the app's strings, arrays, colours and resource names,
// read from its Resources/values*/ files for the configured locale (see ResourceTable).
using System;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        private readonly ResourceTable _table;

        internal Resources(ResourceTable table)
        {
            _table = table;
        }

        public Configuration Configuration { get; } = new Configuration();

        public DisplayMetrics DisplayMetrics { get; private set; } = new DisplayMetrics();

        /// <summary>
        /// Only the locale's language selects resources here, so a region-specific folder is never
        /// used; Android matches language and region.
        /// </summary>
        private string Language => Configuration.Locale?.Language;

        public void UpdateConfiguration(Configuration config, DisplayMetrics metrics)
        {
            if (config != null && !ReferenceEquals(config, Configuration))
            {
                Configuration.Locale = config.Locale;
            }
            if (metrics != null)
            {
                DisplayMetrics = metrics;
            }
        }

        public string GetString(int id)
        {
            return _table.ResolveText(_table.GetValue(id, "string", Language).Value, Language);
        }

        public string[] GetStringArray(int id)
        {
            return _table.GetValue(id, "array", Language).Elements("item").Select(item => _table.ResolveText(item.Value, Language)).ToArray();
        }

        public Color GetColor(int id)
        {
            return ParseColor(_table.ResolveText(_table.GetValue(id, "color", Language).Value, Language));
        }

        /// <summary>Drawables are ids only here: the id must name a drawable of the app.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id)
        {
            _table.GetName(id, "drawable");
            return Android.Graphics.Drawables.Drawable.FromResourceId(id);
        }

        /// <summary>
        /// defPackage is ignored, and a "package:type/name" form keeps the package in the type:
        /// "app:string/x" looks up type "app:string" and gives 0. Android strips the package and
        /// uses it.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            var slash = name.IndexOf('/');
            if (slash > 0)
            {
                defType = name.Substring(0, slash).TrimStart('@', '+');
                name = name.Substring(slash + 1);
            }
            return _table.GetIdentifier(defType, name);
        }

        public string GetResourceEntryName(int resid)
        {
            return _table.GetName(resid).Name;
        }

        /// <summary>Stand-in only: the file res/TYPE/NAME.xml of a layout, menu or xml resource.</summary>
        public string GetResourceFile(int id, string type)
        {
            return _table.GetFile(id, type);
        }

        /// <summary>Stand-in only: a text as a layout attribute writes it ("@string/x" or plain text).</summary>
        public string ResolveText(string text)
        {
            return _table.ResolveText(text, Language);
        }

        private static Color ParseColor(string text)
        {
            var hex = text.Trim().TrimStart('#');
            if (hex.Length == 3 || hex.Length == 4)
            {
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            }
            var value = uint.Parse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            if (hex.Length == 6)
            {
                value |= 0xFF000000;
            }
            return new Color(unchecked((int)value));
        }

        public class NotFoundException : Exception
        {
            public NotFoundException()
            {
            }

            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
