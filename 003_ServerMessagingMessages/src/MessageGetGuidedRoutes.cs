/*
 * Request message tagged MessageType.MessageGetGuidedRoutes that adds no fields of its own, so
 * reading the stream is left entirely to the base constructor and writing the body to the
 * inherited method.
 */
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    public class MessageGetGuidedRoutes : MessageRequestBase
    {
        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageGetGuidedRoutes; }
        }

        public MessageGetGuidedRoutes()
        {
        }

        public MessageGetGuidedRoutes(JobDispatchSerializedStream stream)
            : base(stream)
        {
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }
    }
}
