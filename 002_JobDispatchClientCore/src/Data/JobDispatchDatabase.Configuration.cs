using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Data
{
	public partial class JobDispatchDatabase
	{
		/// <summary>
		/// The single row of the "Configuration" table: the schema version and the device-wide
		/// values that JobDispatch.Client.Core.Configuration reads and writes by column name. It is
		/// nested here so that its name does not clash with that class.
		/// </summary>
		[Table("Configuration")]
		public class Configuration : BusinessEntityBase
		{
			public Configuration()
			{
			}

			public Configuration(int databaseVersion)
			{
				DatabaseVersion = databaseVersion;
				ShowWelcomeScreen = true;
				ShowPromoScreen = true;
			}

			public int DatabaseVersion { get; set; }

			public int LastServerPort { get; set; }

			public string LastLoginName { get; set; }

			public string Language { get; set; }

			public long LastLoginId { get; set; }

			public string LastLoginPwd { get; set; }

			public bool LastLoginRemember { get; set; }

			public bool ShowWelcomeScreen { get; set; }

			public bool ShowPromoScreen { get; set; }

			public string LoginAfterRegistration { get; set; }

			public long LastOfflineJobId { get; set; }

			public string LastPosition { get; set; }

			public string DeviceId { get; set; }
		}
	}
}
