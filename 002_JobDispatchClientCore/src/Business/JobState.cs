namespace JobDispatch.Client.Core.Business
{
    /// <summary>
    /// Status a job made on the device starts with: it runs at once, the status CreateJob sends.
    /// </summary>
    public static class RawJobState
    {
        public const int Created = (int)Rms.Models.Enums.JobStatusEnum.InProgress;
    }

    /// <summary>
    /// Job type a job made on the device is stored with.
    /// </summary>
    public enum SubJobState
    {
        WaitingForAssignment = 0
    }
}
