/*
 * Declares the outgoing requests and updates a client sends, keyed by a user id: fetches of jobs,
 * templates, profile, addresses and guided routes, and pushes of jobs, job status, positions,
 * messages, attachments, user status, custom fields and barcodes. Every method returns void, so
 * callers get no result back from these calls themselves.
 */
namespace JobDispatch.Client.Core.Services
{
    public interface ICommunicationMessagesService
    {
        void SendGetJobs(long timestamp, long userId);
        void SendGetTemplates(long userId);
        void SendCreateJob(Business.Model.Job job, long userId);
        void SendGetProfile(long userId);
        void SendGetAddresses(long userId);
        /// <summary>
        /// timeStamp is optional and defaults to -1 when left out; the status change carries a
        /// location, a message id, an attachment type and an attachment file name.
        /// </summary>
        void SendChangeJobStatus(long jobId, long userId, Rms.Models.Enums.JobStatusEnum jobStatus, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName, long timeStamp = -1);
        void SendPositions(System.Collections.Generic.IList<Business.Model.Position> positions, long userId);
        void SendJobMessage(Business.Model.JobMessage message, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName, long userId);
        void SendAttachment(string messageId, string attachmentPath, long userId, long jobId);
        void SendUserStatus(int userStatusType, long statusChangeDate, Data.CyradexLocation location, long userId, string address);
        void SendCustomFields(System.Collections.Generic.List<Business.Model.CustomField> customFields, long userId);
        void DeleteBarcodes(System.Collections.Generic.IList<Business.Model.Barcode> barcodes, long userId);
        void DeleteBarcode(Business.Model.Barcode barcode, long userId);
        void SendBarcodes(System.Collections.Generic.IList<Business.Model.Barcode> barcodes, long userId);
        void SendGetGuidedRoutes(long userId);
    }
}
