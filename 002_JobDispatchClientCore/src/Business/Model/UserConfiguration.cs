/*
 * Maps the per-user UserConfiguration SQLite row, which holds notification, tracking, filter,
 * session and status settings. The defaults come from the public constants, but only the userId
 * constructor applies them, through SetDefaultValues. The parameterless constructor leaves every
 * field at its type default, so SQLite can fill loaded rows. Equality and hashing use the
 * inherited Id, not UserId.
 */
using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("UserConfiguration")]
	public class UserConfiguration : BusinessEntityBase
	{
		/// <summary>
		/// Kept as the string "1" because the DeleteOldJobs column is string-typed.
		/// </summary>
		public const string DEFAULT_DELETE_OLD_JOBS = "1";
		public const bool DEFAULT_NOTIFICATIONS = true;
		public const bool DEFAULT_NOTIFICATION_SOUND = true;
		public const bool DEFAULT_NOTIFICATION_VIBRATING = true;
		public const bool DEFAULT_TRACKING_POSITION = true;
		public const int DEFAULT_POSITION_ACCURACY = 0;
		public const int DEFAULT_FILTER_SELECTION = 0;
		public const int DEFAULT_SESSION_ID = 0;
		/// <summary>
		/// Online can be assigned straight to a const int only because it is itself an int
		/// constant, so UserStatus stores a raw number.
		/// </summary>
		public const int DEFAULT_USER_STATUS = Rms.Models.Enums.UserStatusEnum.Online;

		public UserConfiguration()
		{
		}

		public UserConfiguration(long userId)
		{
			UserId = userId;
			// Without this call, a new configuration would have null strings, false flags and zero
			// ints. That breaks the defaults for DeleteOldJobs, LastPicture and the four flags
			// whose default is true.
			SetDefaultValues();
		}

		private void SetDefaultValues()
		{
			DeleteOldJobs = DEFAULT_DELETE_OLD_JOBS;
			Disconnected = false;
			DisconnectedReason = 0;
			// An empty string rather than null, so the column holds a value from the start.
			LastPicture = string.Empty;
			Notifications = DEFAULT_NOTIFICATIONS;
			NotificationSound = DEFAULT_NOTIFICATION_SOUND;
			NotificationVibrating = DEFAULT_NOTIFICATION_VIBRATING;
			TrackingPosition = DEFAULT_TRACKING_POSITION;
			PositionAccuracy = DEFAULT_POSITION_ACCURACY;
			FilterSelection = DEFAULT_FILTER_SELECTION;
			SessionId = DEFAULT_SESSION_ID;
			UserStatus = DEFAULT_USER_STATUS;
		}

		public long UserId { get; set; }

		public string DeleteOldJobs { get; set; }

		public bool Disconnected { get; set; }

		public int DisconnectedReason { get; set; }

		public string LastPicture { get; set; }

		public bool Notifications { get; set; }

		public bool NotificationSound { get; set; }

		public bool NotificationVibrating { get; set; }

		public bool TrackingPosition { get; set; }

		/// <summary>
		/// NotNull on a value type changes only the column constraint, since an int cannot be null
		/// in code anyway.
		/// </summary>
		[NotNull]
		public int PositionAccuracy { get; set; }

		public int FilterSelection { get; set; }

		[NotNull]
		public int SessionId { get; set; }

		public int UserStatus { get; set; }

		public static bool operator ==(UserConfiguration left, UserConfiguration right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(UserConfiguration left, UserConfiguration right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			if (other.GetType() != typeof (UserConfiguration))
				return false;
			return Equals(Id, other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (UserConfiguration))
				return false;
			return Equals(obj as UserConfiguration);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public override string ToString()
		{
			// Only DisconnectedReason is formatted with the invariant culture; the other numbers
			// follow the current culture through string.Format.
			return
				string.Format("UserConfiguration[UserId={0},DeleteOldJobs={1},Disconnected='{2}',DisconnectedReason='{3}',LastPicture='{4}',Notifications={5},NotificationSound={6},NotificationVibrating={7},TrackingPosition={8},PositionAccuracy={9},FilterSelection={10},SessionId={11},UserStatus={12}]",
					UserId, DeleteOldJobs, Disconnected,
					DisconnectedReason.ToString(System.Globalization.CultureInfo.InvariantCulture), LastPicture,
					Notifications, NotificationSound, NotificationVibrating, TrackingPosition,
					PositionAccuracy, FilterSelection, SessionId, UserStatus);
		}
	}
}
