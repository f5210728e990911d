/*
 * Persisted settings exposed as properties on one shared instance, each mapped to a fixed column
 * name. Every getter and setter reaches the database through UseDatabase and logs the value, with
 * no caching, so each property access is a database call. UseDatabase logs and swallows
 * exceptions, so a failed read yields default(T) and a failed write leaves only a log entry.
 */
using System.Reflection;

using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core
{
    public class Configuration : BaseDatabaseService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Logged in place of values flagged as sensitive, so those values never appear in log
        /// text.
        /// </summary>
        private const string OBFUSCATED_VALUE = "*****";

        /// <summary>
        /// Private, so the only way in is Instance; it hands this class's logger to the base, which
        /// uses it to report database errors.
        /// </summary>
        private Configuration()
            : base(_log)
        {
        }

        /// <summary>
        /// Created lazily by Instance on first access and returned unchanged afterwards.
        /// </summary>
        private static volatile Configuration _instance;

        public string LastLoginName
        {
            get { return ReadConfigurationValue<string>("LastLoginName"); }
            set { UpdateConfigurationValue<string>("LastLoginName", value); }
        }

        public string Language
        {
            get { return ReadConfigurationValue<string>("Language"); }
            set { UpdateConfigurationValue<string>("Language", value); }
        }

        public long LastLoginId
        {
            get { return ReadConfigurationValue<long>("LastLoginId"); }
            set { UpdateConfigurationValue<long>("LastLoginId", value); }
        }

        public string LastLoginPwd
        {
            get { return ReadConfigurationValue<string>("LastLoginPwd", true); }
            set { UpdateConfigurationValue<string>("LastLoginPwd", value, true); }
        }

        public bool LastLoginRemember
        {
            get { return ReadConfigurationValue<bool>("LastLoginRemember"); }
            set { UpdateConfigurationValue<bool>("LastLoginRemember", value); }
        }

        public bool ShowWelcomeScreen
        {
            get { return ReadConfigurationValue<bool>("ShowWelcomeScreen"); }
            set { UpdateConfigurationValue<bool>("ShowWelcomeScreen", value); }
        }

        public bool ShowPromoScreen
        {
            get { return ReadConfigurationValue<bool>("ShowPromoScreen"); }
            set { UpdateConfigurationValue<bool>("ShowPromoScreen", value); }
        }

        public string LoginAfterRegistration
        {
            get { return ReadConfigurationValue<string>("LoginAfterRegistration"); }
            set { UpdateConfigurationValue<string>("LoginAfterRegistration", value); }
        }

        public long LastOfflineJobId
        {
            get { return ReadConfigurationValue<long>("LastOfflineJobId"); }
            set { UpdateConfigurationValue<long>("LastOfflineJobId", value); }
        }

        public string LastPosition
        {
            get { return ReadConfigurationValue<string>("LastPosition"); }
            set { UpdateConfigurationValue<string>("LastPosition", value); }
        }

        public string DeviceId
        {
            get { return ReadConfigurationValue<string>("DeviceId"); }
            set { UpdateConfigurationValue<string>("DeviceId", value); }
        }

        /// <summary>
        /// The first access creates the object; every later access returns that same object.
        /// </summary>
        public static Configuration Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new Configuration();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Column names must match those known to JobDispatchDatabase.GetConfiguration.
        /// </summary>
        private T ReadConfigurationValue<T>(string columnName, bool obfuscateValueInLog = false)
        {
            // Start from default(T) so that a throwing GetConfiguration, swallowed by UseDatabase,
            // still gives a result: LastLoginId returns 0, ShowWelcomeScreen false, and string
            // settings null.
            var result = default(T);
            UseDatabase(() =>
            {
                result = JobDispatchDatabase.GetConfiguration<T>(columnName);
                // The flag only changes what is logged, not what is returned.
                if (obfuscateValueInLog)
                {
                    _log.InfoFormat("Readed Configuration '{0}' = '{1}'", columnName, OBFUSCATED_VALUE);
                }
                else
                {
                    _log.InfoFormat("Readed Configuration '{0}' = '{1}'", columnName, result);
                }
            });
            return result;
        }

        /// <summary>
        /// Writes the value under the given column, then logs it or the mask.
        /// </summary>
        private void UpdateConfigurationValue<T>(string columnName, T value, bool obfuscateValueInLog = false)
        {
            UseDatabase(() =>
            {
                // If this throws, the success log line below is skipped and UseDatabase logs the
                // error instead; the setter still returns normally.
                JobDispatchDatabase.UpdateConfiguration<T>(columnName, value);
                if (obfuscateValueInLog)
                {
                    _log.InfoFormat("Written Configuration '{0}' = '{1}'", columnName, OBFUSCATED_VALUE);
                }
                else
                {
                    _log.InfoFormat("Written Configuration '{0}' = '{1}'", columnName, value);
                }
            });
        }
    }
}
