namespace JobDispatch.Client.Core.Services
{
    /// <summary>
    /// The unauthorized enum
    /// </summary>
    public enum UnauthorizedEnum
    {
        /// <summary>
        /// WrongNamePassword is pinned to zero; the later codes follow in order, so reordering them
        /// changes their numeric values.
        /// </summary>
        WrongNamePassword = 0,
        WrongProtocol,
        UserDeactivated,
        UserDeleted,
        MultipleLogin,
        InvalidDevice,
        /// <summary>
        /// The codes the app's screens tell apart: the user, the scanner, the company, the
        /// mobile subscription, an inactive user, an outdated app version; after Disable or
        /// Update the app does not sign in from its database.
        /// </summary>
        UserCode,
        ScannerCode,
        CompanyCode,
        MobileSubscriptionCode,
        UserInactiveCode,
        AppVersionCode,
        Disable,
        Update
    }

    /// <summary>
    /// An event handler invoked when user is unauthorised
    /// </summary>
    /// <remarks>User is put into an offline mode until sucessfull authentication is performed</remarks>
    public delegate void OnUnauthorizedHandler(UnauthorizedEnum code);
    /// <summary>
    /// Reports whether login succeeded together with the user id it was for.
    /// </summary>
    public delegate void OnConnectHandler(bool isSuccessful, long userId);
    public delegate void OnJobsHandler(System.Collections.Generic.IList<Data.JobHolder> jobs);
    public delegate void OnMessagesHandler(System.Collections.Generic.IList<Business.Model.JobMessage> messages);
    public delegate void OnProfileHandler();
    public delegate void OnBarcodeHandler();
    public delegate void OnErrorHandler();
    public delegate void OnJobsSyncDoneHandler();
    /// <summary>
    /// The flag tells whether the server reply container could be decoded.
    /// </summary>
    public delegate void OnDefaultResponseHandler(bool isContainerDecodedSuccessfully);
    public delegate void OnDisconnectHandler();
    public delegate void OnCustomFieldsHandler();
    public delegate void OnJobTemplateHandler();
    public delegate void OnGuidedRouteHandler();
    /// <summary>
    /// Gives the local offline id and the id the server assigned, so stored records can be
    /// relinked.
    /// </summary>
    public delegate void OnOfflineJobHandler(long offlineJobId, long serverJobId);
    public delegate void OnAddressHandler();

    /// <summary>
    /// Contract for the server connection; results arrive through these events rather than as
    /// return values.
    /// </summary>
    public interface ICommunicationService
    {
        event OnUnauthorizedHandler OnUnauthorized;
        event OnConnectHandler OnConnect;
        event OnJobsHandler OnJobs;
        event OnMessagesHandler OnMessages;
        event OnProfileHandler OnProfile;
        event OnBarcodeHandler OnBarcode;
        event OnJobsSyncDoneHandler OnJobsSyncDone;
        event OnDefaultResponseHandler OnDefaultResponse;
        event OnDisconnectHandler OnDisconnect;
        event OnCustomFieldsHandler OnCustomFields;
        event OnJobTemplateHandler OnJobTemplate;
        event OnGuidedRouteHandler OnGuidedRoute;
        event OnErrorHandler OnError;
        event OnOfflineJobHandler OnOfflineJob;
        event OnAddressHandler OnAddress;

        /// <summary>
        /// Performs login to server
        /// </summary>
        void Connect();

        /// <summary>
        /// Connects to given server using given cloud names and ports
        /// </summary>
        void Connect(string communicationServerUriTemplate, System.Collections.Generic.List<int> communicationServerPorts);

        /// <summary>
        /// Checks connection to server
        /// </summary>
        void CheckConnection();

        /// <summary>
        /// Disconnects application from server
        /// </summary>
        void Disconnect();
    }
}
