using JobDispatch.Client.Core.Services;

namespace JobDispatch.Client.Core.Data
{
	/// <summary>
	/// One job or task the server changed. JobId is the changed record's own JobId; ModifiedJobId
	/// and ModifiedJobName name the job the user is told about (the parent of a task), and an
	/// empty ModifiedJobName means the name is looked up.
	/// </summary>
	public class JobHolder
	{
		public JobChangeEnum Change { get; set; }

		public long JobId { get; set; }

		public long ModifiedJobId { get; set; }

		public string ModifiedJobName { get; set; }
	}
}
