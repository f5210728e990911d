using SQLite;
using System;

using JobDispatch.Client.Core.Utils;
using JobDispatch.Client.Core.Business.Contracts;

namespace JobDispatch.Client.Core.Business.Model
{
    /// <summary>
    /// Rows are read and written through SQLite-net against this table name, so renaming the class
    /// does not move the stored data.
    /// </summary>
    [Table("Position")]
    public class Position : BusinessEntityBase
    {
        /// <summary>
        /// Parameterless constructor kept for SQLite-net, which creates the object and then fills
        /// the properties when reading rows.
        /// </summary>
        public Position() { }

        public Position(
            double longitude,
            double latitude,
            double accuracy,
            float speed,
            float bearing,
            int provider,
            int sessionId,
            string associatedJobIds,
            long associatedOfflineJobId,
            long userId)
        {
            //we need save positions in projection - cyradex likes it that way
            this.Longitude = longitude.ToCyradex();
            // Both coordinates go through ToCyradex before storage, so Longitude and Latitude hold
            // projected integers, not degrees; raw degrees must never be assigned here.
            this.Latitude = latitude.ToCyradex();
            this.Accuracy = accuracy;
            this.Speed = speed;
            this.Bearing = bearing;
            this.Provider = provider;
            this.SessionId = sessionId;
            this.AssociatedJobIds = associatedJobIds;
            this.AssociatedOfflineJobId = associatedOfflineJobId;
            this.UserId = userId;
            // Timestamp is taken in UTC at construction, not from the fix itself, so it records
            // when this object was built.
            this.Timestamp = DateTime.UtcNow;
        }

        /// <summary>
        /// Projected integer value produced by ToCyradex; compare only with values converted the same
        /// way.
        /// </summary>
        public int Longitude { get; set; }

        public int Latitude { get; set; }

        public double Accuracy { get; set; }

        public float Speed { get; set; }

        public float Bearing { get; set; }

        public int Provider { get; set; }

        public int SessionId { get; set; }

        /// <summary>
        /// Job links can be attached after the position is recorded. Every column has a public
        /// setter, because SQLite-net stores only such properties.
        /// </summary>
        public string AssociatedJobIds { get; set; }

        public long AssociatedOfflineJobId { get; set; }

        public long UserId { get; set; }

        public DateTime Timestamp { get; set; }

        public override string ToString()
        {
            return String.Format("Position[Longitude:{0},Latitude:{1},Accuracy:{2},Speed:{3},Bearing:{4},Provider:{5},SessionId:{6},AssociatedJobIds:{7},AssociatedOfflineJobId:{8},UserId:{9}]", Longitude, Latitude, Accuracy, Speed, Bearing, Provider, SessionId, AssociatedJobIds, AssociatedOfflineJobId, UserId);
        }


    }
}
