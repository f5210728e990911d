/*
 * Maps one row of the User SQLite table: profile fields, client and server container id counters,
 * sync and GPS flags, and a comma-separated list of permission numbers. The password is held only
 * as encrypted bytes in a private field and passes through Rijndael on every read and every write.
 * Equality and hashing use the inherited Id alone.
 */
using System;
using JobDispatch.Client.Core.Business.Contracts;
using JobDispatch.Client.Core.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Rms.Models.Enums;
using Server.Messaging.Rijndael;
using SQLite;
using Cyradex.Common.Encryption;

namespace JobDispatch.Client.Core.Business.Model
{
	[Table("User")]
	public class User : BusinessEntityBase
	{
		private byte[] _password;

		public User()
		{
		}

		/// <summary>
		/// Builds a new enabled account with an empty phone and note, zeroed container ids,
		/// synchronization and forced tracking off, and four default permissions.
		/// </summary>
		public User(string email, string password)
		{
			Email = email;
			// Goes through the Password setter, so only the encrypted bytes are kept on the
			// object.
			Password = password;
			Phone = string.Empty;
			Note = string.Empty;
			Enabled = true;
			// The creation time is stamped in UTC, not local time.
			CreateDate = DateTime.UtcNow;
			LastClientContainerId = 0;
			LastServerContainerId = 0;
			InitSynchronization = false;
			ForceGpsTracking = false;
			// Enum values join as numbers, the form HasPermission parses, giving "1,2,3,4".
			Permissions = (int)PermissionEnum.CallReceiver + "," + (int)PermissionEnum.RouteStatus + "," +
			              (int)PermissionEnum.PositionTracking + "," + (int)PermissionEnum.StartTrip;
		}

		public string Email { get; set; }

		public string Name { get; set; }

		public string Phone { get; set; }

		public string Note { get; set; }

		public bool Enabled { get; set; }

		public bool InitSynchronization { get; set; }

		public DateTime CreateDate { get; set; }

		public long LastClientContainerId { get; set; }

		public long LastServerContainerId { get; set; }

		public bool ForceGpsTracking { get; set; }

		public string Password
		{
			// Each read decrypts the stored bytes again with the shared key and IV, so every
			// access builds a new string.
			get { return RijndaelAlgorithm.DecryptStringFromBytes(RijndaelSecrets.RijndaelKey, RijndaelSecrets.RijndaelIv, _password); }
			set { _password = RijndaelAlgorithm.EncryptStringToBytes(RijndaelSecrets.RijndaelKey, RijndaelSecrets.RijndaelIv, value); }
		}

		[NotNull]
		public string Permissions { get; set; }

		public static bool operator ==(User left, User right)
		{
			return Equals(left, right);
		}

		public static bool operator !=(User left, User right)
		{
			return !Equals(left, right);
		}

		public override bool Equals(IBusinessEntity other)
		{
			if (ReferenceEquals(null, other))
				return false;
			if (ReferenceEquals(this, other))
				return true;
			if (other.GetType() != typeof (User))
				return false;
			return Equals(Id, other.Id);
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			if (obj.GetType() != typeof (User))
				return false;
			return Equals(obj as User);
		}

		public override int GetHashCode()
		{
			return Id.GetHashCode();
		}

		public override string ToString()
		{
			return
				string.Format("User[Id:{0},Name:'{1}',Email:'{2}',ForceGpsTracking:'{3}',Permissions:'{4}']",
					Id,
					Name,
					Email,
					ForceGpsTracking,
					Permissions);
		}
	}
}
