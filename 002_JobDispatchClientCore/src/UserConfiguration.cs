/*
 * Exposes per-user settings as properties, each reading or writing one named column of the
 * configuration row for the last logged-in user. Every access first calls ExistUser. ExistUser
 * refreshes the user id from Configuration.Instance.LastLoginId and inserts a default
 * configuration row when none exists, and then the read or update runs inside UseDatabase. A
 * single instance is created on first use of Instance.
 */
using System.Reflection;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core
{
    public class UserConfiguration : BaseDatabaseService
    {
        /// <summary>
        /// Holds the user id used by the last read or write. ExistUser overwrites it on every
        /// property access.
        /// </summary>
        private long _userId;
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        private static volatile UserConfiguration _instance;


        #region Public Variables
        /// <summary>
        /// Each property's string is the column name passed to the database, so a typo here reads
        /// or writes a different column.
        /// </summary>
        public string DeleteOldJobs { get { return ReadConfigurationValue<string>("DeleteOldJobs"); } set { UpdateConfigurationValue("DeleteOldJobs", value); } }
        public bool Disconnected { get { return ReadConfigurationValue<bool>("Disconnected"); } set { UpdateConfigurationValue("Disconnected", value); } }
        /// <summary>
        /// The value is read back as an int and cast to UnauthorizedEnum, but it is written as the
        /// enum value itself.
        /// </summary>
        public UnauthorizedEnum DisconnectedReason { get { return (UnauthorizedEnum)ReadConfigurationValue<int>("DisconnectedReason"); } set { UpdateConfigurationValue("DisconnectedReason", value); } }
        public string LastPicture { get { return ReadConfigurationValue<string>("LastPicture"); } set { UpdateConfigurationValue("LastPicture", value); } }
        public bool Notifications { get { return ReadConfigurationValue<bool>("Notifications"); } set { UpdateConfigurationValue("Notifications", value); } }
        public bool NotificationSound { get { return ReadConfigurationValue<bool>("NotificationSound"); } set { UpdateConfigurationValue("NotificationSound", value); } }
        public bool NotificationVibrating { get { return ReadConfigurationValue<bool>("NotificationVibrating"); } set { UpdateConfigurationValue("NotificationVibrating", value); } }
        public bool TrackingPosition { get { return ReadConfigurationValue<bool>("TrackingPosition"); } set { UpdateConfigurationValue("TrackingPosition", value); } }
        public int PositionAccuracy { get { return ReadConfigurationValue<int>("PositionAccuracy"); } set { UpdateConfigurationValue("PositionAccuracy", value); } }
        public int FilterSelection { get { return ReadConfigurationValue<int>("FilterSelection"); } set { UpdateConfigurationValue("FilterSelection", value); } }
        public int SessionId { get { return ReadConfigurationValue<int>("SessionId"); } set { UpdateConfigurationValue("SessionId", value); }}
        public int UserStatus { get { return ReadConfigurationValue<int>("UserStatus"); } set { UpdateConfigurationValue("UserStatus", value); } }
        #endregion

        public static UserConfiguration Instance
        {
            get
            {
                // The instance is created on the first call and reused afterwards. The private
                // constructor stops other code from creating more.
                if (_instance == null)
                {
                    _instance = new UserConfiguration();
                }
                return _instance;
            }
        }

        private UserConfiguration() : base(_log)
        {
            // -1 until the first property access, when ExistUser replaces it with the last login
            // id.
            _userId = -1;
        }

        private T ReadConfigurationValue<T>(string columnName)
        {
            // ret starts at default(T), for example false, 0 or null, and is returned unless the
            // database read assigns it.
            T ret = default(T);
            if (ExistUser("read", columnName))
            {
                UseDatabase(() =>
                {
                    ret = JobDispatchDatabase.GetUserConfiguration<T>(_userId, columnName);
                    _log.InfoFormat("Readed Configuration '{0}' for User: '{1}' = '{2}'", columnName, _userId, ret);
                });
            }

            return ret;
        }

        private void UpdateConfigurationValue<T>(string columnName, T value)
        {
            if (ExistUser("update", columnName))
            {
                UseDatabase(() =>
                {
                    JobDispatchDatabase.UpdateUserConfiguration(_userId, columnName, value);
                    _log.InfoFormat("Written Configuration '{0}' for User: '{1}' = '{2}'", columnName, _userId, value);
                });
            }
        }

        private bool ExistUser(string operation, string columnName)
        {
            // The id is re-read on every access, so after a new login the properties follow the
            // new user without recreating the instance.
            _userId = Configuration.Instance.LastLoginId;
            if (_userId == -1)
            {
                // A -1 id only logs a warning. The existence check, any insert, and the read or
                // write that follows still run with -1.
                _log.WarnFormat("User Id not set in this moment, '{0}' readed default values.", operation, columnName);
            }

            bool existConfiguration = false;
            UseDatabase(() => { existConfiguration = JobDispatchDatabase.ExistUserConfiguration(_userId); });

            if (!existConfiguration)
            {
                //Create a new configuration
                UseDatabase(() => { JobDispatchDatabase.InsertUserConfiguration(new Business.Model.UserConfiguration(_userId)); });
            }
            // Always returns true, so the read or update in the caller always goes ahead.
            return true;
        }
    }
}
