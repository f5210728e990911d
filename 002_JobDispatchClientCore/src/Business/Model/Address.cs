using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// An address of the user's address book. The list from the server gives AddressId, Name and
	/// Hash; the rest comes from the download of that hash, whose JSON carries the server id as Id.
	/// </summary>
	[Table("Address")]
	public class Address : BusinessEntityBase
	{
		public long AddressId { get; set; }

		public long UserId { get; set; }

		public string Hash { get; set; }

		public bool NewVersion { get; set; }

		public string Code { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		public string ContactName { get; set; }

		public string ContactPhone { get; set; }

		public string ContactEmail { get; set; }

		public string Location { get; set; }

		/// <summary>
		/// WGS84 degrees, null when the address has no point.
		/// </summary>
		public double? Latitude { get; set; }

		public double? Longitude { get; set; }

		public override string ToString()
		{
			return string.Format("Address[Id:{0},AddressId:{1},UserId:{2},Name:'{3}',Hash:'{4}',NewVersion:{5}]",
				Id, AddressId, UserId, Name, Hash, NewVersion);
		}
	}
}
