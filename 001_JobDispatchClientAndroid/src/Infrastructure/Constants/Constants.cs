/*
 * Holds the string keys shared by the app's broadcasts. Most are extra keys: Receiver and
 * NotificationDeleteReceiver check with ContainsKey which key is present, and that key decides
 * which handler runs. Some keys also carry a value (an offline flag, a user id, a notification
 * id). Senders and receivers must use exactly these strings, so renaming a value breaks every
 * broadcast that uses it.
 */
using Android.Widget;

namespace JobDispatch.Client.Android.Infrastructure.Constants
{
    public sealed class Constants
    {
        public const string JOB_DISPATCH_ALL_ACTIVITIES_BROADCAST = "jobdispatchallactivitiesbroadcast";
        /// <summary>
        /// Its bool value is the offline state. Receiver tests this key before the others.
        /// </summary>
        public const string JOB_DISPATCH_CONNECTION_STATE_BROADCAST_IS_OFFLINE = "isOffline";
        public const string JOB_DISPATCH_CONNECTED = "connected";
        public const string JOB_DISPATCH_MODIFIED_JOBS = "modifiedjobs";
        public const string JOB_DISPATCH_MODIFIED_JOBTEMPLATE = "modifiedjobtemplate";
        public const string JOB_DISPATCH_MODIFIED_BARCODES = "modifiedbarcodes";
        public const string JOB_DISPATCH_MODIFIED_JOB_MESSAGES = "modifiedjobmessages";
        public const string JOB_DISPATCH_USER_UNAUTHORIZED = "userunauthorized";
        public const string JOB_DISPATCH_USER_PROFILE_MODIFIED = "userprofilemodified";
        public const string JOB_DISPATCH_MODIFIED_CUSTOMFIELDS = "modifiedcustomfields";
        public const string JOB_DISPATCH_MODIFIED_GUIDEDROUTES = "modifiedguidedroutes";
        /// <summary>
        /// OFFLINEJOBID and SERVERJOBID only carry long ids. Receiver reads them when
        /// MODIFIED_OFFLINEJOB is present and never tests them as triggers.
        /// </summary>
        public const string JOB_DISPATCH_MODIFIED_OFFLINEJOBID = "modifiedofflinejobid";
        public const string JOB_DISPATCH_MODIFIED_OFFLINEJOB = "modifiedofflinejob";
        public const string JOB_DISPATCH_MODIFIED_SERVERJOBID = "modifiedserverjobid";
        public const string JOB_DISPATCH_MODIFIED_ADDRESS = "modifiedaddress";
        /// <summary>
        /// The NEW, DELETED, UPDATED and MESSAGES keys below select which pending-notification
        /// record NotificationDeleteReceiver clears. UPDATED and MESSAGES also carry the int id to
        /// remove.
        /// </summary>
        public const string JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST = "jobdispatchnotificationdeletebroadcast";
        public const string JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_NEW = "jobdispatchnotificationdeletebroadcastnew";
        public const string JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_DELETED = "jobdispatchnotificationdeletebroadcastdeleted";
        public const string JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_UPDATED = "jobdispatchnotificationdeletebroadcastupdated";
        public const string JOB_DISPATCH_NOTIFICATION_DELETE_BROADCAST_MESSAGES = "jobdispatchnotificationdeletebroadcastmessages";
        public const string JOB_DISPATCH_CHECKCONNECTION_BROADCAST = "jobdispatchcheckconnectionbroadcast";
        public const string JOB_DISPATCH_PROGRESSBAR_VISIBILITY = "jobdispatchprogressbarvisibility";
    }

}
