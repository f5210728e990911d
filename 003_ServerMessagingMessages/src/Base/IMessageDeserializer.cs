using Server.Messaging.Stream;

namespace Server.Messaging.Messages.Base
{
    /// <summary>
    /// Reads one message (Int32 length, UInt16 type, then the type's own fields) from the stream.
    /// Returns null when the message is unknown or corrupt, which discards the whole container.
    /// </summary>
    public interface IMessageDeserializer
    {
        MessageBase Deserialize(JobDispatchSerializedStream stream);
    }
}
