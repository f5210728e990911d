namespace JobDispatch.Client.Core.Infrastructure
{
    /// <summary>
    /// The product variant the app is built as; it picks the default name, data folder and log
    /// file of the settings.
    /// </summary>
    public enum ApplicationTypeEnum
    {
        Core,
        Municipal
    }

    /// <summary>
    /// Chooses the settings service UnityContainerBuilder registers: test settings when Debug.
    /// </summary>
    public interface IUnityContainerBuilderSetup
    {
        bool Debug { get; set; }

        ApplicationTypeEnum ApplicationType { get; set; }
    }
}
