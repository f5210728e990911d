/*
 * Tells the receiver which custom fields were deleted, as an array of their long ids. The stream
 * constructor reads Time and then the array, and WriteMessageBodyToBinaryWriter writes back only
 * the array.
 */
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    public class MessageDeletedCustomFields : MessageRequestBase
    {
        public long[] DeletedCustomFields { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageDeletedCustomFields; }
        }

        /// <summary>
        /// Leaves DeletedCustomFields null.
        /// </summary>
        public MessageDeletedCustomFields()
        {
        }

        public MessageDeletedCustomFields(long[] deletedCustomFields)
        {
            DeletedCustomFields = deletedCustomFields;
        }

        public MessageDeletedCustomFields(JobDispatchSerializedStream stream)
        {
            Time = stream.GetInt32();
            DeletedCustomFields = stream.GetLongArray();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// The count returned by the single array write is the whole body length.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            int len = 0;

            len += s.Write(DeletedCustomFields);

            return len;
        }
    }
}
