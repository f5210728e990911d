/*
 * Defines the request and report messages that client and server exchange. Each has a constructor
 * that takes the values to send and one that reads them back from a JobDispatchSerializedStream.
 * Serialize hands the message to a new JobDispatchDataSerializer, and
 * WriteMessageBodyToBinaryWriter writes the body fields and returns the sum of what each Write
 * returns. The stream constructors read fields back by position alone, so writes and reads must
 * name the same fields in the same order. MessageListBase carries the messages whose body is one
 * list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    // The requests and reports that the client queues (CommunicationMessagesService). Each body is
    // read back by its stream constructor in the order it is written.

    /// <summary>
    /// Asks for the user's jobs and tasks changed since Timestamp (UTC ticks; 0 = all).
    /// </summary>
    public class MessageGetJobs : MessageRequestBase
    {
        /// <summary>
        /// The private setter keeps the value fixed once the message is built or read.
        /// </summary>
        public long Timestamp { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageGetJobs; }
        }

        public MessageGetJobs(long timestamp)
        {
            Timestamp = timestamp;
        }

        public MessageGetJobs(JobDispatchSerializedStream stream)
            : base(stream)
        {
            // The only body field; it must stay a long so that Write and GetInt64 agree on its
            // size.
            Timestamp = stream.GetInt64();
        }

        /// <summary>
        /// Every message serializes the same way: a new JobDispatchDataSerializer over the writer
        /// is given this message, and its return value is passed on.
        /// </summary>
        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// Returns what the single Write returns, so the reported length comes from the serializer.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            return ((JobDispatchDataSerializer)serializer).Write(Timestamp);
        }
    }

    public class MessageGetProfile : MessageRequestBase
    {
        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageGetProfile; }
        }

        /// <summary>
        /// The type alone makes the request. This class adds no body fields and does not override
        /// WriteMessageBodyToBinaryWriter.
        /// </summary>
        public MessageGetProfile()
        {
        }

        /// <summary>
        /// Reads nothing after the base constructor, matching the empty body.
        /// </summary>
        public MessageGetProfile(JobDispatchSerializedStream stream)
            : base(stream)
        {
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }
    }

    public class MessageGetAddressInfos : MessageRequestBase
    {
        public override ushort SerializedType
        {
            get { return (ushort)MessageType.GetAddressInfos; }
        }

        /// <summary>
        /// Like MessageGetProfile, a bodiless request named only by its type.
        /// </summary>
        public MessageGetAddressInfos()
        {
        }

        public MessageGetAddressInfos(JobDispatchSerializedStream stream)
            : base(stream)
        {
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }
    }

    /// <summary>
    /// A job or task with its offline id, template and route. The client sends it to create a job;
    /// the server sends it for every job, task and (inside MessageJobTemplates) template. ParentId
    /// 0 or less means a job without parent; TemplateId -1 a job that is not a template; dates are
    /// UTC ticks, 0 when missing.
    /// </summary>
    public class MessageJobV11 : MessageRequestBase
    {
        /// <summary>
        /// Unlike Job, this message has no UserId, Deleted or RouteFilePath, and its ParentId and
        /// dates are plain longs rather than nullable values.
        /// </summary>
        public long JobId { get; private set; }
        public string OfflineId { get; private set; }
        public long ParentId { get; private set; }
        public int SortNumber { get; private set; }
        public string Name { get; private set; }
        public string Details { get; private set; }
        public string ContactName { get; private set; }
        public string ContactPhone { get; private set; }
        public string DestinationText { get; private set; }
        public int DestinationPointLatitude { get; private set; }
        public int DestinationPointLongitude { get; private set; }
        public int JobStatusId { get; private set; }
        public int JobTypeId { get; private set; }
        /// <summary>
        /// Ticks as longs, so 0 is the missing arrival or departure where Job uses null.
        /// </summary>
        public long ArrivalDate { get; private set; }
        public long DepartureDate { get; private set; }
        public long LastUpdateDate { get; private set; }
        public bool BarcodeCollect { get; private set; }
        public bool TaskOrderVal { get; private set; }
        public bool StartTimeVal { get; private set; }
        public bool CompleteJobInRadiusVal { get; private set; }
        public long TemplateId { get; private set; }
        public long RouteId { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageCreatedJob; }
        }

        /// <summary>
        /// Its argument order differs from Job's constructor: OfflineId comes right after JobId
        /// here.
        /// </summary>
        public MessageJobV11(long jobId, string offlineId, long parentId, int sortNumber, string name, string details, string contactName, string contactPhone, string destinationText, int destinationPointLatitude, int destinationPointLongitude, int jobStatusId, int jobTypeId, long arrivalDate, long departureDate, long lastUpdateDate, bool barcodeCollect, bool taskOrderVal, bool startTimeVal, bool completeJobInRadiusVal, long templateId, long routeId)
        {
            JobId = jobId;
            OfflineId = offlineId;
            ParentId = parentId;
            SortNumber = sortNumber;
            Name = name;
            Details = details;
            ContactName = contactName;
            ContactPhone = contactPhone;
            DestinationText = destinationText;
            DestinationPointLatitude = destinationPointLatitude;
            DestinationPointLongitude = destinationPointLongitude;
            JobStatusId = jobStatusId;
            JobTypeId = jobTypeId;
            ArrivalDate = arrivalDate;
            DepartureDate = departureDate;
            LastUpdateDate = lastUpdateDate;
            BarcodeCollect = barcodeCollect;
            TaskOrderVal = taskOrderVal;
            StartTimeVal = startTimeVal;
            CompleteJobInRadiusVal = completeJobInRadiusVal;
            TemplateId = templateId;
            RouteId = routeId;
        }

        /// <summary>
        /// Used only by ReadBody, so a body read without an existing instance gets a fresh one.
        /// </summary>
        private MessageJobV11()
        {
        }

        public MessageJobV11(JobDispatchSerializedStream stream)
            : base(stream)
        {
            // Passes this, so the stream constructor and a bare template body share one
            // field-reading routine.
            ReadBody(stream, this);
        }

        /// <summary>
        /// Reads the body alone, as MessageJobTemplates holds it.
        /// </summary>
        internal static MessageJobV11 ReadBody(JobDispatchSerializedStream stream, MessageJobV11 job = null)
        {
            // With no job given, a new empty instance is made. The stream constructor passes
            // itself, so both paths do the same 22 reads on one object.
            job = job ?? new MessageJobV11();
            // The private setters are reachable here because ReadBody is a member of the same
            // class.
            job.JobId = stream.GetInt64();
            job.OfflineId = stream.GetUnicodeString();
            job.ParentId = stream.GetInt64();
            job.SortNumber = stream.GetInt32();
            job.Name = stream.GetUnicodeString();
            job.Details = stream.GetUnicodeString();
            job.ContactName = stream.GetUnicodeString();
            job.ContactPhone = stream.GetUnicodeString();
            job.DestinationText = stream.GetUnicodeString();
            job.DestinationPointLatitude = stream.GetInt32();
            job.DestinationPointLongitude = stream.GetInt32();
            job.JobStatusId = stream.GetInt32();
            job.JobTypeId = stream.GetInt32();
            job.ArrivalDate = stream.GetInt64();
            job.DepartureDate = stream.GetInt64();
            job.LastUpdateDate = stream.GetInt64();
            // The four flags are four single bool reads in this order. Swapping two of them would
            // swap their meaning without any error.
            job.BarcodeCollect = stream.GetBool();
            job.TaskOrderVal = stream.GetBool();
            job.StartTimeVal = stream.GetBool();
            job.CompleteJobInRadiusVal = stream.GetBool();
            job.TemplateId = stream.GetInt64();
            job.RouteId = stream.GetInt64();
            return job;
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// Writes the same 22 fields in the order ReadBody reads them. A field added on one side
        /// only would shift every later read.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            // Collects the return values of the writes; the total is what this method reports.
            var length = 0;

            length += s.Write(JobId);
            length += s.WriteUnicodeString(OfflineId);
            length += s.Write(ParentId);
            length += s.Write(SortNumber);
            length += s.WriteUnicodeString(Name);
            length += s.WriteUnicodeString(Details);
            length += s.WriteUnicodeString(ContactName);
            length += s.WriteUnicodeString(ContactPhone);
            length += s.WriteUnicodeString(DestinationText);
            length += s.Write(DestinationPointLatitude);
            length += s.Write(DestinationPointLongitude);
            length += s.Write(JobStatusId);
            length += s.Write(JobTypeId);
            length += s.Write(ArrivalDate);
            length += s.Write(DepartureDate);
            length += s.Write(LastUpdateDate);
            length += s.Write(BarcodeCollect);
            length += s.Write(TaskOrderVal);
            length += s.Write(StartTimeVal);
            length += s.Write(CompleteJobInRadiusVal);
            length += s.Write(TemplateId);
            length += s.Write(RouteId);

            return length;
        }
    }

    /// <summary>
    /// A status change of a job or task with where and when it happened; MessageId names the
    /// message (and attachment) that goes with it.
    /// </summary>
    public class MessageJobStatusChangeV9 : MessageRequestBase
    {
        public long JobId { get; private set; }
        public string MessageId { get; private set; }
        public int JobStatus { get; private set; }
        public long StatusChangeDate { get; private set; }
        /// <summary>
        /// The position is kept as the integers the caller passes; no conversion happens here.
        /// </summary>
        public int Latitude { get; private set; }
        public int Longitude { get; private set; }
        public long Timestamp { get; private set; }
        /// <summary>
        /// Accuracy, Speed and Bearing are floats, written with Write(float) and read with
        /// GetFloat.
        /// </summary>
        public float Accuracy { get; private set; }
        public float Speed { get; private set; }
        public float Bearing { get; private set; }
        public int Provider { get; private set; }
        public int AttachmentType { get; private set; }
        public string AttachmentFileName { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageJobStatusChange; }
        }

        public MessageJobStatusChangeV9(long jobId, string messageId, int jobStatus, long statusChangeDate, int latitude, int longitude, long timestamp, float accuracy, float speed, float bearing, int provider, int attachmentType, string attachmentFileName)
        {
            JobId = jobId;
            MessageId = messageId;
            JobStatus = jobStatus;
            StatusChangeDate = statusChangeDate;
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
            Accuracy = accuracy;
            Speed = speed;
            Bearing = bearing;
            Provider = provider;
            AttachmentType = attachmentType;
            AttachmentFileName = attachmentFileName;
        }

        public MessageJobStatusChangeV9(JobDispatchSerializedStream stream)
            : base(stream)
        {
            // The read order is: the job, the message id, the status and its date, the position
            // fix (coordinates, timestamp, accuracy, speed, bearing, provider), then the
            // attachment type and file name.
            JobId = stream.GetInt64();
            MessageId = stream.GetUnicodeString();
            JobStatus = stream.GetInt32();
            StatusChangeDate = stream.GetInt64();
            Latitude = stream.GetInt32();
            Longitude = stream.GetInt32();
            Timestamp = stream.GetInt64();
            Accuracy = stream.GetFloat();
            Speed = stream.GetFloat();
            Bearing = stream.GetFloat();
            Provider = stream.GetInt32();
            AttachmentType = stream.GetInt32();
            AttachmentFileName = stream.GetUnicodeString();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            // Mirrors the stream constructor's reads field by field. The position comes before the
            // attachment here, but after it in MessageJobMessageV9.
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            length += s.Write(JobId);
            length += s.WriteUnicodeString(MessageId);
            length += s.Write(JobStatus);
            length += s.Write(StatusChangeDate);
            length += s.Write(Latitude);
            length += s.Write(Longitude);
            length += s.Write(Timestamp);
            length += s.Write(Accuracy);
            length += s.Write(Speed);
            length += s.Write(Bearing);
            length += s.Write(Provider);
            length += s.Write(AttachmentType);
            length += s.WriteUnicodeString(AttachmentFileName);

            return length;
        }
    }

    /// <summary>
    /// A message whose whole body is one list (a UInt16 count, then the items), written by
    /// JobDispatchDataSerializer.Write and read back by the stream reader the subclass names.
    /// </summary>
    public abstract class MessageListBase<T> : MessageRequestBase
    {
        /// <summary>
        /// Protected so each subclass exposes it under its own name. The private setter means the
        /// list object stays the one set in the constructor.
        /// </summary>
        protected List<T> Items { get; private set; }

        protected MessageListBase(List<T> items)
        {
            // A null list becomes an empty one, so Write(Items) always gets a list, and an empty
            // message sends a count of 0.
            Items = items ?? new List<T>();
        }

        protected MessageListBase(JobDispatchSerializedStream stream, Func<JobDispatchSerializedStream, List<T>> readItems)
            : base(stream)
        {
            // The subclass chooses the list reader, and the list it returns is stored as it is.
            Items = readItems(stream);
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            // The whole body is the list, so the return value is that of this one Write call.
            return ((JobDispatchDataSerializer)serializer).Write(Items);
        }
    }

    /// <summary>
    /// A batch of GPS positions. The list is copied, since the caller clears its own afterwards.
    /// </summary>
    public class MessageWorkforcePositionsV8 : MessageListBase<WorkforcePositionV8>
    {
        public List<WorkforcePositionV8> Positions { get { return Items; } }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.WorkforcePositionsV7; }
        }

        /// <summary>
        /// A null list is replaced by an empty one before the copy. With 3 positions, the message
        /// keeps its own list of 3 even after the caller clears theirs.
        /// </summary>
        public MessageWorkforcePositionsV8(List<WorkforcePositionV8> positions)
            : base(new List<WorkforcePositionV8>(positions ?? new List<WorkforcePositionV8>()))
        {
        }

        /// <summary>
        /// Reads WorkforcePositionV8 items, while SerializedType still sends the
        /// WorkforcePositionsV7 type number.
        /// </summary>
        public MessageWorkforcePositionsV8(JobDispatchSerializedStream stream)
            : base(stream, s => s.GetListWorkforcePositionV8())
        {
        }
    }

    /// <summary>
    /// A message the driver writes on a job, with where it was written.
    /// </summary>
    public class MessageJobMessageV9 : MessageRequestBase
    {
        public long JobId { get; private set; }
        public string MessageUniqueId { get; private set; }
        public string ServerMessageId { get; private set; }
        public string Message { get; private set; }
        public long CreatedDate { get; private set; }
        public string AnsweredMessageId { get; private set; }
        public int AttachmentType { get; private set; }
        public string AttachmentFileName { get; private set; }
        /// <summary>
        /// Here the position fields follow the attachment, whereas MessageJobStatusChangeV9 puts
        /// them before it. The two layouts cannot share one reading routine without changing the
        /// wire format.
        /// </summary>
        public int Latitude { get; private set; }
        public int Longitude { get; private set; }
        public long Timestamp { get; private set; }
        public float Accuracy { get; private set; }
        public float Speed { get; private set; }
        public float Bearing { get; private set; }
        public int Provider { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageJobMessage; }
        }

        public MessageJobMessageV9(long jobId, string messageUniqueId, string serverMessageId, string message, long createdDate, string answeredMessageId, int attachmentType, string attachmentFileName, int latitude, int longitude, long timestamp, float accuracy, float speed, float bearing, int provider)
        {
            JobId = jobId;
            MessageUniqueId = messageUniqueId;
            ServerMessageId = serverMessageId;
            Message = message;
            CreatedDate = createdDate;
            AnsweredMessageId = answeredMessageId;
            AttachmentType = attachmentType;
            AttachmentFileName = attachmentFileName;
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
            Accuracy = accuracy;
            Speed = speed;
            Bearing = bearing;
            Provider = provider;
        }

        public MessageJobMessageV9(JobDispatchSerializedStream stream)
            : base(stream)
        {
            // Reads the 15 fields in the order WriteMessageBodyToBinaryWriter writes them.
            JobId = stream.GetInt64();
            MessageUniqueId = stream.GetUnicodeString();
            ServerMessageId = stream.GetUnicodeString();
            Message = stream.GetUnicodeString();
            CreatedDate = stream.GetInt64();
            AnsweredMessageId = stream.GetUnicodeString();
            AttachmentType = stream.GetInt32();
            AttachmentFileName = stream.GetUnicodeString();
            Latitude = stream.GetInt32();
            Longitude = stream.GetInt32();
            Timestamp = stream.GetInt64();
            Accuracy = stream.GetFloat();
            Speed = stream.GetFloat();
            Bearing = stream.GetFloat();
            Provider = stream.GetInt32();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            // The same 15 fields in the same order as the stream constructor.
            length += s.Write(JobId);
            length += s.WriteUnicodeString(MessageUniqueId);
            length += s.WriteUnicodeString(ServerMessageId);
            length += s.WriteUnicodeString(Message);
            length += s.Write(CreatedDate);
            length += s.WriteUnicodeString(AnsweredMessageId);
            length += s.Write(AttachmentType);
            length += s.WriteUnicodeString(AttachmentFileName);
            length += s.Write(Latitude);
            length += s.Write(Longitude);
            length += s.Write(Timestamp);
            length += s.Write(Accuracy);
            length += s.Write(Speed);
            length += s.Write(Bearing);
            length += s.Write(Provider);

            return length;
        }
    }

    /// <summary>
    /// One part (at most 256 KiB) of the attachment of the job message or status change MessageId;
    /// the parts go in file order and IsLast marks the final one.
    /// </summary>
    public class MessageAttachmentPart : MessageRequestBase
    {
        public string MessageId { get; private set; }
        public byte[] Data { get; private set; }
        public bool IsLast { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageAttachmentPart; }
        }

        public MessageAttachmentPart(string messageId, byte[] data, bool isLast)
        {
            MessageId = messageId;
            // The array is kept by reference, not copied, so changing it after construction
            // changes what is later written.
            Data = data;
            IsLast = isLast;
        }

        public MessageAttachmentPart(JobDispatchSerializedStream stream)
            : base(stream)
        {
            MessageId = stream.GetUnicodeString();
            // The data comes back as one array from GetByteArray, matching Write(Data) below.
            Data = stream.GetByteArray();
            IsLast = stream.GetBool();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            // The order is MessageId, Data, IsLast, the same as the stream constructor reads them.
            length += s.WriteUnicodeString(MessageId);
            length += s.Write(Data);
            length += s.Write(IsLast);

            return length;
        }
    }

    /// <summary>
    /// Barcodes of tasks (JobId is the task). From the client: scanned barcodes (ScanDate set);
    /// from the server: barcodes a task has to collect (ScanDate 0 ticks when not scanned).
    /// </summary>
    public class MessageNewBarcodes : MessageListBase<Barcode>
    {
        public List<Barcode> Barcodes { get { return Items; } }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageNewBarcodes; }
        }

        /// <summary>
        /// The list is used without a copy, unlike in MessageWorkforcePositionsV8, so later changes
        /// to it show in the message.
        /// </summary>
        public MessageNewBarcodes(List<Barcode> barcodes)
            : base(barcodes)
        {
        }

        /// <summary>
        /// Uses the same GetListBarcode reader as MessageDeletedCollectBarcodes, so only the type
        /// number tells the two apart.
        /// </summary>
        public MessageNewBarcodes(JobDispatchSerializedStream stream)
            : base(stream, s => s.GetListBarcode())
        {
        }
    }

    /// <summary>
    /// Barcodes removed from their tasks, in either direction.
    /// </summary>
    public class MessageDeletedCollectBarcodes : MessageListBase<Barcode>
    {
        public List<Barcode> Barcodes { get { return Items; } }

        public override ushort SerializedType
        {
            // The wire type is MessageDeleteBarCode; the deserializer maps that type to this
            // class.
            get { return (ushort)MessageType.MessageDeleteBarCode; }
        }

        /// <summary>
        /// The list is kept without copying, as in MessageNewBarcodes, and a null list becomes
        /// empty in the base.
        /// </summary>
        public MessageDeletedCollectBarcodes(List<Barcode> barcodes)
            : base(barcodes)
        {
        }

        public MessageDeletedCollectBarcodes(JobDispatchSerializedStream stream)
            : base(stream, s => s.GetListBarcode())
        {
        }
    }
}
