/*
 * Two payload classes pair data to send with a user id: an attachment by message id and local
 * path, and a job message with attachment type and file name.
 */
using Rms.Models.Enums;

namespace JobDispatch.Client.Core.Business.Model
{
    public class SendAttachmentModel
    {
        public string MessageId { get; set; }

        public string AttachmentPath { get; set; }

        public long UserId { get; set; }
    }

    public class SendJobMessageModel
    {
        public JobMessage Message { get; set; }

        public AttachmentTypeEnum AttachmentType { get; set; }

        public string AttachmentFileName { get; set; }

        public long UserId { get; set; }
    }
}
