/*
 * Reads and stores messages per job: lists them, counts all and unread ones, marks them read,
 * saves one with a bool result and deletes a job's messages.
 */
using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    public interface IJobMessageService
    {
        List<Business.Model.JobMessage> GetJobMessages(long jobId);
        /// <summary>
        /// Takes an array of job ids and returns their counts in a dictionary keyed by job id.
        /// </summary>
        Dictionary<long, Data.MessagesCounts> FillMessagesCounts(long[] jobs);
        int GetUnreadJobMessagesCount(long jobId);
        int GetJobMessagesCount(long jobId);
        void MarkAsReadJobMessages(long jobId);
        bool SaveJobMessage(Business.Model.JobMessage message);
        void DeleteJobMessages(long jobId);
    }
}
