/*
 * Carries a user status update together with position and motion readings: a status type, a change
 * date, latitude and longitude as ints, a timestamp, accuracy, speed, bearing, a provider code and
 * an address string. Like the other messages, it is built either from values or by reading a
 * JobDispatchSerializedStream. Serialize routes through JobDispatchDataSerializer, which writes
 * the body via WriteMessageBodyToBinaryWriter.
 */
using System.IO;
using Server.Messaging.Messages.Base;
using Server.Messaging.Stream;

namespace Server.Messaging.Messages
{
    /// <summary>
    ///   Newer status updates includes speed, address ect..
    /// </summary>
    public class MessageUserStatusV9 : MessageRequestBase
    {
        public int UserStatusType { get; private set; }
        public long StatusChangeDate { get; private set; }
        public int Latitude { get; private set; }
        public int Longitude { get; private set; }
        public long Timestamp { get; private set; }
        public float Accuracy { get; private set; }
        public float Speed { get; private set; }
        public float Bearing { get; private set; }
        public int Provider { get; private set; }
        public string Address { get; private set; }

        /// <summary>
        /// Tagged with MessageType.MessageUserStatus; nothing in this class writes a separate
        /// marker for this longer field layout.
        /// </summary>
        public override ushort SerializedType
        {
            get { return (ushort)MessageType.MessageUserStatus; }
        }

        public MessageUserStatusV9()
        {
        }

        public MessageUserStatusV9(int userStatusType, long statusChangeDate, int latitude, int longitude, long timestamp, float accuracy, float speed, float bearing, int provider, string address)
        {
            UserStatusType = userStatusType;
            StatusChangeDate = statusChangeDate;
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
            Accuracy = accuracy;
            Speed = speed;
            Bearing = bearing;
            Provider = provider;
            Address = address;
        }

        /// <summary>
        /// Reads Time and then the ten fields in exactly the order WriteMessageBodyToBinaryWriter
        /// emits them; if one field's width does not match, every later read shifts, Address
        /// included.
        /// </summary>
        public MessageUserStatusV9(JobDispatchSerializedStream stream)
        {
            Time = stream.GetInt32();
            UserStatusType = stream.GetInt32();
            StatusChangeDate = stream.GetInt64();
            Latitude = stream.GetInt32();
            Longitude = stream.GetInt32();
            Timestamp = stream.GetInt64();
            Accuracy = stream.GetFloat();
            Speed = stream.GetFloat();
            Bearing = stream.GetFloat();
            Provider = stream.GetInt32();
            Address = stream.GetUnicodeString();
        }

        public override int Serialize(BinaryWriter b)
        {
            return new JobDispatchDataSerializer(b).SerializeMessage(this);
        }

        /// <summary>
        /// Writes the ten fields but not Time and returns the sum of the counts each write reports;
        /// the float fields go through the float overload of Write.
        /// </summary>
        public override int WriteMessageBodyToBinaryWriter(DataSerializer serializer)
        {
            var s = (JobDispatchDataSerializer)serializer;
            int len = 0;

            len += s.Write(UserStatusType);
            len += s.Write(StatusChangeDate);
            len += s.Write(Latitude);
            len += s.Write(Longitude);
            len += s.Write(Timestamp);
            len += s.Write(Accuracy);
            len += s.Write(Speed);
            len += s.Write(Bearing);
            len += s.Write(Provider);
            len += s.WriteUnicodeString(Address);
            
            return len;
        }
    }
}
