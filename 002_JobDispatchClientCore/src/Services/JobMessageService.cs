/*
 * Reads and writes job messages in the local database, each call wrapped in UseDatabase from the
 * base class and logged. Besides listing, counting, marking read and deleting messages per job, it
 * builds total and unread counters for a set of jobs at once and saves incoming messages without
 * storing a second copy of the same MessageUniqueId.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class JobMessageService : BaseDatabaseService, IJobMessageService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

        public JobMessageService()
            : base(_log)
        {
        }

        #region Methods

        public List<JobMessage> GetJobMessages(long jobId)
        {
            _log.InfoFormat("Retrieving all job message for Job with Id: '{0}' from database.", jobId);

            // Starts as an empty list so the count in the log has something to read if the
            // delegate does not assign it.
            var result = new List<JobMessage>();
            UseDatabase(() => result = JobDispatchDatabase.GetJobMessages(jobId));
            _log.InfoFormat("Number of existing messages for job in database is {0}", result.Count());

            return result;
        }

        /// <summary>
        /// Merges two queries: totals create one entry per job, then unread counts are written onto
        /// those entries. With totals {7: 5} and unread {7: 2, 9: 1}, the result holds job 7 with 5
        /// messages and 2 unread, and a warning is logged for job 9.
        /// </summary>
        public Dictionary<long, MessagesCounts> FillMessagesCounts(long[] jobIds)
        {
            _log.InfoFormat("Set messages counters for Jobs: '{0}' from database.", string.Join(",", jobIds));

            var ret = new Dictionary<long, MessagesCounts>();

            UseDatabase(() =>
            {
                var allJobMessagesCounts = JobDispatchDatabase.GetAllJobMessagesCounts(jobIds);

                foreach (var jobMessageCount in allJobMessagesCounts)
                {
                    // Add throws if the totals query returns the same JobId twice. Unread starts
                    // at 0 so a job with no unread rows still gets a complete counter.
                    ret.Add(jobMessageCount.JobId, new MessagesCounts()
                    {
                        AllMessagesCount = jobMessageCount.AllMessagesCount,
                        JobId = jobMessageCount.JobId,
                        UnreadMessagesCount = 0
                    });
                }

                // Jobs that the totals query did not return get no dictionary entry, so callers
                // must handle missing keys.
                var unreadJobMessagesCounts = JobDispatchDatabase.GetUnreadJobMessagesCounts(jobIds);
                foreach (var unreadJobMessagesCount in unreadJobMessagesCounts)
                {
                    MessagesCounts messagesCounts;
                    if (ret.TryGetValue(unreadJobMessagesCount.JobId, out messagesCounts))
                    {
                        messagesCounts.UnreadMessagesCount = unreadJobMessagesCount.UnreadMessagesCount;
                    }
                    else
                    {
                        _log.WarnFormat("Counter for JobId: '{0}' missing from unknown reason!", unreadJobMessagesCount.JobId);
                    }
                }
            });

            return ret;
        }

        public int GetUnreadJobMessagesCount(long jobId)
        {
            _log.InfoFormat("Retrieving count of all unread job messages for Job with Id: '{0}' from database.", jobId);

            // Defaults to 0, which is also the result for a job with no unread messages.
            var result = 0;
            UseDatabase(() => result = JobDispatchDatabase.GetUnreadJobMessagesCount(jobId));
            _log.InfoFormat("Number of unread messages for job in database is {0}", result);

            return result;
        }

        public int GetJobMessagesCount(long jobId)
        {
            _log.InfoFormat("Retrieving count of all job messages for Job with Id: '{0}' from database.", jobId);

            var result = 0;
            UseDatabase(() => result = JobDispatchDatabase.GetJobMessagesCount(jobId));
            _log.InfoFormat("Number of messages for job in database is {0}", result);

            return result;
        }

        /// <summary>
        /// Deduplicates on MessageUniqueId: a message already stored is not inserted again, so
        /// receiving the same message twice leaves one row and still reports success.
        /// </summary>
        public bool SaveJobMessage(JobMessage message)
        {
            _log.InfoFormat("Inserting a new {0} to database.", message);

            var isInserted = false;
            UseDatabase(() =>
            {
                // The lookup and the insert run one after the other inside the same UseDatabase
                // call.
                var dbMessage = JobDispatchDatabase.GetJobMessage(message.MessageUniqueId);
                if (dbMessage == null)
                {
                    var insertedCount = JobDispatchDatabase.InsertJobMessage(message);
                    isInserted = insertedCount > 0;
                }
                else
                {
                    _log.InfoFormat("Message already exist in database. Unique Id:'{0}'", message.MessageUniqueId);
                    isInserted = true; //if insert message fail because of exist dbMessage all ok :)
                }
            });

            return isInserted;
        }

        /// <summary>
        /// The marking is done by the database layer in one call for the whole job, and nothing is
        /// returned to the caller.
        /// </summary>
        public void MarkAsReadJobMessages(long jobId)
        {
            _log.InfoFormat("Update read date for jobId {0}.", jobId);
            UseDatabase(() => JobDispatchDatabase.MarkAsReadJobMessages(jobId));
        }

        /// <summary>
        /// Deletes by job id in a single database call; no result is returned, so callers cannot
        /// tell whether anything was removed.
        /// </summary>
        public void DeleteJobMessages(long jobId)
        {
            _log.InfoFormat("Deleting all job messages for job Id: {0}.", jobId);
            UseDatabase(() => JobDispatchDatabase.DeleteJobMessagesOfJob(jobId));
        }

        #endregion
    }
}
