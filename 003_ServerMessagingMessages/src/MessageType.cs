namespace Server.Messaging.Messages
{
    /// <summary>
    /// Wire type id of every message (its SerializedType). The names the client queue stores a
    /// container under are the names of the message it carries; OfflineMessage keeps them too, so
    /// they must not change.
    /// </summary>
    public enum MessageType : ushort
    {
        MessageJob = 7401,
        MessageJobStatusChange = 7402,
        MessageGetJobs = 7403,
        MessageJobMessage = 7404,
        MessageAttachmentPart = 7405,
        WorkforcePositionsV7 = 7406,
        MessageGetProfile = 7407,
        MessageProfile = 7408,
        MessageNewBarcodes = 7409,
        MessageDeleteBarCode = 7410,
        MessageCreatedJob = 7411,
        GetAddressInfos = 7412,
        MessageAddressInfos = 7413,
        MessageLogin = 7414,
        MessageLoginResponse = 7415,
        MessageOfflineJobId = 7416,
        MessageDeletedJobs = 7417,
        MessageJobMessageFromServer = 7418,
        MessageDefaultResponse = 7420,
        MessageCustomField = 7421,
        MessageDeletedCustomFields = 7422,
        MessageUserStatus = 7425,
        MessageGetTemplates = 7426,
        MessageJobTemplates = 7427,
        MessageGetGuidedRoutes = 7428,
        MessageGuidedRoutes = 7429
    }

    /// <summary>
    /// Order in which queued containers leave the device: the highest value first.
    /// </summary>
    public enum ContainerPriority : byte
    {
        Low = 0,
        Normal = 1,
        High = 2
    }
}
