/*
 * Holds one position record whose values are set only in the constructor, because every setter is
 * private. A changed position therefore means a new instance. JobIds keeps the array it was given,
 * so any later change to that array shows through the property.
 */
namespace Server.Messaging.Messages
{
    /// <summary>
    /// One GPS position as JobDispatchDataSerializer writes it in MessageWorkforcePositionsV8.
    /// Latitude and longitude are projected integers, Timestamp is UTC ticks.
    /// </summary>
    public class WorkforcePositionV8
    {
        /// <summary>
        /// The parameter order matches the order in which JobDispatchSerializedStream reads the
        /// fields.
        /// </summary>
        public WorkforcePositionV8(int latitude, int longitude, long timestamp, float accuracy, float speed, float bearing, int provider, int sessionId, long[] jobIds)
        {
            Latitude = latitude;
            Longitude = longitude;
            Timestamp = timestamp;
            Accuracy = accuracy;
            Speed = speed;
            Bearing = bearing;
            Provider = provider;
            SessionId = sessionId;
            JobIds = jobIds;
        }

        public int Latitude { get; private set; }
        public int Longitude { get; private set; }
        public long Timestamp { get; private set; }
        public float Accuracy { get; private set; }
        public float Speed { get; private set; }
        public float Bearing { get; private set; }
        public int Provider { get; private set; }
        public int SessionId { get; private set; }
        public long[] JobIds { get; private set; }
    }
}
