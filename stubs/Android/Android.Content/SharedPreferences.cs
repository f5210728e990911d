// Stand-in of Android's shared preferences store (Mono.Android): one XML file per name in the app's data folder
// (shared_prefs/NAME.xml, Android's own format), one instance per name, listeners told on the UI thread.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    internal sealed class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferences> Instances = new Dictionary<string, SharedPreferences>();

        private readonly object _sync = new object();
        private readonly string _path;
        private readonly Dictionary<string, object> _values;
        /// <summary>
        /// Listeners are held by strong references here, while Android keeps them in a weak map and
        /// may drop one that nothing else references.
        /// </summary>
        private readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> _listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();

        private SharedPreferences(string path)
        {
            _path = path;
            _values = Load(path);
        }

        /// <summary>The one store of that name in the app's data folder.</summary>
        public static SharedPreferences Get(string name)
        {
            var path = Path.Combine(Android.App.AndroidHost.DataDirectory, "shared_prefs", name + ".xml");
            lock (Instances)
            {
                if (!Instances.TryGetValue(path, out var preferences))
                {
                    preferences = new SharedPreferences(path);
                    Instances[path] = preferences;
                }
                return preferences;
            }
        }

        /// <summary>Forgets the loaded stores (a new boot reads the files again).</summary>
        internal static void Reset()
        {
            lock (Instances) Instances.Clear();
        }

        public IDictionary<string, object> All
        {
            get { lock (_sync) return new Dictionary<string, object>(_values); }
        }

        public bool Contains(string key)
        {
            lock (_sync) return _values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public long GetLong(string key, long defValue) => Read(key, defValue);
        public string GetString(string key, string defValue) => Read(key, defValue);

        private T Read<T>(string key, T defValue)
        {
            lock (_sync)
            {
                if (key == null || !_values.TryGetValue(key, out var value))
                {
                    return defValue;
                }
                if (value is T typed)
                {
                    return typed;
                }
                // Android throws ClassCastException for a value of another type, which
                // Mono.Android surfaces as Java.Lang.ClassCastException. This stub throws
                // InvalidCastException instead.
                throw new InvalidCastException(string.Format("{0} cannot be cast to {1} (key {2})", value.GetType().Name, typeof(T).Name, key));
            }
        }

        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            lock (_sync)
            {
                if (!_listeners.Contains(listener))
                {
                    _listeners.Add(listener);
                }
            }
        }

        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            lock (_sync) _listeners.Remove(listener);
        }

        private void CommitChanges(bool clear, Dictionary<string, object> changes)
        {
            List<string> changedKeys;
            ISharedPreferencesOnSharedPreferenceChangeListener[] listeners;
            lock (_sync)
            {
                changedKeys = new List<string>();
                if (clear)
                {
                    changedKeys.AddRange(_values.Keys);
                    _values.Clear();
                }
                foreach (var change in changes)
                {
                    if (change.Value == null)
                    {
                        if (_values.Remove(change.Key))
                        {
                            changedKeys.Add(change.Key);
                        }
                    }
                    else if (!_values.TryGetValue(change.Key, out var old) || !old.Equals(change.Value))
                    {
                        _values[change.Key] = change.Value;
                        changedKeys.Add(change.Key);
                    }
                }
                Save();
                listeners = _listeners.ToArray();
            }

            if (listeners.Length == 0 || changedKeys.Count == 0)
            {
                return;
            }
            // Listeners are always posted to the UI thread here, so a commit made on that thread
            // tells them only later. Android calls them directly when the commit runs on the main
            // thread.
            Android.App.AndroidHost.Post(() =>
            {
                foreach (var key in changedKeys.Distinct())
                {
                    foreach (var listener in listeners)
                    {
                        listener.OnSharedPreferenceChanged(this, key);
                    }
                }
            });
        }

        private static Dictionary<string, object> Load(string path)
        {
            var values = new Dictionary<string, object>();
            if (!File.Exists(path))
            {
                return values;
            }
            foreach (var element in XDocument.Load(path).Root.Elements())
            {
                var name = (string)element.Attribute("name");
                var value = (string)element.Attribute("value");
                switch (element.Name.LocalName)
                {
                    case "string":
                        values[name] = element.Value;
                        break;
                    case "boolean":
                        values[name] = bool.Parse(value);
                        break;
                    case "int":
                        values[name] = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "long":
                        values[name] = long.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "float":
                        values[name] = float.Parse(value, CultureInfo.InvariantCulture);
                        break;
                }
            }
            return values;
        }

        private void Save()
        {
            var map = new XElement("map");
            foreach (var entry in _values.OrderBy(e => e.Key, StringComparer.Ordinal))
            {
                switch (entry.Value)
                {
                    case string text:
                        map.Add(new XElement("string", new XAttribute("name", entry.Key), text));
                        break;
                    case bool flag:
                        map.Add(new XElement("boolean", new XAttribute("name", entry.Key), new XAttribute("value", flag ? "true" : "false")));
                        break;
                    case int number:
                        map.Add(new XElement("int", new XAttribute("name", entry.Key), new XAttribute("value", number.ToString(CultureInfo.InvariantCulture))));
                        break;
                    case long number:
                        map.Add(new XElement("long", new XAttribute("name", entry.Key), new XAttribute("value", number.ToString(CultureInfo.InvariantCulture))));
                        break;
                    case float number:
                        map.Add(new XElement("float", new XAttribute("name", entry.Key), new XAttribute("value", number.ToString("R", CultureInfo.InvariantCulture))));
                        break;
                }
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            var temporary = _path + ".tmp";
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(temporary);
            File.Move(temporary, _path, true);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferences _owner;
            private readonly Dictionary<string, object> _changes = new Dictionary<string, object>();
            private bool _clear;

            public Editor(SharedPreferences owner)
            {
                _owner = owner;
            }

            public void Apply()
            {
                // Apply writes to disk at once, like Commit. Android's apply updates memory at
                // once and writes the file in the background.
                Commit();
            }

            public bool Commit()
            {
                Dictionary<string, object> changes;
                bool clear;
                lock (_changes)
                {
                    changes = new Dictionary<string, object>(_changes);
                    clear = _clear;
                    _changes.Clear();
                    _clear = false;
                }
                _owner.CommitChanges(clear, changes);
                // This always returns true. A failed write throws from Save instead, where
                // Android's commit returns false.
                return true;
            }

            public ISharedPreferencesEditor Clear()
            {
                lock (_changes) _clear = true;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutLong(string key, long value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            private ISharedPreferencesEditor Put(string key, object value)
            {
                lock (_changes) _changes[key] = value;
                return this;
            }
        }
    }
}
