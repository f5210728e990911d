namespace JobDispatch.Client.Core.Business.Shared
{
    /// <summary>
    /// State of a message image in MessagingImagesCache: the download runs, has ended (the image
    /// may still be missing, so it is fetched again), or the preview is stored.
    /// </summary>
    public enum DownloadState : byte
    {
        InProgress = 1,
        Downloaded = 2,
        Completed = 3
    }
}
