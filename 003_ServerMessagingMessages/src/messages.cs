/*
 * Builds a length-prefixed, little-endian binary wire format for messages and for the containers
 * that carry them, and parses containers back. DataSerializer writes primitives, strings, arrays
 * and lists through a BinaryWriter, and each of its write methods returns the number of bytes it
 * accounts for. JobDispatchDataSerializer extends the same type-name dispatch with job-dispatch
 * records such as barcodes, route and address infos and workforce positions. A message is written
 * as a header (length placeholder, type id, Time) followed by a body from its own
 * WriteMessageBodyToBinaryWriter override, and the length is patched in afterwards.
 * MessageContainer wraps messages behind its own header of magic bytes, Guid, count and flags, and
 * MessageContainerDeserializer reads that header and hands each message to an
 * IMessageDeserializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;
using Utils.Utils;
using ContainerFlags = Server.Messaging.Messages.Base.ContainerFlags;

namespace Server.Messaging.Messages
{

    #region GuidedRoute components

    /// <summary>
    /// Plain holder for an address entry; WriteAddressInfo puts it on the wire as Id (8 bytes)
    /// followed by Name and Hash as length-prefixed UTF-16 strings.
    /// </summary>
    public class AddressInfo
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Hash { get; set; }

        public AddressInfo(long id, string name, string hash)
        {
            Name = name;
            Hash = hash;
            Id = id;
        }
    }

    #endregion

    #region JobReceived

    /// <summary>
    /// Scanned barcode record; WriteBarcode writes BarcodeId, then BarcodeValue as a UTF-16 string,
    /// then ScanDate as its 8-byte tick count, then JobId, so a reader must take the fields in that
    /// same order.
    /// </summary>
    public class Barcode
    {
        public Barcode(long barcodeId,
                       string barcodeValue, 
                       DateTime scanDate, 
                       long jobId)
        {
            BarcodeId = barcodeId;
            BarcodeValue = barcodeValue;
            ScanDate = scanDate;
            JobId = jobId;
        }

        public long BarcodeId { get; set; }
        public string BarcodeValue { get; set; }
        public DateTime ScanDate { get; set; }
        public long JobId { get; set; }
    }

    #endregion
}

//---------------------------

namespace Server.Messaging.Messages.Base
{
    #region Serializer

    /// <summary>
    /// Writes values into the wrapped BinaryWriter and returns how many bytes each write takes, so
    /// callers can sum lengths while writing. Most primitive and array writers skip the actual
    /// write when the writer is null but still return their size, which lets the same code compute
    /// sizes without producing output.
    /// </summary>
    public class DataSerializer
    {
        #region fields

        /// <summary>
        /// The _binary writer which is used as destination by Serialize methods
        /// </summary>
        protected readonly BinaryWriter _binaryWriter;

        #endregion

        #region c'tor's

        /// <summary>
        /// The writer may be null; the guarded write methods then only report sizes, while
        /// SerializeMessage and the list writers use the writer directly.
        /// </summary>
        public DataSerializer(BinaryWriter binaryWriter)
        {
            _binaryWriter = binaryWriter;
        }

        #endregion

        #region private methods

        #region helpers

        /// <summary>
        /// Back-patches a 4-byte length at an earlier stream offset and then seeks back to where
        /// writing left off, so later writes continue after the data already written. Both
        /// positions are cast to int, so the offsets must fit in Int32.
        /// </summary>
        private void WriteLength(long position, int length)
        {
            var currentpos = this._binaryWriter.BaseStream.Position;
            _binaryWriter.Seek((int)position, SeekOrigin.Begin);
            _binaryWriter.Write(length);
            _binaryWriter.Seek((int)currentpos, SeekOrigin.Begin);
        }

        #endregion

        #region primitive types

        /// <summary>
        /// Each primitive writer returns the fixed BinaryWriter size of its type whether or not
        /// anything was written: 1 for byte and bool, 2 for 16-bit values, 4 for 32-bit values and
        /// float, 8 for 64-bit values and double.
        /// </summary>
        private int WriteByte(byte value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 1;
        }

        private int WriteBool(bool value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 1;
        }

        private int WriteUInt16(ushort value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 2;
        }

        /// <summary>
        /// Unlike the other primitive writers, this one and WriteUInt32 add their size to a ref
        /// counter instead of returning it.
        /// </summary>
        private void WriteInt16(Int16 value, ref int len)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            len += 2;
        }

        private void WriteUInt32(UInt32 value, ref int len)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            len += 4;
        }

        private int WriteInt32(int value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 4;
        }

        private int WriteInt64(Int64 value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 8;
        }

        private int WriteSingle(Single value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 4;
        }

        private int WriteDouble(Double value)
        {
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(value);
            }
            return 8;
        }

        #region structures

        /// <summary>
        /// A DateTime goes out as its 64-bit Ticks value only, so its Kind is not kept; always 8
        /// bytes.
        /// </summary>
        private int WriteDateTime(DateTime item)
        {
            return WriteInt64(item.Ticks);
        }

        /// <summary>
        /// Sends the span as TotalMilliseconds through the generic Write, which dispatches on
        /// Double and writes 8 bytes; a span of 1.5 seconds is written as 1500.0.
        /// </summary>
        private int WriteTimeSpan(TimeSpan item)
        {
            return Write(item.TotalMilliseconds);
        }
        #endregion

        #endregion

        #region Guid

        /// <summary>
        /// A Guid is written as a length-prefixed byte array: a 4-byte count of 16 followed by the
        /// 16 bytes from ToByteArray, 20 bytes in all.
        /// </summary>
        private int WriteGuid(Guid guid)
        {
            return WriteByteArray(guid.ToByteArray());
        }

        #endregion

        #region String

        /// <summary>
        /// Writes a 4-byte byte count followed by the UTF-16 little-endian bytes. Null is written
        /// as an empty string, so null and "" cannot be told apart after reading. For "AB" there
        /// are 4 data bytes plus the prefix, and the method returns 8.
        /// </summary>
        public virtual int WriteUnicodeString(string value)
        {
            var temp = value == null
                       ? new byte[] { }
                       : Encoding.Unicode.GetBytes(value);

            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(temp.Length);
                _binaryWriter.Write(temp);
            }

            return (temp.Length + 4);
        }

        /// <summary>
        /// Same layout as WriteUnicodeString but with one byte per character; ASCIIEncoding
        /// replaces characters outside ASCII with '?'.
        /// </summary>
        public int WriteASCIIString(string value)
        {
            var ascii = new ASCIIEncoding();
            var temp = value == null
                           ? new byte[] { }
                           : ascii.GetBytes(value);
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(temp.Length);
                _binaryWriter.Write(temp);
            }
            return (temp.Length + 4);
        }

        /// <summary>
        /// Writes raw ASCII bytes with no length prefix and returns nothing, so the reader must
        /// learn the length some other way and callers summing lengths must count these bytes
        /// themselves. Unlike WriteASCIIString, it does not map null to an empty array.
        /// </summary>
        public void WriteASCIIStringWithoutLength(string value)
        {
            var ascii = new ASCIIEncoding();
            var temp = ascii.GetBytes(value);
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(temp);
            }
        }
        #endregion

        #region array methods

        /// <summary>
        /// Writes a 4-byte element count, then the bytes. A null array is written as count 0, so
        /// null and empty read back the same. Returns count + 4.
        /// </summary>
        private int WriteByteArray(byte[] value)
        {
            var length = 0;
            if (value != null)
            {
                length = value.Length;
            }
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(length);
                if (value != null)
                {
                    _binaryWriter.Write(value);
                }
            }
            return length + 4;
        }

        /// <summary>
        /// Writes a count prefix, then each int in order; the size is 4 per element plus the 4-byte
        /// prefix, so three ints return 16.
        /// </summary>
        protected int WriteIntArray(int[] value)
        {
            var length = 0;
            if (value != null)
            {
                length = value.Length;
            }
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(length);
                if (value != null)
                {
                    foreach (var t in value)
                    {
                        _binaryWriter.Write(t);
                    }
                }
            }
            return length * 4 + 4;
        }

        /// <summary>
        /// Same as WriteIntArray but with 8-byte elements; two longs return 20.
        /// </summary>
        protected int WriteLongArray(Int64[] value)
        {
            var length = 0;
            if (value != null)
            {
                length = value.Length;
            }
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(length);
                if (value != null)
                {
                    foreach (var t in value)
                    {
                        _binaryWriter.Write(t);
                    }
                }
            }
            return length * 8 + 4;
        }

        #endregion

        #region generic collection

        /// <summary>
        /// Writes the pair count, then each key and value as 4-byte ints in the dictionary's
        /// enumeration order. Each pair costs 8 bytes, so two entries return 20.
        /// </summary>
        private int WriteDictionaryInt32Int32(Dictionary<int, int> value)
        {
            var length = 0;
            if (value != null)
            {
                length = value.Count;
            }
            if (this._binaryWriter != null)
            {
                _binaryWriter.Write(length);
                if (value != null)
                {
                    foreach (var kv in value)
                    {
                        _binaryWriter.Write(kv.Key);
                        _binaryWriter.Write(kv.Value);
                    }
                }
            }

            return length * 8 + 4;
        }

        /// <summary>
        /// The list writers use a 2-byte UInt16 count instead of the 4-byte prefix used for arrays,
        /// then write each element through its own writer and sum the sizes with Sum. A null list
        /// writes nothing at all, not even a zero count, and returns 0. For ["A","BC"] the result
        /// is 2 + (4+2) + (4+4) = 16.
        /// </summary>
        private int WriteListString(List<string> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((UInt16)items.Count);
                length += 2;
                length += items.Sum(WriteUnicodeString);
            }
            return length;
        }

        /// <summary>
        /// Writes a two-byte count, then 4 bytes per element; three ints return 14.
        /// </summary>
        private int WriteListInt(List<int> items)
        {
            var len = 0;
            if (items != null)
            {
                _binaryWriter.Write((UInt16)items.Count);
                len += 2;
                len += items.Sum(WriteInt32);
            }
            return len;
        }

        /// <summary>
        /// Writes a two-byte count, then 20 bytes per Guid through WriteGuid; two Guids return 42.
        /// </summary>
        public int WriteListGuid(List<Guid> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((UInt16)items.Count);
                length += 2;
                length += items.Sum(WriteGuid);
            }
            return length;
        }

        #endregion
        #endregion

        #region public methods

        /// <summary>
        /// Chooses a writer from a type name: the runtime type of the item, or the declared type T
        /// when the item equals default(T), so a null reference still has a name to match. Write(5)
        /// matches "Int32" and returns 4; Write((ushort)7) matches "UInt16" and returns 2. Strings
        /// are refused, so the caller must pick an encoding explicitly, and any unmatched name
        /// throws NotImplementedException. Derived serializers override this method and fall back
        /// to it.
        /// </summary>
        public virtual int Write<T>(T item)
        {
            var kind = object.Equals(item, default(T)) ? typeof(T).Name : item.GetType().Name;
            switch (kind)
            {
                case "int":
                case "Int32":
                    return WriteInt32((int)(object)item);
                case "UInt16":
                case "short":
                    return WriteUInt16((ushort)(object)item);
                case "long":
                case "Int64":
                    return WriteInt64((long)(object)item);
                case "Single":
                case "float":
                    return WriteSingle((float)(object)item);
                case "Double":
                case "double":
                    return WriteDouble((double)(object)item);

                case "DateTime":
                    return WriteDateTime((DateTime)(object)item);
                case "TimeSpan":
                    return WriteTimeSpan((TimeSpan)(object)item);

                case "Guid":
                    return WriteGuid((Guid)(object)item);
                case "Byte":
                    return WriteByte((byte)(object)item);
                case "Byte[]":
                    return WriteByteArray((byte[])(object)item);

                case "int[]":
                case "Int32[]":
                    return WriteIntArray((int[])(object)item);
                case "long[]":
                case "Int64[]":
                    return WriteLongArray((long[])(object)item);

                case "Boolean":
                    return WriteBool((bool)(object)item);
                case "String":
                    throw new Exception("For writing strings choose appropriate Ascii or Unicode method !");

                // Generic type names carry a backtick arity, so every List<> or Dictionary<,>
                // lands here and is then resolved by its element types.
                case "List`1":
                    return WriteGenericList(item);
                case "Dictionary`2":
                    return WriteGenericDictionary(item);

                default:
                    throw new NotImplementedException(string.Format("There is no implementation for serializing type {0}", kind));
            }
        }

        /// <summary>
        /// Builds a key from the two generic argument names, so Dictionary&lt;int,int&gt; gives
        /// "Int32Int32"; only that combination has a writer.
        /// </summary>
        private int WriteGenericDictionary<T>(T item)
        {
            var typeName = string.Format("{0}{1}", item.GetType().GetGenericArguments()[0].Name,
                                                    item.GetType().GetGenericArguments()[1].Name);
            switch (typeName)
            {
                case "Int32Int32":
                    return WriteDictionaryInt32Int32((Dictionary<int, int>)(object)item);
                default:
                    throw new NotImplementedException(string.Format("There is no implementation for serializing (Dictionary<{0},{1}>", item.GetType().GetGenericArguments()[0].Name, item.GetType().GetGenericArguments()[1].Name));

            }
        }
        /// <summary>
        /// Dispatches on the list's element type name. Derived serializers override this to add
        /// their own element types and defer here for String, Int32 and Guid.
        /// </summary>
        protected virtual int WriteGenericList<T>(T item)
        {
            switch (item.GetType().GetGenericArguments()[0].Name)
            {
                case "String":
                    return WriteListString((List<string>)(object)item);
                case "Int32":
                    return WriteListInt((List<int>)(object)item);
                case "Guid":
                    return WriteListGuid((List<Guid>)(object)item);
            }
            throw new NotImplementedException(string.Format("There is no implementation for serializing List<{0}>", item.GetType().GetGenericArguments()[0].Name));
        }

        #region serialize entire messages

        /// <summary>
        /// Header layout: a 4-byte zero placeholder that SerializeMessage later overwrites, the
        /// 2-byte SerializedType and the 4-byte Time, 10 bytes in all.
        /// </summary>
        private int WriteMessageHeaderToBinaryWriter(MessageBase message)
        {
            var length = 0;

            length += Write(0);                     // _messageTotalLength
            length += Write(message.SerializedType);          // _messageTypeId
            length += Write(message.Time);          // _messageTime

            return length;
        }

        private int WriteMessageBodyToBinaryWriter(MessageBase message)
        {
            return message.WriteMessageBodyToBinaryWriter(this);
        }

        /// <summary>
        /// Records where the message starts, writes the header and body, then patches the
        /// placeholder with the total minus the 4-byte length field itself. For a MessageJob whose
        /// five strings are empty, the header is 10 bytes and the body 84, so 94 is returned and 90
        /// is stored at the start.
        /// </summary>
        public int SerializeMessage(MessageBase message)
        {
            var lengthpos = _binaryWriter.BaseStream.Position;
            var length = 0;
            length += WriteMessageHeaderToBinaryWriter(message);
            length += WriteMessageBodyToBinaryWriter(message);
            WriteLength(lengthpos, length - 4);
            return length;
        }

        #endregion

        /// <summary>
        /// Measures a message by writing its header and body into a throwaway MemoryStream; the
        /// result includes the 4-byte length field, unlike the value that SerializeMessage patches
        /// in. A JobDispatchDataSerializer is used because message bodies such as MessageJob cast
        /// the serializer they receive to that type.
        /// </summary>
        public static int GetSerializedSize(MessageBase messageBase)
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    DataSerializer serializer = new JobDispatchDataSerializer(writer);
                    return serializer.WriteMessageHeaderToBinaryWriter(messageBase) +
                           serializer.WriteMessageBodyToBinaryWriter(messageBase);
                }
            }
        }
        #endregion
    }

    #endregion

    #region Message Base

    /// <summary>
    /// Common base for messages. It carries the Time value written in the header and the hooks that
    /// each concrete message overrides to supply its type id and body.
    /// </summary>
    public class MessageBase : IComparable<MessageBase>
    {
        public int Time { get; set; }

        /// <summary>
        /// Type id written into the header; the base returns 0 and concrete messages override it.
        /// </summary>
        public virtual ushort SerializedType
        {
            get { return 0; }
        }

        /// <summary>
        /// Orders messages by ascending Time. As an explicit interface implementation it is reached
        /// only through IComparable&lt;MessageBase&gt;, for example by the default comparer when a
        /// List&lt;MessageBase&gt; is sorted.
        /// </summary>
        int IComparable<MessageBase>.CompareTo(MessageBase other)
        {
            if (other.Time > Time)
                return -1;
            return other.Time == Time ? 0 : 1;
        }

        protected MessageBase()
        {
            
        }

        /// <summary>
        /// Reads only Time, so the stream must already be positioned at the header's Time field.
        /// </summary>
        protected MessageBase(SerializedStream stream)
        {
            Time = stream.GetInt32();
        }

        /// <summary>
        /// MessageContainer.Serialize calls this for every message, so any message placed in a
        /// container must override it; the base throws.
        /// </summary>
        public virtual int Serialize(BinaryWriter b)
        {
            throw new NotImplementedException("Invoking base implementation !");
        }

        public int GetSerializedSize()
        {
            return DataSerializer.GetSerializedSize(this);
        }

        /// <summary>
        /// Returns the body's byte count. The base writes no body, so a message without fields
        /// serializes as just its 10-byte header.
        /// </summary>
        public virtual int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            return 0;
        }

        /// <summary>
        /// Returns the last dot-separated part of the full type name, so
        /// Server.Messaging.Messages.MessageJob gives MessageJob.
        /// </summary>
        public override string ToString()
        {
            return GetType().ToString().Split(new[] { '.' }).Last();
        }
    }

    /// <summary>
    /// Message Request Base
    /// </summary>
    public class MessageRequestBase : MessageBase
    {
        public MessageRequestBase()
        {
            
        }

        public MessageRequestBase(SerializedStream stream):base(stream)
        {
        }
        
    }
    /// <summary>
    /// Message Response Base
    /// </summary>
    public class MessageResponseBase : MessageBase
    {
        public MessageResponseBase()
        {
            
        }

        public MessageResponseBase(SerializedStream stream) : base(stream)
        {
        }

    }

    #endregion
}

namespace Server.Messaging.Messages
{

    #region GuidedRoute components

    /// <summary>
    /// Holder for a guided route file entry; WriteGuidedRouteInfo writes Id (8 bytes), then
    /// FileName and Hash as length-prefixed UTF-16 strings.
    /// </summary>
    public class GuidedRouteInfo
    {
        public long Id { get; set; }
        public string FileName { get; set; }
        public string Hash { get; set; }

        public GuidedRouteInfo(long id, string fileName, string hash)
        {
            FileName = fileName;
            Hash = hash;
            Id = id;
        }
    }

    #endregion

    /// <summary>
    /// for deriving from dataserializer...
    /// </summary>
    public class JobDispatchDataSerializer : DataSerializer
    {
        /// <summary>
        /// Adds job-dispatch record types to the base type-name dispatch by overriding Write and
        /// WriteGenericList.
        /// </summary>
        public JobDispatchDataSerializer(BinaryWriter writer) : base(writer)
        {

        }

        #region write components

        #region WorkforcePosition

        /// <summary>
        /// Writes Latitude, Longitude, Timestamp and Accuracy through Write, each sized by its
        /// runtime type, then JobIds as a 4-byte count followed by 8-byte values. It writes nothing
        /// and returns 0 when there is no writer.
        /// </summary>
        private int WriteWorkforcePosition(WorkforcePositionV8 item)
        {
            var length = 0;
            if (this._binaryWriter != null)
            {
                length += Write(item.Latitude);
                length += Write(item.Longitude);
                length += Write(item.Timestamp);
                length += Write(item.Accuracy);

                length += WriteLongArray(item.JobIds);
            }
            return length;
        }

        private int WriteListWorkforcePosition(List<WorkforcePositionV8> items)
        {
            var len = 0;
            if (items != null)
            {
                _binaryWriter.Write((ushort)items.Count);
                len += 2;
                len += items.Sum(WriteWorkforcePosition);
            }
            return len;
        }

        /// <summary>
        /// Extended position record: the four fields of WriteWorkforcePosition plus Speed, Bearing,
        /// Provider and SessionId, then JobIds. This is the form WriteGenericList uses for
        /// List&lt;WorkforcePositionV8&gt;.
        /// </summary>
        private int WriteWorkforcePositionV8(WorkforcePositionV8 item)
        {
            var length = 0;
            if (this._binaryWriter != null)
            {
                length += Write(item.Latitude);
                length += Write(item.Longitude);
                length += Write(item.Timestamp);
                length += Write(item.Accuracy);
                length += Write(item.Speed);
                length += Write(item.Bearing);
                length += Write(item.Provider);
                length += Write(item.SessionId);
                length += WriteLongArray(item.JobIds);
            }
            return length;
        }
        
        /// <summary>
        /// Writes a two-byte count, then each position in V8 form; a null list writes nothing.
        /// </summary>
        private int WriteListWorkforcePositionV8(List<WorkforcePositionV8> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((ushort)items.Count);
                length += 2;
                length += items.Sum(WriteWorkforcePositionV8);
            }
            return length;
        }
        #endregion WorkforcePosition
        #region JobReceived

        /// <summary>
        /// Writes a two-byte count, then each barcode in WriteBarcode layout.
        /// </summary>
        private int WriteListBarcode(List<Barcode> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((ushort)items.Count);
                length += 2;
                length += items.Sum(WriteBarcode);
            }
            return length;
        }

        /// <summary>
        /// ScanDate goes out as its Ticks through Write, 8 bytes, the same as WriteDateTime would
        /// give. A barcode with value "A1" takes 8 + (4+4) + 8 + 8 = 32 bytes.
        /// </summary>
        private int WriteBarcode(Barcode item)
        {
            var length = 0;
            if (_binaryWriter != null)
            {
                length += Write(item.BarcodeId);
                length += WriteUnicodeString(item.BarcodeValue);
                length += Write(item.ScanDate.Ticks);
                length += Write(item.JobId);
            }
            return length;
        }
        #endregion

        #region GuidedRoute

        /// <summary>
        /// Writes a two-byte count, then each entry in WriteGuidedRouteInfo layout; a null list
        /// writes nothing and returns 0.
        /// </summary>
        public int WriteListGuidedRouteInfo(List<GuidedRouteInfo> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((UInt16)items.Count);
                length += 2;
                length += items.Sum(WriteGuidedRouteInfo);
            }
            return length;
        }

        /// <summary>
        /// For Id 1, FileName "r" and Hash "" this writes 8 + 6 + 4 = 18 bytes.
        /// </summary>
        public int WriteGuidedRouteInfo(GuidedRouteInfo item)
        {
            var length = 0;
            if (this._binaryWriter != null)
            {
                length += Write(item.Id);
                length += WriteUnicodeString(item.FileName);
                length += WriteUnicodeString(item.Hash);
            }
            return length;
        }

        private int WriteListAddressInfo(List<AddressInfo> items)
        {
            var length = 0;
            if (items != null)
            {
                _binaryWriter.Write((UInt16)items.Count);
                length += 2;
                length += items.Sum(WriteAddressInfo);
            }
            return length;
        }

        /// <summary>
        /// Same layout as WriteGuidedRouteInfo, with Name in place of FileName.
        /// </summary>
        private int WriteAddressInfo(AddressInfo item)
        {
            var length = 0;
            if (this._binaryWriter != null)
            {
                length += Write(item.Id);
                length += WriteUnicodeString(item.Name);
                length += WriteUnicodeString(item.Hash);
            }
            return length;
        }
        #endregion
        #endregion

        #region Polymorphic Methods
        /// <summary>
        /// Handles this serializer's record types first and hands every other type to the base
        /// dispatch. List`1 goes to the overridden WriteGenericList, which knows the job-dispatch
        /// element types.
        /// </summary>
        public override int Write<T>(T item)
        {
            var kind = object.Equals(item, default(T)) ? typeof(T).Name : item.GetType().Name;
            switch (kind)
            {
                case "Barcode":
                    return WriteBarcode((Barcode)(object)item);
                case "GuidedRouteInfo":
                    return WriteGuidedRouteInfo((GuidedRouteInfo)(object)item);

                case "List`1":
                    return WriteGenericList(item);
                default:
                    return base.Write(item);
            }
        }

        /// <summary>
        /// Resolves job-dispatch element types and otherwise falls back to the base, which handles
        /// String, Int32 and Guid lists and throws for anything else.
        /// </summary>
        protected override int WriteGenericList<T>(T item)
        {
            switch (item.GetType().GetGenericArguments()[0].Name)
            {
                case "WorkforcePositionV8":
                    return WriteListWorkforcePositionV8((List<WorkforcePositionV8>)(object)item);
                case "Barcode":
                    return WriteListBarcode((List<Barcode>)(object)item);
                case "GuidedRouteInfo":
                    return WriteListGuidedRouteInfo((List<GuidedRouteInfo>)(object)item);
                case "AddressInfo":
                    return WriteListAddressInfo((List<AddressInfo>)(object)item);
            }
            return base.WriteGenericList(item);
        }
        #endregion
    }

    /// <summary>
    /// MessageContainer for transporting messages over network
    /// </summary>
    public class MessageContainer : IFormattable
    {
        /// <summary>
        /// Two marker bytes written after the container's length field; Deserialize skips them when
        /// told the data carries this prefix.
        /// </summary>
        static readonly byte[] _magicBytes = new byte[] { 0x15, 0x13 };

        public MessageContainer()
            : this(1)
        {

        }

        /// <summary>
        /// A new container gets a fresh random UniqueId and asks for a response by default;
        /// numOfMessages only sets the list's initial capacity.
        /// </summary>
        public MessageContainer(int numOfMessages)
        {
            UniqueId = Guid.NewGuid();
            RequestingResponse = true;
            Messages = new List<MessageBase>(numOfMessages);
        }

        /// <summary>
        /// A container wrapping a response clears the RequestingResponse flag.
        /// </summary>
        public MessageContainer(MessageResponseBase response)
        {
            UniqueId = Guid.NewGuid();
            RequestingResponse = false;
            Messages = new List<MessageBase>(1) { response };            
        }

        /// <summary>
        /// A single-request container also sets MessageQueueEmpty, alongside RequestingResponse.
        /// </summary>
        public MessageContainer(MessageRequestBase request)
        {
            UniqueId = Guid.NewGuid();
            RequestingResponse = true;
            MessageQueueEmpty = true;
            Messages = new List<MessageBase>(1) { request };
        }

        /// <summary>
        /// Uses the caller's list itself, so later changes to that list show up in the container.
        /// </summary>
        public MessageContainer(List<MessageBase> messages)
        {
            UniqueId = Guid.NewGuid();
            RequestingResponse = true;
            Messages = messages;
        }

        public Guid UniqueId { get; set; }

        public List<MessageBase> Messages { get; set; }

        /// <summary>
        /// Bit set sent as one byte in the header; RequestingResponse and MessageQueueEmpty each
        /// read and write a single bit of it. It holds the enum's zero value until a constructor
        /// sets bits.
        /// </summary>
        public ContainerFlags ContainerFlags { get; set; }

        /// <summary>
        /// True only when the RequestingResponse bit is set. Setting it ORs the bit in and clearing
        /// it masks the bit out, leaving the other bits alone.
        /// </summary>
        public bool RequestingResponse
        {
            get { return (ContainerFlags & ContainerFlags.RequestingResponse) == ContainerFlags.RequestingResponse; }
            set
            {
                if (value)
                    ContainerFlags |= ContainerFlags.RequestingResponse;
                else
                    ContainerFlags &= ~ContainerFlags.RequestingResponse;
            }
        }

        public bool MessageQueueEmpty
        {
            get { return (ContainerFlags & ContainerFlags.MessageQueueEmpty) == ContainerFlags.MessageQueueEmpty; }
            set
            {
                if (value)
                    ContainerFlags |= ContainerFlags.MessageQueueEmpty;
                else
                    ContainerFlags &= ~ContainerFlags.MessageQueueEmpty;
            }
        }


        /// <summary>
        /// Writes the container header, then each message through its own Serialize, and finally
        /// overwrites the first 4 bytes with the total length minus those 4 bytes. With no messages
        /// the header is 29 bytes, so 25 is stored. The writer is closed before ToArray, which
        /// MemoryStream still allows after it is closed.
        /// </summary>
        public byte[] Serialize()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new BinaryWriter(stream))
                {
                    WriteContainerHeader(writer, _magicBytes);

                    // The position after the header equals the header size, because writing
                    // started at offset 0 of a fresh stream.
                    var totalLength = stream.Position;

                    foreach (var message in Messages)
                    {
                        totalLength += message.Serialize(writer);
                    }

                    writer.Seek(0, SeekOrigin.Begin);
                    writer.Write((int)(totalLength - 4));
                    writer.Close();

                    return stream.ToArray();
                }
            }
        }

        #region helper methods
        /// <summary>
        /// Header layout: 4-byte length placeholder, the two magic bytes, UniqueId as a 4-byte
        /// count plus its 16 bytes, a 2-byte message count, and the flags cast to one byte; 29
        /// bytes in all. With a null writer nothing is written and 0 is returned.
        /// </summary>
        private int WriteContainerHeader(BinaryWriter b, byte[] magicBytes)
        {
            var length = 0;
            if (b != null)
            {
                b.Write(0);
                length += 4;
                
                b.Write(magicBytes[0]);
                b.Write(magicBytes[1]);
                length += 2;

                var uid = UniqueId.ToByteArray();

                var serializer = new DataSerializer(b);
                // uid is a byte[], so Write dispatches on Byte[] and puts the 4-byte length prefix
                // before the 16 bytes.
                length += serializer.Write(uid);

                //Number of Messages within the container...
                b.Write((ushort)Messages.Count);
                length += 2;

                b.Write((byte)ContainerFlags);
                length += 1;
            }
            return length;
        }
        #endregion
        #region Container Utility Methods

        /// <summary>
        /// Adds what WriteContainerHeader reports for a null writer to each message's
        /// GetSerializedSize, which counts every message's own length field.
        /// </summary>
        public int GetSerializedSize()
        {
            var length = 0;
            var magicBytes = new byte[2];

            //WriteContainerHeader
            length = WriteContainerHeader(null, magicBytes); 

            foreach (var message in Messages)
            {
                length += message.GetSerializedSize();
            }
            return length;
        }
        #endregion

        /// <summary>
        /// Format "m" or "M" lists the messages' full type names joined by ", ". Any other format,
        /// including null, falls back to the parameterless ToString, which this class does not
        /// override, so it gives the class's full type name.
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            switch (format)
            {
                case "m":
                case "M":
                    return MessagesToString();
                default:
                    return ToString();
            }
        }

        private string MessagesToString()
        {
            return string.Join(", ", Messages.Select(m => m.GetType().ToString()));
        }
    }

    #region deserializer
    public static class MessageContainerDeserializer
    {
        /// <summary>
        /// Rebuilds a container from bytes; input shorter than 4 bytes gives null. With prefix set,
        /// the 4-byte length and the two magic bytes are skipped first, so the flag must match how
        /// the data was framed. Then the Guid, the 2-byte message count and the flags byte are
        /// read, and each message is handed to messageDeserializer in turn.
        /// </summary>
        public static MessageContainer Deserialize(IMessageDeserializer messageDeserializer, byte[] data, bool prefix)
        {
            if (data.Length < 4) 
                return null;

            var stream = new JobDispatchSerializedStream(data, 0);
            if (prefix)
            {
                stream.GetInt32();
                stream.GetByte();
                stream.GetByte();
            }

            var id = stream.GetGuid();
            var numOfMessages = stream.GetUInt16();
            var containerFlags = stream.GetByte();

            // The constructor's fresh UniqueId and default flags are replaced by the values read,
            // because the object initializer runs after the constructor.
            var container = new MessageContainer(numOfMessages) { UniqueId = id, ContainerFlags = (ContainerFlags)containerFlags };
            // If any message comes back null, the whole container is dropped and null is returned,
            // even when earlier messages were read successfully.
            for (var i = 0; i < numOfMessages; i++)
            {
                var message = messageDeserializer.Deserialize(stream);
                if (message == null)
                {
                    return null; // corrupt data...
                }
                container.Messages.Add(message);
            }
            return container;
        }
    }
    #endregion

    #region JobReceived
    /// <summary>
    /// Job dispatch message. WriteMessageBodyToBinaryWriter writes its body and the stream
    /// constructor reads it back in the same field order, so a field added to one must be added to
    /// the other at the same place.
    /// </summary>
    public class MessageJob : MessageRequestBase
    {
        /// <summary>
        /// Normalizing constructor: strings pass through GetEmptyIfNotDefined, missing coordinates
        /// become 0, a missing parent id becomes -1, and missing arrival or departure dates become
        /// 0 ticks.
        /// </summary>
        public MessageJob(
            string contactName, 
            string contactPhone, 
            int? destinationPointLatitude, 
            int? destinationPointLongitude, 
            string destinationText, 
            string details, 
            long id, 
            long? parentId, 
            int sortNumber, 
            int jobStatusId, 
            string name, 
            int jobTypeId, 
            DateTime? arrivalDate, 
            DateTime? departureDate, 
            DateTime lastUpdateDate, 
            bool taskOrderVal, 
            bool startTimeVal, 
            bool completeJobInRadiusVal, 
            bool barcodeCollect)
        {
            ContactName = contactName.GetEmptyIfNotDefined();
            ContactPhone = contactPhone.GetEmptyIfNotDefined();
            DestinationText = destinationText.GetEmptyIfNotDefined();
            DestinationPointLatitude = destinationPointLatitude.HasValue
                                           ? destinationPointLatitude.Value
                                           : 0;
            DestinationPointLongitude = destinationPointLongitude.HasValue
                                            ? destinationPointLongitude.Value
                                            : 0;
            Details = details.GetEmptyIfNotDefined();
            JobId = id;
            ParentId = parentId.HasValue
                           ? parentId.Value
                           : -1;
            SortNumber = sortNumber;
            JobStatusId = jobStatusId;
            Name = name.GetEmptyIfNotDefined();
            JobTypeId = jobTypeId;
            // SpecifyKind only relabels the Kind as Utc without shifting the clock, so the stored
            // ticks equal the input's ticks; only Ticks is kept in any case.
            ArrivalDate = arrivalDate.HasValue
                              ? (DateTime.SpecifyKind(arrivalDate.Value, DateTimeKind.Utc)).Ticks
                              : 0;
            DepartureDate = departureDate.HasValue
                                ? (DateTime.SpecifyKind(departureDate.Value, DateTimeKind.Utc)).Ticks
                                : 0;
            LastUpdateDate = DateTime.SpecifyKind(lastUpdateDate, DateTimeKind.Utc).Ticks;
            TaskOrderVal = taskOrderVal;
            StartTimeVal = startTimeVal;
            CompleteJobInRadiusVal = completeJobInRadiusVal;
            BarcodeCollect = barcodeCollect;
        }

        public long JobId { get; private set; }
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
        public long ArrivalDate { get; private set; }
        public long DepartureDate { get; private set; }
        public long LastUpdateDate { get; private set; }
        public bool BarcodeCollect { get; private set; }
        public bool TaskOrderVal { get; private set; }
        public bool StartTimeVal { get; private set; }
        public bool CompleteJobInRadiusVal { get; private set; }

        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageJob; }
        }

        public MessageJob() { }

        /// <summary>
        /// Assigns every value as given, with no normalization; null strings still serialize,
        /// because WriteUnicodeString writes them as empty.
        /// </summary>
        public MessageJob(long jobId, long parentId, int sortNumber, string name, string details, string contactName, string contactPhone, string destinationText, int destinationPointLatitude, int destinationPointLongitude, int jobStatusId, int jobTypeId, long arrivalDate, long departureDate, long lastUpdateDate, bool barcodeCollect, bool taskOrderVal, bool startTimeVal, bool completeJobInRadiusVal)
        {
            JobId = jobId;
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
        }

        /// <summary>
        /// Reads Time, then the body fields in the order WriteMessageBodyToBinaryWriter writes
        /// them. The length and type id written before Time are not read here, so the stream must
        /// already be past them.
        /// </summary>
        public MessageJob(JobDispatchSerializedStream stream)
        {
            Time = stream.GetInt32();

            JobId = stream.GetInt64();
            ParentId = stream.GetInt64();

            SortNumber = stream.GetInt32();
            Name = stream.GetUnicodeString();

            Details = stream.GetUnicodeString();

            ContactName = stream.GetUnicodeString();
            ContactPhone = stream.GetUnicodeString();
            DestinationText = stream.GetUnicodeString();
            DestinationPointLatitude = stream.GetInt32();
            DestinationPointLongitude = stream.GetInt32();
            JobStatusId = stream.GetInt32();
            JobTypeId = stream.GetInt32();
            ArrivalDate = stream.GetInt64();
            DepartureDate = stream.GetInt64();
            LastUpdateDate = stream.GetInt64();
            BarcodeCollect = stream.GetBool();
            TaskOrderVal = stream.GetBool();
            StartTimeVal = stream.GetBool();
            CompleteJobInRadiusVal = stream.GetBool();
        }

        /// <summary>
        /// Serializes onto the caller's writer at its current position; SerializeMessage patches
        /// this message's length at that position.
        /// </summary>
        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// Requires a JobDispatchDataSerializer, since the cast throws for any other
        /// DataSerializer. Sizes: 8+8+4 for the ids and sort number, 4 plus 2 per UTF-16 code unit
        /// for each of the five strings, 4 bytes for each of the four ints, 8 for each of the three
        /// tick values and 1 per bool. With all strings empty the body is 84 bytes.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            var length = 0;

            length += s.Write(JobId);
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

            return length;
        }
    }
    #endregion
}
