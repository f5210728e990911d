/*
 * Turns one serialized message in a JobDispatchSerializedStream into its MessageBase object.
 * Deserialize reads the Int32 length, looks up the next UInt16 type in a static table of stream
 * constructors, lets that constructor read the body, and then moves the stream to the end the
 * length gave. Any failure comes back as null instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    /// <summary>
    /// Reads a message's Int32 length and UInt16 type and calls that type's stream constructor.
    /// An unknown type, a length that runs past the data, or a body that reads past its length
    /// gives null.
    /// </summary>
    public class JobDispatchMessageDeserializer : IMessageDeserializer
    {
        /// <summary>
        /// Each wire type maps to the class that reads it, and some names differ: MessageCreatedJob
        /// is read as MessageJobV11 and WorkforcePositionsV7 as MessageWorkforcePositionsV8. A type
        /// with no entry here always gives null.
        /// </summary>
        static readonly Dictionary<ushort, Func<JobDispatchSerializedStream, MessageBase>> _constructors =
            new Dictionary<ushort, Func<JobDispatchSerializedStream, MessageBase>>
            {
                { (ushort)MessageType.MessageJob, s => new MessageJob(s) },
                { (ushort)MessageType.MessageJobStatusChange, s => new MessageJobStatusChangeV9(s) },
                { (ushort)MessageType.MessageGetJobs, s => new MessageGetJobs(s) },
                { (ushort)MessageType.MessageJobMessage, s => new MessageJobMessageV9(s) },
                { (ushort)MessageType.MessageAttachmentPart, s => new MessageAttachmentPart(s) },
                { (ushort)MessageType.WorkforcePositionsV7, s => new MessageWorkforcePositionsV8(s) },
                { (ushort)MessageType.MessageGetProfile, s => new MessageGetProfile(s) },
                { (ushort)MessageType.MessageProfile, s => new MessageProfile(s) },
                { (ushort)MessageType.MessageNewBarcodes, s => new MessageNewBarcodes(s) },
                { (ushort)MessageType.MessageDeleteBarCode, s => new MessageDeletedCollectBarcodes(s) },
                { (ushort)MessageType.MessageCreatedJob, s => new MessageJobV11(s) },
                { (ushort)MessageType.GetAddressInfos, s => new MessageGetAddressInfos(s) },
                { (ushort)MessageType.MessageAddressInfos, s => new MessageAddressInfos(s) },
                { (ushort)MessageType.MessageLogin, s => new MessageLogin(s) },
                { (ushort)MessageType.MessageLoginResponse, s => new MessageLoginResponse(s) },
                { (ushort)MessageType.MessageOfflineJobId, s => new MessageOfflineJobId(s) },
                { (ushort)MessageType.MessageDeletedJobs, s => new MessageDeletedJobs(s) },
                { (ushort)MessageType.MessageJobMessageFromServer, s => new MessageJobMessageFromServer(s) },
                { (ushort)MessageType.MessageDefaultResponse, s => new MessageDefaultResponse(s) },
                { (ushort)MessageType.MessageCustomField, s => new MessageCustomField(s) },
                { (ushort)MessageType.MessageDeletedCustomFields, s => new MessageDeletedCustomFields(s) },
                { (ushort)MessageType.MessageUserStatus, s => new MessageUserStatusV9(s) },
                { (ushort)MessageType.MessageGetTemplates, s => new MessageGetJobTemplates(s) },
                { (ushort)MessageType.MessageJobTemplates, s => new MessageJobTemplates(s) },
                { (ushort)MessageType.MessageGetGuidedRoutes, s => new MessageGetGuidedRoutes(s) },
                { (ushort)MessageType.MessageGuidedRoutes, s => new MessageGuidedRoutes(s) },
            };

        public MessageBase Deserialize(JobDispatchSerializedStream stream)
        {
            try
            {
                var length = stream.GetInt32();
                // The length counts from just after itself and covers the type and the body. With
                // the position at 4 and a length of 10, the message ends at 14.
                var end = stream.Position + length;
                // Below 2 there is no room for the type; above Remaining the message would run
                // past the data.
                if (length < 2 || length > stream.Remaining)
                    return null;

                Func<JobDispatchSerializedStream, MessageBase> constructor;
                if (!_constructors.TryGetValue(stream.GetUInt16(), out constructor))
                    return null;

                var message = constructor(stream);
                // Continuing the example, a body that stops at 12 is accepted, but one that reads
                // up to 18 has taken bytes of the next message and is dropped.
                if (stream.Position > end)
                    return null;
                // Skips body bytes the constructor left unread, so the next message starts at its
                // own length field.
                stream.Position = end;
                return message;
            }
            catch (EndOfStreamException)
            {
                return null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }
}
