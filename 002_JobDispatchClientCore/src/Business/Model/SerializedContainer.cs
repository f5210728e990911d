/*
 * Persists a MessageContainer as a SerializedContainer row. The second constructor serializes the
 * container into Data and records its UniqueId, priority, type code, send count and owning user.
 * The parameterless constructor lets SQLite build objects from loaded rows. Equality and hashing
 * use only the inherited Id, and ToString renders a one-line summary.
 */
using System;
using JobDispatch.Client.Core.Business.Contracts;
using Server.Messaging.Messages;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("SerializedContainer")]
	public class SerializedContainer : BusinessEntityBase
	{
		public SerializedContainer()
		{
		}

		public SerializedContainer(MessageContainer container, ContainerPriority priority, ushort serializedType,
			int sentCount, long userId)
		{
			UniqueId = container.UniqueId;
			// Data holds the bytes that Serialize returns at construction time.
			Data = container.Serialize();
			// The ContainerPriority value is stored as its number, narrowed to a byte.
			Priority = (byte)priority;
			SerializedType = serializedType;
			SentCount = sentCount;
			// A new row starts with no send date, and ToString shows that as (empty).
			LastSentDate = null;
			UserId = userId;
		}

		/// <summary>
		/// NotNull makes SQLite create this column with a NOT NULL constraint.
		/// </summary>
		[NotNull]
		public Guid UniqueId { get; set; }

		public byte[] Data { get; set; }

		public byte Priority { get; set; }

		public ushort SerializedType { get; set; }

		public int SentCount { get; set; }

		public DateTime? LastSentDate { get; set; }

		public long UserId { get; set; }

		public static bool operator ==(SerializedContainer left, SerializedContainer right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(SerializedContainer left, SerializedContainer right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			if (other.GetType() != typeof (SerializedContainer))
				return false;
			return Equals(Id, other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (SerializedContainer))
				return false;
			return Equals(obj as SerializedContainer);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public override string ToString()
		{
			// Dates print to the millisecond with a fixed, culture-independent pattern.
			var dateString = LastSentDate == null ? "(empty)" : LastSentDate.Value.ToString("yyyy-MM-dd HH:mm:ss.fff");
			return string.Format(
				"SerializedContainer[Id={0},UserId={1},Priority={2},SerializedType={3},SentCount={4},LastSentDate='{5}',UniqueId='{6}']",
				Id, UserId, Priority, SerializedType, SentCount, dateString,
				UniqueId);
		}
	}
}
