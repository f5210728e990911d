// The enums of the dispatch server's model library (Rms.Models), which the app shares with the
// server; written from their uses in this library and in the app. Values travel in messages and
// are stored in the local database.
namespace Rms.Models.Enums
{
    /// <summary>
    /// Status of a job or task. The app's screens name the same statuses differently, so several
    /// names share one value: a job waits for the driver (2), is accepted (3), runs (4), is done by
    /// the driver (5), is closed (6) or rejected (7), as the app's own literals take 3 or 4 for an
    /// accepted or running job and 5 for a done task. The Job* names are the changes the driver
    /// sends, and a job takes the status its change names.
    /// </summary>
    public enum JobStatusEnum
    {
        NotAssigned = 0,

        New = 2,
        WaitingForConfirmation = 2,
        JobCreated = 2,

        Assigned = 3,
        Confirmed = 3,
        JobAccepted = 3,

        InProgress = 4,
        Started = 4,
        JobStarted = 4,

        Done = 5,
        Completed = 5,
        CompletedByDriver = 5,
        JobWasSuccessful = 5,

        Closed = 6,
        ClosedByOperator = 6,

        Rejected = 7,
        JobRejected = 7
    }

    /// <summary>
    /// Kind of file sent with a message or status change; each spelling of a kind shares its value.
    /// </summary>
    public enum AttachmentTypeEnum
    {
        Unknown = -1,
        None = 0,
        NoAttachment = 0,
        Message = 1,
        Jpeg = 2,
        Jpg = 2,
        JPG = 2,
        Png = 3,
        PNG = 3,
        Gif = 4,
        Tiff = 5,
        Pdf = 6,
        Docx = 7,
        Xls = 8,
        Xlsx = 9,
        Facebook = 10,
        Twitter = 11
    }

    /// <summary>
    /// The availability the driver shows to the dispatcher. Away is the drawer's "not available",
    /// the status whose reminder tells the driver that they are still away.
    /// </summary>
    public enum UserStatusTypeEnum
    {
        LoggedIn = 1,
        Busy = 2,
        NotAvailable = 3,
        AwayStatus = 3,
        Offline = 4
    }

    /// <summary>
    /// Values of the stored user status compared as plain ints.
    /// </summary>
    public static class UserStatusEnum
    {
        public const int Online = (int)UserStatusTypeEnum.LoggedIn;
        public const int Logedout = (int)UserStatusTypeEnum.Offline;
    }

    /// <summary>
    /// Source of a position fix.
    /// </summary>
    public enum UserPositionProviderEnum
    {
        None = 0,
        Gps = 1,
        Network = 2,
        Passive = 3
    }

    public enum CustomFieldTypeEnum
    {
        StaticText = 1,
        /// <summary>
        /// The value lists the choices separated by ';', the current one first.
        /// </summary>
        MultiVariantButton = 2
    }

    /// <summary>
    /// What a user may do; the profile from the server lists these values.
    /// </summary>
    public enum PermissionEnum
    {
        CallReceiver = 1,
        RouteStatus = 2,
        PositionTracking = 3,
        StartTrip = 4,
        CreateAndEditTask = 5,
        UploadPosition = 6,
        SendMessage = 7,
        DownloadTask = 8
    }
}

namespace Rms.Models.Interfaces
{
}
