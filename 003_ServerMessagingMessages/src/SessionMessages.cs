using System;
using System.Collections.Generic;
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

// Protocol between the client (002 CommunicationService) and the dispatch server, one WebSocket
// binary frame per MessageContainer (MessageContainer.Serialize, read back with
// MessageContainerDeserializer.Deserialize(new JobDispatchMessageDeserializer(), data, true)).
//
// Session: the client connects and sends a container holding MessageLogin (email, password,
// device id, protocol version). The server answers with MessageLoginResponse: Authorized, or
// the refusal code (the int value of the client's UnauthorizedEnum). Nothing else is accepted
// before a successful login.
//
// Acknowledgement: every container with RequestingResponse set is answered by a container holding
// MessageDefaultResponse(its UniqueId, decoded successfully). The client removes a queued
// container from its queue only on that answer. Data answering a request travels in the same
// container before the MessageDefaultResponse, or in containers sent before it; the answer to
// MessageGetJobs thus ends the synchronisation.
//
// Client -> server (queued): MessageGetJobs (answer: every job and task changed since the
// timestamp as MessageJobV11, deleted ones as MessageDeletedJobs, their MessageCustomField and
// MessageNewBarcodes), MessageGetTemplates = MessageGetJobTemplates (answer: MessageJobTemplates,
// the full set), MessageGetProfile (MessageProfile), MessageGetAddressInfos (MessageAddressInfos,
// the full set), MessageGetGuidedRoutes (MessageGuidedRoutes, the full set), MessageJobV11 with
// a negative JobId and an OfflineId (a job created on the phone; answer: MessageOfflineJobId),
// MessageJobStatusChangeV9, MessageJobMessageV9, MessageAttachmentPart, MessageNewBarcodes,
// MessageDeletedCollectBarcodes, MessageUserStatusV9, MessageCustomField,
// MessageWorkforcePositionsV8.
//
// Server -> client, as answers or pushed at any time: MessageJobV11 (or the older MessageJob) for
// a new or changed job/task (TemplateId -1), MessageDeletedJobs, MessageJobMessageFromServer,
// MessageNewBarcodes / MessageDeletedCollectBarcodes, MessageCustomField /
// MessageDeletedCustomFields, MessageJobTemplates, MessageGuidedRoutes, MessageAddressInfos,
// MessageProfile, MessageOfflineJobId. A pushed container may clear RequestingResponse; if it sets
// it, the client answers with MessageDefaultResponse as above.

namespace Server.Messaging.Messages
{
    public class MessageLogin : MessageRequestBase
    {
        public string Email { get; private set; }
        public string Password { get; private set; }
        public string DeviceId { get; private set; }
        public string ProtocolVersion { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageLogin; }
        }

        public MessageLogin(string email, string password, string deviceId, string protocolVersion)
        {
            Email = email;
            Password = password;
            DeviceId = deviceId;
            ProtocolVersion = protocolVersion;
        }

        public MessageLogin(JobDispatchSerializedStream stream)
            : base(stream)
        {
            Email = stream.GetUnicodeString();
            Password = stream.GetUnicodeString();
            DeviceId = stream.GetUnicodeString();
            ProtocolVersion = stream.GetUnicodeString();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            return s.WriteUnicodeString(Email) + s.WriteUnicodeString(Password) + s.WriteUnicodeString(DeviceId) + s.WriteUnicodeString(ProtocolVersion);
        }
    }

    /// <summary>
    /// UnauthorizedCode is meaningful only when Authorized is false.
    /// </summary>
    public class MessageLoginResponse : MessageResponseBase
    {
        public bool Authorized { get; private set; }
        public int UnauthorizedCode { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageLoginResponse; }
        }

        public MessageLoginResponse(bool authorized, int unauthorizedCode)
        {
            Authorized = authorized;
            UnauthorizedCode = unauthorizedCode;
        }

        public MessageLoginResponse(JobDispatchSerializedStream stream)
            : base(stream)
        {
            Authorized = stream.GetBool();
            UnauthorizedCode = stream.GetInt32();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            return s.Write(Authorized) + s.Write(UnauthorizedCode);
        }
    }

    public class MessageDefaultResponse : MessageResponseBase
    {
        public Guid ContainerId { get; private set; }
        public bool DecodedSuccessfully { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageDefaultResponse; }
        }

        public MessageDefaultResponse(Guid containerId, bool decodedSuccessfully)
        {
            ContainerId = containerId;
            DecodedSuccessfully = decodedSuccessfully;
        }

        public MessageDefaultResponse(JobDispatchSerializedStream stream)
            : base(stream)
        {
            ContainerId = stream.GetGuid();
            DecodedSuccessfully = stream.GetBool();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            return s.Write(ContainerId) + s.Write(DecodedSuccessfully);
        }
    }

    /// <summary>
    /// The user's profile; CreateDate is UTC ticks, Permissions the PermissionEnum values.
    /// </summary>
    public class MessageProfile : MessageRequestBase
    {
        public string Email { get; private set; }
        public string Name { get; private set; }
        public string Phone { get; private set; }
        public string Note { get; private set; }
        public long CreateDate { get; private set; }
        public bool ForceGpsTracking { get; private set; }
        public int[] Permissions { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageProfile; }
        }

        public MessageProfile(string email, string name, string phone, string note, long createDate, bool forceGpsTracking, int[] permissions)
        {
            Email = email;
            Name = name;
            Phone = phone;
            Note = note;
            CreateDate = createDate;
            ForceGpsTracking = forceGpsTracking;
            Permissions = permissions;
        }

        public MessageProfile(JobDispatchSerializedStream stream)
            : base(stream)
        {
            Email = stream.GetUnicodeString();
            Name = stream.GetUnicodeString();
            Phone = stream.GetUnicodeString();
            Note = stream.GetUnicodeString();
            CreateDate = stream.GetInt64();
            ForceGpsTracking = stream.GetBool();
            Permissions = stream.GetIntArray();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            length += s.WriteUnicodeString(Email);
            length += s.WriteUnicodeString(Name);
            length += s.WriteUnicodeString(Phone);
            length += s.WriteUnicodeString(Note);
            length += s.Write(CreateDate);
            length += s.Write(ForceGpsTracking);
            length += s.Write(Permissions);

            return length;
        }
    }

    /// <summary>
    /// The user's full set of job templates: a UInt16 count, then each template as a MessageJobV11
    /// body (JobId and TemplateId both the template's id).
    /// </summary>
    public class MessageJobTemplates : MessageRequestBase
    {
        public List<MessageJobV11> Templates { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageJobTemplates; }
        }

        public MessageJobTemplates(List<MessageJobV11> templates)
        {
            Templates = templates ?? new List<MessageJobV11>();
        }

        public MessageJobTemplates(JobDispatchSerializedStream stream)
            : base(stream)
        {
            int count = stream.GetUInt16();
            Templates = new List<MessageJobV11>(count);
            for (var i = 0; i < count; i++)
                Templates.Add(MessageJobV11.ReadBody(stream));
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var length = serializer.Write((ushort)Templates.Count);
            foreach (var template in Templates)
                length += template.WriteMessageBodyToBinaryWriter(serializer);
            return length;
        }
    }

    /// <summary>
    /// Jobs or tasks the dispatcher deleted.
    /// </summary>
    public class MessageDeletedJobs : MessageRequestBase
    {
        public long[] DeletedJobs { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageDeletedJobs; }
        }

        public MessageDeletedJobs(long[] deletedJobs)
        {
            DeletedJobs = deletedJobs;
        }

        public MessageDeletedJobs(JobDispatchSerializedStream stream)
            : base(stream)
        {
            DeletedJobs = stream.GetLongArray();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            return ((JobDispatchDataSerializer)serializer).Write(DeletedJobs);
        }
    }

    /// <summary>
    /// A message on a job written by someone else (the dispatcher); User is the author's name,
    /// AttachmentUrl where its attachment can be downloaded (empty if none), CreatedDate UTC ticks.
    /// </summary>
    public class MessageJobMessageFromServer : MessageRequestBase
    {
        public long JobId { get; private set; }
        public string MessageUniqueId { get; private set; }
        public string User { get; private set; }
        public string Message { get; private set; }
        public long CreatedDate { get; private set; }
        public int AttachmentType { get; private set; }
        public string AttachmentFileName { get; private set; }
        public string AttachmentUrl { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageJobMessageFromServer; }
        }

        public MessageJobMessageFromServer(long jobId, string messageUniqueId, string user, string message, long createdDate, int attachmentType, string attachmentFileName, string attachmentUrl)
        {
            JobId = jobId;
            MessageUniqueId = messageUniqueId;
            User = user;
            Message = message;
            CreatedDate = createdDate;
            AttachmentType = attachmentType;
            AttachmentFileName = attachmentFileName;
            AttachmentUrl = attachmentUrl;
        }

        public MessageJobMessageFromServer(JobDispatchSerializedStream stream)
            : base(stream)
        {
            JobId = stream.GetInt64();
            MessageUniqueId = stream.GetUnicodeString();
            User = stream.GetUnicodeString();
            Message = stream.GetUnicodeString();
            CreatedDate = stream.GetInt64();
            AttachmentType = stream.GetInt32();
            AttachmentFileName = stream.GetUnicodeString();
            AttachmentUrl = stream.GetUnicodeString();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            length += s.Write(JobId);
            length += s.WriteUnicodeString(MessageUniqueId);
            length += s.WriteUnicodeString(User);
            length += s.WriteUnicodeString(Message);
            length += s.Write(CreatedDate);
            length += s.Write(AttachmentType);
            length += s.WriteUnicodeString(AttachmentFileName);
            length += s.WriteUnicodeString(AttachmentUrl);

            return length;
        }
    }

    /// <summary>
    /// The server id given to a job or task the phone created with OfflineId.
    /// </summary>
    public class MessageOfflineJobId : MessageRequestBase
    {
        public string OfflineId { get; private set; }
        public long JobId { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageOfflineJobId; }
        }

        public MessageOfflineJobId(string offlineId, long jobId)
        {
            OfflineId = offlineId;
            JobId = jobId;
        }

        public MessageOfflineJobId(JobDispatchSerializedStream stream)
            : base(stream)
        {
            OfflineId = stream.GetUnicodeString();
            JobId = stream.GetInt64();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            return s.WriteUnicodeString(OfflineId) + s.Write(JobId);
        }
    }

    /// <summary>
    /// The user's full set of guided routes; each file is downloaded by its Hash.
    /// </summary>
    public class MessageGuidedRoutes : MessageListBase<GuidedRouteInfo>
    {
        public List<GuidedRouteInfo> GuidedRoutes { get { return Items; } }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageGuidedRoutes; }
        }

        public MessageGuidedRoutes(List<GuidedRouteInfo> guidedRoutes)
            : base(guidedRoutes)
        {
        }

        public MessageGuidedRoutes(JobDispatchSerializedStream stream)
            : base(stream, s => s.GetListGuidedRouteInfo())
        {
        }
    }

    /// <summary>
    /// The user's full set of addresses; each address's data is downloaded by its Hash.
    /// </summary>
    public class MessageAddressInfos : MessageListBase<AddressInfo>
    {
        public List<AddressInfo> Addresses { get { return Items; } }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageAddressInfos; }
        }

        public MessageAddressInfos(List<AddressInfo> addresses)
            : base(addresses)
        {
        }

        public MessageAddressInfos(JobDispatchSerializedStream stream)
            : base(stream, s => s.GetListAddressInfo())
        {
        }
    }
}
