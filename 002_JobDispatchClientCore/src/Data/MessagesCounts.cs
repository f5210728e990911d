namespace JobDispatch.Client.Core.Data
{
	/// <summary>
	/// Message counters of one job, filled from the count queries by column name.
	/// </summary>
	public class MessagesCounts
	{
		public long JobId { get; set; }

		public int AllMessagesCount { get; set; }

		public int UnreadMessagesCount { get; set; }
	}
}
