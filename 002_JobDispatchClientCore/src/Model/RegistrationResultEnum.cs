namespace JobDispatch.Client.Core.Model
{
    /// <summary>
    /// Outcome of a company registration as the server's reply names it; UnknownError is also set
    /// on the device when the request fails.
    /// </summary>
    public enum RegistrationResultEnum
    {
        Ok,
        AlreadyRegistered,
        UnknownError
    }
}
