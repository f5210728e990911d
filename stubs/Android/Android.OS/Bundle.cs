// Stand-in of android.os.Bundle (Mono.Android): a map of typed values; a getter of the wrong type answers its default,
// as Android does.
using System.Collections.Generic;
using System.Linq;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object, IParcelable
    {
        /// <summary>
        /// Dictionary rejects null keys, so putting or removing a null key throws
        /// ArgumentNullException here, while Android's Bundle stores and removes such a key.
        /// ContainsKey and the getters answer false or the default for it.
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle bundle)
        {
            if (bundle != null)
            {
                PutAll(bundle);
            }
        }

        public bool ContainsKey(string key) => key != null && _values.ContainsKey(key);

        public void Remove(string key) => _values.Remove(key);

        public void PutAll(Bundle bundle)
        {
            foreach (var entry in bundle._values)
            {
                _values[entry.Key] = entry.Value;
            }
        }

        public void PutBoolean(string key, bool value) => _values[key] = value;
        public void PutInt(string key, int value) => _values[key] = value;
        public void PutLong(string key, long value) => _values[key] = value;
        public void PutString(string key, string value) => _values[key] = value;
        public void PutStringArrayList(string key, IList<string> value) => _values[key] = value == null ? null : new List<string>(value);
        public void PutParcelable(string key, IParcelable value) => _values[key] = value;

        public bool GetBoolean(string key) => GetBoolean(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Read(key, defaultValue);
        public int GetInt(string key) => GetInt(key, 0);
        public int GetInt(string key, int defaultValue) => Read(key, defaultValue);
        public long GetLong(string key) => GetLong(key, 0L);
        public long GetLong(string key, long defaultValue) => Read(key, defaultValue);
        public string GetString(string key) => Read<string>(key, null);
        public string GetString(string key, string defaultValue) => Read<string>(key, null) ?? defaultValue;
        public IList<string> GetStringArrayList(string key) => Read<IList<string>>(key, null);
        public Java.Lang.Object GetParcelable(string key) => Read<IParcelable>(key, null) as Java.Lang.Object;

        private T Read<T>(string key, T defaultValue)
        {
            return key != null && _values.TryGetValue(key, out var value) && value is T typed ? typed : defaultValue;
        }

        public override string ToString()
        {
            return "Bundle[{" + string.Join(", ", _values.Select(e => e.Key + "=" + e.Value)) + "}]";
        }
    }
}
