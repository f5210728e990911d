/*
 * Stores preferences by key: Save is overloaded for string, bool, float, int and long, and each
 * type has a getter of its own.
 */
namespace JobDispatch.Client.Core.Services
{
    public interface IPreferencesService
    {
        void Save(string key, string value);
        void Save(string key, bool value);
        void Save(string key, float value);
        void Save(string key, int value);
        void Save(string key, long value);
        string GetString(string key);
        bool GetBoolean(string key);
        float GetFloat(string key);
        int GetInt(string key);
        long GetLong(string key);
    }
}
