namespace JobDispatch.Client.Core.Data
{
	/// <summary>
	/// Outcome of merging a server job: Status tells whether anything was stored, CreatedNew
	/// whether a top-level job was inserted, JobId is the job to report (the parent of a task) and
	/// ParentJobName the job's name, empty for a task.
	/// </summary>
	public class JobInsertUpdateResult
	{
		public JobInsertUpdateResult(bool status, bool createdNew, long jobId, string parentJobName)
		{
			Status = status;
			CreatedNew = createdNew;
			JobId = jobId;
			ParentJobName = parentJobName;
		}

		public bool Status { get; private set; }

		public bool CreatedNew { get; private set; }

		public long JobId { get; private set; }

		public string ParentJobName { get; private set; }
	}
}
