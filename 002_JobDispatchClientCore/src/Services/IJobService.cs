/*
 * Defines the local store of jobs and their tasks: creating them, looking them up by job id,
 * offline id or route id, listing all jobs with an optional ordering, and moving a job through
 * statuses. CreateTask takes a parentId that CreateJob lacks, and GetJobTasks, GetOpenedTask and
 * GetCountTasks all take a job id. Status changes return bool, while creation, removal and marking
 * as deleted return nothing.
 */
using System;
using System.Collections.Generic;

namespace JobDispatch.Client.Core.Services
{
    /// <summary>
    /// None is 0, so it is the value of a JobChangeEnum left at its default.
    /// </summary>
    public enum JobChangeEnum
    {
        None,
        New,
        Updated,
        Deleted
    }

    /// <summary>
    /// The job status indicator
    /// </summary>
    public enum JobStatusIndicator
    {
        /// <summary>
        /// Values run from 1 to 5 with no member for 0, so default(JobStatusIndicator) is an
        /// unnamed value; casting any int outside 1 to 5 also gives an unnamed value rather than
        /// throwing.
        /// </summary>
        IndicateDelayed = 1,
        IndicateAssigned = 2,
        IndicateAccepted = 3,
        IndicateInProgress = 4,
        IndicateDone = 5
    }

    /// <summary>
    /// The three orderings accepted by the GetAllJobs overload that takes a JobsFilterBy.
    /// </summary>
    public enum JobsFilterBy
        {
            DateFilter,
            StateFilter,
            AlphabeticalFilter
        }

    public interface IJobService
    {
        /// <summary>
        /// Takes every field separately; endDate is the only nullable date, so startDate and
        /// lastUpdateDate must always be given.
        /// </summary>
        void CreateJob(
            long jobId, string jobName, string address, int jobStatusId, long userId, DateTime startDate,
            DateTime? endDate, DateTime lastUpdateDate, string details, string contactPhone, string contactName,
            long templateId, string offlineId, long routeId, string routePath);

        /// <summary>
        /// Differs from CreateJob by parentId, sortNumber and int destination coordinates, and by
        /// startDate being nullable as well as endDate.
        /// </summary>
        void CreateTask(
            long taskId, string offlineId, long parentId, string taskName, string address, int taskStatusId, long userId,
            DateTime? startDate, DateTime? endDate, DateTime lastUpdateDate, string details, string contactPhone,
            string contactName, int sortNumber, int destinationPointLatitude, int destinationPointLongitude, long routeId, string routePath);

        Business.Model.Job GetJob(long jobId, long userId);
        Business.Model.Job GetTaskWithRoute(long routeId, long userId);
        Business.Model.Job GetOfflineTask(string taskOfflineId, long userId);
        IList<Business.Model.Job> GetAllJobs(long userId);
        IList<Business.Model.Job> GetAllJobs(long userId, JobsFilterBy jobsFilterBy);
        IList<Business.Model.Job> GetJobsInProgress(long userId);
        /// <summary>
        /// Takes a job as received from the server and returns a JobInsertUpdateResult rather than
        /// a bool.
        /// </summary>
        Data.JobInsertUpdateResult InsertOrUpdateJob(Business.Model.Job serverJob);
        /// <summary>
        /// Each status change takes the same location, message id, attachment type and file name as
        /// ICommunicationMessagesService.SendChangeJobStatus; StartJob alone takes the whole Job
        /// instead of its id.
        /// </summary>
        bool AcceptJob(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool RejectJob(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool StartJob(Business.Model.Job job, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool InterruptJob(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool JobDone(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool JobInProgress(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        bool JobAssigned(long jobId, long userId, Data.CyradexLocation location, string messageId, Rms.Models.Enums.AttachmentTypeEnum attachmentType, string attachmentFileName);
        void RemoveJob(long jobId, long userId);
        /// <summary>
        /// numberOfDays defaults to -1 when omitted.
        /// </summary>
        void RemoveOldJobs(long userId, int numberOfDays = -1);
        IList<Business.Model.Job> GetJobTasks(long jobId, long userId);
        IList<Business.Model.Job> GetOpenedTask(long jobId, long userId);
        void MarkAsDeleted(long jobId, long userId);
        int GetCountTasks(long parentJobId);
        /// <summary>
        /// Returns a long, while CreateJob and CreateTask take offlineId as a string.
        /// </summary>
        long GetNewOfflineId();
        /// <summary>
        /// Returns long?, so callers must handle a null result.
        /// </summary>
        long? UpdateOfflineJob(string offlineId, long jobId, long userId);
    }
}
