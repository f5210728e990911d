using Server.Messaging.Messages;

namespace JobDispatch.Client.Core.Model
{
    /// <summary>
    /// Kinds of OfflineMessage held for a job not yet on the server. An OfflineMessage stores the
    /// MessageType of the message it stands for, so each kind equals that type.
    /// </summary>
    public static class Command
    {
        public const int ChangeJobStatus = (int)MessageType.MessageJobStatusChange;
        public const int SendMessage = (int)MessageType.MessageJobMessage;
        public const int SendAttachment = (int)MessageType.MessageAttachmentPart;
        public const int DeleteBarcode = (int)MessageType.MessageDeleteBarCode;
        public const int SendCustomFields = (int)MessageType.MessageCustomField;
        public const int SendBarcodes = (int)MessageType.MessageNewBarcodes;

        /// <summary>
        /// No message of this kind is ever stored, so it matches no MessageType.
        /// </summary>
        public const int CreateBarcode = -1;
    }
}
