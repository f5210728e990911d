/*
 * Carries one custom field of a job as a message: its id, owning job id, type id, name, order,
 * value, required flag and an attachment id. A message is built either from values or by reading a
 * JobDispatchSerializedStream. Serialize hands the message to a JobDispatchDataSerializer, which
 * calls back into WriteMessageBodyToBinaryWriter for the fields. The read order in the stream
 * constructor and the write order in that method must match field for field.
 */
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    public class MessageCustomField : MessageRequestBase
    {
        public long Id { get; private set; }
        public long JobId { get; private set; }
        public int CustomFieldTypeId { get; private set; }
        public string Name { get; private set; }
        public int Order { get; private set; }
        public string Value { get; private set; }
        public bool Required { get; private set; }
        public string AttachmentUniqueId { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageCustomField; }
        }

        public MessageCustomField()
        {
        }

        public MessageCustomField(long id, long jobId, int customFieldTypeId, string name, int order, string value, bool required, string attachmentUniqueId)
        {
            Id = id;
            JobId = jobId;
            CustomFieldTypeId = customFieldTypeId;
            Name = name;
            Order = order;
            Value = value;
            Required = required;
            AttachmentUniqueId = attachmentUniqueId;
        }

        /// <summary>
        /// Reads Time first, then the eight fields in the same order WriteMessageBodyToBinaryWriter
        /// writes them; reordering either side shifts every later read onto the wrong bytes.
        /// </summary>
        public MessageCustomField(JobDispatchSerializedStream stream)
        {
            Time = stream.GetInt32();
            Id = stream.GetInt64();
            JobId = stream.GetInt64();
            CustomFieldTypeId = stream.GetInt32();
            Name = stream.GetUnicodeString();
            Order = stream.GetInt32();
            Value = stream.GetUnicodeString();
            Required = stream.GetBool();
            AttachmentUniqueId = stream.GetUnicodeString();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// Writes only the body fields, not Time, and returns the sum of the counts each write call
        /// reports.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            int len = 0;

            len += s.Write(Id);
            len += s.Write(JobId);
            len += s.Write(CustomFieldTypeId);
            len += s.WriteUnicodeString(Name);
            len += s.Write(Order);
            len += s.WriteUnicodeString(Value);
            len += s.Write(Required);
            len += s.WriteUnicodeString(AttachmentUniqueId);

            return len;
        }
    }
}
