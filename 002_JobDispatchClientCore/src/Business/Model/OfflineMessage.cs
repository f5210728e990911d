/*
 * Maps one row of the OfflineMessage SQLite table: a message type code and its payload kept as a
 * string, tagged with the owning user and job ids. Equality and hashing follow the inherited Id
 * alone, never the payload.
 */
using JobDispatch.Client.Core.Business.Contracts;
using JobDispatch.Client.Core.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("OfflineMessage")]
	public class OfflineMessage : BusinessEntityBase
	{
		public long UserId { get; set; }

		public long JobId { get; set; }

		public int MessageType { get; set; }

		public string SerializedObject { get; set; }

		public static bool operator ==(OfflineMessage left, OfflineMessage right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(OfflineMessage left, OfflineMessage right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			if (other.GetType() != typeof (OfflineMessage))
				return false;
			return Equals(Id, other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (OfflineMessage))
				return false;
			// Passes the cast object to the IBusinessEntity overload, so both Equals paths end in
			// the same Id comparison.
			return Equals(obj as OfflineMessage);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
