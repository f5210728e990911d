namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// A route segment file the navigation app could not use, listed for the user.
	/// </summary>
	public class MissedSegment
	{
		public string FilePath { get; set; }

		public string FileName { get; set; }
	}
}
