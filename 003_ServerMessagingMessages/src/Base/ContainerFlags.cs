using System;

namespace Server.Messaging.Messages.Base
{
    /// <summary>
    /// Flags of a MessageContainer; written as one byte in the container header.
    /// </summary>
    [Flags]
    public enum ContainerFlags : byte
    {
        None = 0,
        RequestingResponse = 1,
        MessageQueueEmpty = 2
    }
}
