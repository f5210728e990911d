/*
 * Stores and reads typed key/value settings in the app's private Android SharedPreferences file,
 * opened under a fixed name in the constructor. One editor is created up front and reused by every
 * Save overload, each of which puts one value and calls Apply; the Get methods return a fixed
 * default when a key is absent.
 */
using Android.Content;

namespace JobDispatch.Client.Core.Services
{
    public class PreferencesService : IPreferencesService
    {
        /// <summary>
        /// Apply on this editor updates the in-memory preferences at once and writes to disk in the
        /// background, so a Get right after a Save already sees the new value.
        /// </summary>
        private readonly ISharedPreferencesEditor _editor;
        private readonly ISharedPreferences _settings;

        public PreferencesService(Context context)
        {
            _settings = context.GetSharedPreferences("CyradexFleetWork", FileCreationMode.Private);
            _editor = _settings.Edit();
        }

        public void Save(string key, string value)
        {
            // The string overload also ignores null or empty values, so saving "" leaves any
            // earlier string under that key in place; the other overloads check only the key.
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                _editor.PutString(key, value);
                _editor.Apply();
            }
        }

        public void Save(string key, bool value)
        {
            if (!string.IsNullOrEmpty(key))
            {
                _editor.PutBoolean(key, value);
                _editor.Apply();
            }
        }

        public void Save(string key, float value)
        {

            if (!string.IsNullOrEmpty(key))
            {
                _editor.PutFloat(key, value);
                _editor.Apply();
            }
        }

        public void Save(string key, int value)
        {
            if (!string.IsNullOrEmpty(key))
            {
                _editor.PutInt(key, value);
                _editor.Apply();
            }
        }

        public void Save(string key, long value)
        {
            if (!string.IsNullOrEmpty(key))
            {
                _editor.PutLong(key, value);
                _editor.Apply();
            }
        }

        public string GetString(string key)
        {
            // Absent keys read as an empty string, false, 0f, 0 or 0L in these getters, so a
            // stored zero, false or empty value cannot be told apart from a missing key.
            return _settings.GetString(key, string.Empty);
        }

        public bool GetBoolean(string key)
        {
            return _settings.GetBoolean(key, false);
        }

        public float GetFloat(string key)
        {
            return _settings.GetFloat(key, 0f);
        }

        public int GetInt(string key)
        {
            return _settings.GetInt(key, 0);
        }

        public long GetLong(string key)
        {
            return _settings.GetLong(key, 0L);
        }
    }
}
