// Stand-in of the resource table an Android build compiles (no Android counterpart class): resource ids come from
// the app's Resource class (Resource.Designer.cs) by reflection, values from the app's Resources/values*/ XML files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace Android.Content.Res
{
    internal sealed class ResourceTable
    {
        private static readonly Dictionary<string, string> TypeNames = new Dictionary<string, string>
        {
            { "Attribute", "attr" }, { "Boolean", "bool" }, { "Dimension", "dimen" }, { "Styleable", null },
        };

        private readonly Dictionary<int, List<(string Type, string Name)>> _byId = new Dictionary<int, List<(string, string)>>();
        private readonly Dictionary<(string Type, string Name), int> _byName = new Dictionary<(string, string), int>();
        private readonly Dictionary<string, Dictionary<(string Type, string Name), XElement>> _values =
            new Dictionary<string, Dictionary<(string, string), XElement>>();

        public ResourceTable(Type resourceClass, string directory)
        {
            Directory = directory;
            if (resourceClass != null)
            {
                foreach (var nested in resourceClass.GetNestedTypes(BindingFlags.Public))
                {
                    var type = TypeNames.TryGetValue(nested.Name, out var mapped) ? mapped : nested.Name.ToLowerInvariant();
                    if (type == null)
                    {
                        continue;
                    }
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                    {
                        var id = (int)field.GetValue(null);
                        if (!_byId.TryGetValue(id, out var names))
                        {
                            _byId[id] = names = new List<(string, string)>();
                        }
                        names.Add((type, field.Name));
                        _byName[(type, field.Name)] = id;
                    }
                }
            }
        }

        /// <summary>The app's Resources folder (layout/, values/, menu/, …), or null.</summary>
        public string Directory { get; }

        public int GetIdentifier(string type, string name)
        {
            return _byName.TryGetValue((type, name), out var id) ? id : 0;
        }

        public (string Type, string Name) GetName(int id, string type = null)
        {
            if (_byId.TryGetValue(id, out var names))
            {
                var match = names.FirstOrDefault(n => type == null || n.Type == type);
                if (match.Name != null)
                {
                    return match;
                }
            }
            throw new Resources.NotFoundException(string.Format("Resource ID #0x{0:x}", id) + (type == null ? "" : " type " + type));
        }

        /// <summary>The file res/TYPE/NAME.* (a layout, menu, xml or raw file) for the id.</summary>
        public string GetFile(int id, string type)
        {
            var name = GetName(id, type).Name;
            var folder = Directory == null ? null : Path.Combine(Directory, type);
            // File names are matched ignoring case, while Android resource file names must be
            // lowercase and match exactly.
            var file = folder != null && System.IO.Directory.Exists(folder)
                ? System.IO.Directory.GetFiles(folder).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(name, StringComparison.OrdinalIgnoreCase))
                : null;
            if (file == null)
            {
                throw new Resources.NotFoundException(string.Format("File res/{0}/{1} for resource ID #0x{2:x}", type, name, id));
            }
            return file;
        }

        /// <summary>The values element (string, color, string-array, …) for the id, from values-LANG/ first.</summary>
        public XElement GetValue(int id, string type, string language)
        {
            var name = GetName(id, type).Name;
            return GetValue(type, name, language)
                   ?? throw new Resources.NotFoundException(string.Format("{0}/{1} (ID #0x{2:x}) is in no values file", type, name, id));
        }

        public XElement GetValue(string type, string name, string language)
        {
            // Only values-LANG and values are tried. Android also matches region, night, density,
            // API level and other qualified folders (values-en-rGB, values-v21), which this lookup
            // never reads.
            foreach (var folder in new[] { string.IsNullOrEmpty(language) ? null : "values-" + language, "values" })
            {
                if (folder != null && Values(folder).TryGetValue((type, name), out var element))
                {
                    return element;
                }
            }
            return null;
        }

        /// <summary>Resolves "@type/name" references and Android's string escapes.</summary>
        public string ResolveText(string text, string language)
        {
            if (text == null)
            {
                return null;
            }
            if (text.StartsWith("@") && text.Contains("/"))
            {
                // A framework reference such as "@android:string/ok" gives type "android:string",
                // which no values file holds, so the text comes back unchanged where Android would
                // resolve it.
                var reference = text.Substring(1).Replace("+", "");
                var slash = reference.IndexOf('/');
                var element = GetValue(reference.Substring(0, slash), reference.Substring(slash + 1), language);
                return element == null ? text : ResolveText(element.Value, language);
            }
            return Unescape(text);
        }

        private Dictionary<(string, string), XElement> Values(string folder)
        {
            lock (_values)
            {
                if (_values.TryGetValue(folder, out var values))
                {
                    return values;
                }
                values = new Dictionary<(string, string), XElement>();
                var path = Directory == null ? null : Path.Combine(Directory, folder);
                if (path != null && System.IO.Directory.Exists(path))
                {
                    foreach (var file in System.IO.Directory.GetFiles(path, "*.xml").OrderBy(f => f, StringComparer.Ordinal))
                    {
                        foreach (var element in XDocument.Load(file, LoadOptions.PreserveWhitespace).Root.Elements())
                        {
                            var name = (string)element.Attribute("name");
                            if (name == null)
                            {
                                continue;
                            }
                            var type = element.Name.LocalName;
                            if (type == "item")
                            {
                                type = (string)element.Attribute("type") ?? type;
                            }
                            else if (type.EndsWith("-array"))
                            {
                                type = "array";
                            }
                            // A name repeated in a later file (ordinal order) silently replaces
                            // the earlier one, where the Android build fails on a duplicate
                            // resource.
                            values[(type, name)] = element;
                        }
                    }
                }
                _values[folder] = values;
                return values;
            }
        }

        private static string Unescape(string text)
        {
            text = text.Trim();
            if (text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"')
            {
                text = text.Substring(1, text.Length - 2);
            }
            var result = new StringBuilder(text.Length);
            for (var i = 0; i < text.Length; i++)
            {
                var c = text[i];
                if (c == '\\' && i + 1 < text.Length)
                {
                    var next = text[++i];
                    result.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next);
                }
                else
                {
                    result.Append(c);
                }
            }
            return result.ToString();
        }
    }
}
