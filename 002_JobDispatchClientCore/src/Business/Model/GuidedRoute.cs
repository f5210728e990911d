using System;
using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// A route file (.ofg) the server assigns to a user; Hash names the version to download and
	/// NewVersion marks a row whose file must be fetched again.
	/// </summary>
	[Table("GuidedRoute")]
	public class GuidedRoute : BusinessEntityBase
	{
		public long RouteId { get; set; }

		public long UserId { get; set; }

		public string FileName { get; set; }

		public string FilePath { get; set; }

		public string Hash { get; set; }

		public bool NewVersion { get; set; }

		public DateTime FileCreationTime { get; set; }

		public override string ToString()
		{
			return string.Format("GuidedRoute[Id:{0},RouteId:{1},UserId:{2},FileName:'{3}',Hash:'{4}',NewVersion:{5}]",
				Id, RouteId, UserId, FileName, Hash, NewVersion);
		}
	}
}
