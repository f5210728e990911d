/*
 * Bundles everything one job status change carries into one settable object: the job, the user,
 * the new status, a location, a linked message and attachment, and a numeric timestamp.
 */
using Rms.Models.Enums;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Core.Business.Model
{
    public class ChangeJobStatusModel
    {
        public long JobId { get; set; }

        public long UserId { get; set; }

        public JobStatusEnum JobStatus { get; set; }

        public CyradexLocation Location { get; set; }

        public string MessageId { get; set; }

        public AttachmentTypeEnum AttachmentType { get; set; }

        public string AttachmentFileName { get; set; }

        public long TimeStamp { get; set; }

        /// <summary>
        /// Copies each argument into its property exactly as given, with no validation. A null
        /// location, message id or file name therefore passes straight through.
        /// </summary>
        public ChangeJobStatusModel(
            long jobId,
            long userId,
            JobStatusEnum jobStatus,
            CyradexLocation location,
            string messageId,
            AttachmentTypeEnum attachmentType,
            string attachmentFileName,
            long timeStamp
        )
        {
            JobId = jobId;
            UserId = userId;
            JobStatus = jobStatus;
            Location = location;
            MessageId = messageId;
            AttachmentType = attachmentType;
            AttachmentFileName = attachmentFileName;
            TimeStamp = timeStamp;
        }
    }
}
