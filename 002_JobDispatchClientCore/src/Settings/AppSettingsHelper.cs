/*
 * Loads a settings object from settings.json in a folder on external storage, or, when the file is
 * absent, writes the given object there as JSON and hands it back. Errors while reading, parsing
 * or writing are swallowed, leaving the passed-in object as the result.
 */
using System.IO;
using Android.OS;
using Newtonsoft.Json;

namespace JobDispatch.Client.Core.Settings
{
    public class AppSettingsHelper
    {
        public static T ReadSettingsData<T>(T appSettingsService, string dataFolder)
        {
            string path = "";

            if (Environment.MediaMounted.Equals(Environment.ExternalStorageState))
            {
                path = Path.Combine(Environment.ExternalStorageDirectory.AbsolutePath, dataFolder);
            }

            // With no mounted external storage the path is still empty before this append, so it
            // becomes "/settings.json" at the filesystem root.
            path += "/settings.json";

            try
            {
                if (File.Exists(path))
                {
                    string data = File.ReadAllText(path);
                    if (!string.IsNullOrEmpty(data))
                    {
                        return JsonConvert.DeserializeObject<T>(data);
                    }
                }
                else
                {
                    string jsonObject = JsonConvert.SerializeObject(appSettingsService);
                    if (!string.IsNullOrEmpty(jsonObject))
                    {
                        File.WriteAllText(path, jsonObject);
                    }
                }
            }
            catch
            {
            }

            // Also reached when the file exists but is empty, in which case nothing is written.
            return appSettingsService;
        }
    }
}
