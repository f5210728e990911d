/*
 * Holds application settings as get-set properties: server URIs and ports, API keys, folders and
 * download URLs, SMTP details for log emails, notification ids, navigation names and log file
 * options. Every value-type setting is nullable, so each can be absent and callers must handle
 * null before use.
 */
using System;

namespace JobDispatch.Client.Core.Settings
{
    public interface IAppSettings
    {
        string ApplicationName { get; set; }
        string DataFolder { get; set; }
        string RmsUri { get; set; }
        string RmsRegistrationUri { get; set; }
        string RmsResetPasswordUri { get; set; }
        string CommunicationServerUriTemplate { get; set; }
        string CommunicationServerSecureUriTemplate { get; set; }
        string FlurryApiKey_2D { get; set; }
        string FlurryApiKey_3D { get; set; }
        string GuidedRoutesDownloadUrl { get; set; }
        string AddressesDownloadUrl { get; set; }
        string NavigationFolderMissedsegment { get; set; }
        /// <summary>
        /// Held as a string, unlike the List&lt;int&gt; of ports that ICommunicationService.Connect
        /// takes.
        /// </summary>
        string CommunicationServerPorts { get; set; }
        string CommunicationServerSecurePorts { get; set; }
        bool? LogWebSocketsharp { get; set; }
        int? DatabaseVersion { get; set; }
        string ProtocolVersion { get; set; }
        bool? UseSsl { get; set; }
        int? CompleteJobInRadiusDistance { get; set; }
        long? UploadFileSizeLimit { get; set; }
        int? SendPositionPeriod { get; set; }
        int? CheckConnectionPeriod { get; set; }

        /// <summary>
        /// SMTP settings: host, port, SSL flag, sender and recipient addresses and names,
        /// credentials, and the subject and body of log emails.
        /// </summary>
        string SmtpHost { get; set; }
        int? SmtpPort { get; set; }
        bool? SmtpEnableSsl { get; set; }
        string SmtpFromAddress { get; set; }
        string SmtpFromDisplayName { get; set; }
        string SmtpToAddress { get; set; }
        string SmtpToDisplayName { get; set; }
        string SmtpUsername { get; set; }
        string SmtpPassword { get; set; }
        string LogEmailSubject { get; set; }
        string LogEmailBody { get; set; }
        string MapBackButtonPackageName { get; set; }

        /// <summary>
        /// Notification ids as int?, one each for the service, new jobs, deleted jobs and user
        /// status.
        /// </summary>
        int? ServiceNotificationId { get; set; }
        int? NewJobNotificationId { get; set; }
        int? DeletedJobNotificationId { get; set; }
        int? UserStatusNotificationId { get; set; }

        string FleetNavi { get; set; }
        string TaxiNavi { get; set; }
        string TruckNavi { get; set; }

        string LogFileName { get; set; }
        /// <summary>
        /// Int64? is the same type as long?, like UploadFileSizeLimit.
        /// </summary>
        Int64? LogFileSize { get; set; }
    }
}
