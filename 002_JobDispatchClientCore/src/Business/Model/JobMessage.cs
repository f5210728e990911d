/*
 * Persists one job message as a row in the SQLite table JobMessage. Each row holds the text, the
 * sender, optional attachment details, and the position and motion data recorded with it. Two
 * constructors fill it: one takes each location field separately, the other copies them out of a
 * CyradexLocation. MessageUniqueId is marked unique, so inserting a second row with the same value
 * fails. Created and ToString render the stored dates for display and logging.
 */
using System;
using JobDispatch.Client.Core.Business.Contracts;
using SQLite;
using Newtonsoft.Json;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("JobMessage")]
    public class JobMessage: BusinessEntityBase
    {
        public JobMessage() { }

		public JobMessage(
			string messageUniqueId,
			long jobId,
			string user,
			string attachmentUrl,
			string attachmentPath,
			string attachmentFileName,
			int attachmentType,
			string message,
			DateTime createdDate,
			DateTime? readDate,
			int longitude,
			int latitude,
			DateTime timestamp,
			float accuracy,
			float speed,
			float bearing,
			int provider
		)
		{
			MessageUniqueId = messageUniqueId;
			JobId = jobId;
			User = user;
			AttachmentUrl = attachmentUrl;
			AttachmentPath = attachmentPath;
			AttachmentFileName = attachmentFileName;
			AttachmentType = attachmentType;
			Message = message;
			CreatedDate = createdDate;
			ReadDate = readDate;
			Longitude = longitude;
			Latitude = latitude;
			Timestamp = timestamp;
			Accuracy = accuracy;
			Speed = speed;
			Bearing = bearing;
			Provider = provider;
		}

		public JobMessage(
			string messageUniqueId,
			long jobId,
			string user,
			string attachmentUrl,
			string attachmentPath,
			string attachmentFileName,
			int attachmentType,
			string message,
			DateTime createdDate,
			DateTime? readDate,
			CyradexLocation location
		)
		{
			MessageUniqueId = messageUniqueId;
			JobId = jobId;
			User = user;
			AttachmentUrl = attachmentUrl;
			AttachmentPath = attachmentPath;
			AttachmentFileName = attachmentFileName;
			AttachmentType = attachmentType;
			Message = message;
			CreatedDate = createdDate;
			ReadDate = readDate;
			// Location is read only from here on, after the earlier properties are set, so a null
			// location throws at this line.
			Longitude = location.Longitude;
			Latitude = location.Latitude;
			Timestamp = location.Date;
			Accuracy = location.Accuracy;
			Speed = location.Speed;
			Bearing = location.Bearing;
			Provider = location.Provider;
		}

		[Unique]
		public string MessageUniqueId { get; set; }

        public long JobId { get; set; }

        public string User { get; set; }

        public string AttachmentUrl { get; set; }

        public string AttachmentPath { get; set; }

        public string AttachmentFileName { get; set; }

        public int AttachmentType { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned elsewhere.
        /// </summary>
        public string AttachmentIconPath { get; set; }

        public string Message { get; set; }

        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Nullable; ToString prints a null value as (empty).
        /// </summary>
        public DateTime? ReadDate { get; set; }

        public int Longitude { get; set; }

        public int Latitude { get; set; }

        public DateTime Timestamp { get; set; }

        public float Accuracy { get; set; }

        public float Speed { get; set; }

        public float Bearing { get; set; }

        public int Provider { get; set; }

		/// <summary>
		/// SQLite and Json.NET both ignore it, so it is neither a column nor serialized. It treats
		/// CreatedDate as UTC whatever its stored Kind, converts it to the device's local time
		/// zone, and formats it as day.month.year - hour:minute in 24-hour time.
		/// </summary>
		[Ignore]
		[JsonIgnore]
		public string Created
		{
			get
			{
				return DateTime.SpecifyKind(CreatedDate, DateTimeKind.Utc)
					.ToLocalTime()
					.ToString("dd.MM.yyyy - HH:mm");
			}
		}
		

        public override string ToString()
        {
            // Unlike Created, both dates are printed as stored, without any time zone conversion.
            // The attachment path, type and motion fields are left out, and Id comes from
            // BusinessEntityBase.
            var createdDateText = CreatedDate.ToString("yyyy-MM-dd HH:mm:ss.fff");
            var readDateText = ReadDate == null
                ? "(empty)"
                : ReadDate.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");
            return string.Format(
                "JobMessage[Id:{0},UniqueId:'{1}',JobId:{2},User:'{3}',AttachmentLink:'{4}',Message='{5}',UTC CreatedDate='{6}',UTC ReadDate='{7}',Longitude={8},Latitude={9}]",
                Id, MessageUniqueId, JobId, User, AttachmentUrl, Message, createdDateText, readDateText, Longitude, Latitude
            );
        }
    }
}
