/*
 * Maps one row of the NavigationState SQLite table: integer navigation state codes, a waypoint,
 * two button flags, the related user, job, task and address ids, and a guided-route file path.
 * Equality and hashing rest only on the inherited Id, so two objects with the same Id are equal
 * even when every other column differs.
 */
using JobDispatch.Client.Core.Business.Contracts;
using JobDispatch.Client.Core.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("NavigationState")]
	public class NavigationState : BusinessEntityBase
	{
		public int NavigateTo { get; set; }

		public int RouteState { get; set; }

		public int AddressState { get; set; }

		public int PauseRouteIndex { get; set; }

		public int PauseRouteAngle { get; set; }

		public int WayPointX { get; set; }

		public int WayPointY { get; set; }

		public bool OffroadButton { get; set; }

		public bool JoinButton { get; set; }

		public long UserId { get; set; }

		public long JobId { get; set; }

		public long TaskId { get; set; }

		public string GuidedRouteFilePath { get; set; }

		public long MissedSegmentId { get; set; }

		public long AddressId { get; set; }

		public static bool operator ==(NavigationState left, NavigationState right)
		{
			// Calls static object.Equals, which returns true for two nulls and false when only one
			// side is null, before it reaches the virtual Equals.
			return Equals(left, right);
		}

		public static bool operator !=(NavigationState left, NavigationState right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			// The type check is exact, so an instance of a subclass never equals a
			// NavigationState.
			if (other.GetType() != typeof (NavigationState))
				return false;
			return Equals(Id, other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (NavigationState))
				return false;
			return Equals(obj as NavigationState);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}
	}
}
