namespace Server.Messaging.Android
{
    /// <summary>
    /// Raised when a container is queued or re-queued for sending.
    /// </summary>
    public delegate void OnSerializedContainerAddedHandler();
}
