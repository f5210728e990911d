/*
 * Stores offline messages found by user, job and serialized object, inserts or updates and deletes
 * them, and sends them through an ICommunicationMessagesService passed in each call.
 */
namespace JobDispatch.Client.Core.Services
{
    public interface IOfflineMessageService
    {
        Business.Model.OfflineMessage GetOfflineMessage(long userId, long jobId, string serializedObject);

        /// <summary>
        /// Insert/Update Message
        /// </summary>
        bool InsertUpdateMessage(Business.Model.OfflineMessage message);

        /// <summary>
        /// Takes both an offline and a server job or task id along with the user id.
        /// </summary>
        void SendOfflineMessages(ICommunicationMessagesService communicationMessagesService, long userId, long offlineJobTaskId, long serverJobTaskId);
        bool DeleteMessage(long offlineMessageId);
    }
}
