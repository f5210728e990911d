/*
 * Keeps a local database of jobs and their child tasks (jobs whose ParentId is set) in step with
 * the server, and reports user actions on them to the server. Status actions all go through
 * ChangeJobState. It loads the row, checks ownership, stores the new status and sends a status
 * message only when the local write succeeded. Server copies arrive through InsertOrUpdateJob,
 * which uses UpdateJob to copy changed fields onto the local row. Jobs created while offline get
 * decreasing ids from GetNewOfflineId. Once the server assigns a real id, UpdateOfflineJob re-keys
 * the job and every row that points at it. All database access runs inside the base class's
 * UseDatabase, and the lambdas assign captured locals that are read after it returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Timers;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;
using JobStatusEnum = Rms.Models.Enums.JobStatusEnum;
using AttachmentTypeEnum = Rms.Models.Enums.AttachmentTypeEnum;
using JobDispatch.Client.Core;

namespace JobDispatch.Client.Core.Services
{
	/// <summary>
	/// Stateless apart from the four helper services created in the constructor. Every query and
	/// write is wrapped in UseDatabase, and some methods nest UseDatabase calls by calling other
	/// public members from inside a lambda.
	/// </summary>
	public class JobService : BaseDatabaseService, IJobService
	{
		#region .ctor & Initialize

		/// <summary>
		/// Sends job creation and status changes to the server. UpdateOfflineJob also passes it to
		/// the offline message service for replaying queued messages.
		/// </summary>
		private readonly ICommunicationMessagesService _communicationMessagesService;
		private readonly IJobMessageService _jobMessagesService;
	    /// <summary>
	    /// Used to drop a task's collected barcodes when the task is removed or marked deleted.
	    /// </summary>
	    private readonly IBarcodeService _barcodeService;
	    private readonly IOfflineMessageService _offlineMessageService; 

		/// <summary>
		/// The collaborators are built directly here, not injected. The static Log is passed to the
		/// base class, which works because static fields are initialised before any instance
		/// constructor runs.
		/// </summary>
		public JobService()
			: base(Log)
		{
			_communicationMessagesService = new CommunicationMessagesService();
			_jobMessagesService = new JobMessageService();
            _barcodeService = new BarcodeService();
            _offlineMessageService = new OfflineMessageService();
		}

		#endregion

		#region Job Interaction

		/// <summary>
		/// Builds a top-level job with no parent, sort number 0, zero coordinates and all boolean
		/// flags false, then only sends it to the server. Nothing is written to the local database
		/// here.
		/// </summary>
		public void CreateJob(long jobId, string jobName, string address, int jobStatusId, long userId, DateTime startDate, DateTime? endDate, DateTime lastUpdateDate, string details, string contactPhone, string contactName, long templateId, string offlineId, long routeId, string routeFilePath)
		{
			var job = new JobDispatch.Client.Core.Business.Model.Job(jobId, userId, null, 0, jobName, details, contactName, contactPhone, address, 0, 0, jobStatusId, 0, startDate, endDate, lastUpdateDate, false, false, false, false, false, templateId, offlineId, routeId, routeFilePath);
            _communicationMessagesService.SendCreateJob(job, userId);
		}

        /// <summary>
        /// Same as CreateJob but for a task: the parent id, sort number and coordinates are kept,
        /// and the template id is fixed at -1. UpdateOfflineTasks reuses this to announce offline
        /// tasks under their parent's new server id.
        /// </summary>
        public void CreateTask(long taskId, string offlineId, long parentId, string taskName, string address, int taskStatusId, long userId, DateTime? startDate, DateTime? endDate, DateTime lastUpdateDate, string details, string contactPhone, string contactName, int sortNumber, int destinationPointLatitude, int destinationPointLongitude, long routeId, string routeFilePath)
        {
            var job = new JobDispatch.Client.Core.Business.Model.Job(taskId, userId, parentId, sortNumber, taskName, details, contactName, contactPhone, address, destinationPointLatitude, destinationPointLongitude, taskStatusId, 0, startDate, endDate, lastUpdateDate, false, false, false, false, false, -1, offlineId, routeId, routeFilePath);
            _communicationMessagesService.SendCreateJob(job, userId);
        }

        /// <summary>
        /// When exactly one open task is left and StartTimeValidation is off, that task is started
        /// first with no message id or attachment. For example, a job with one open task starts
        /// both, while a job with two open tasks starts only the job. The task's result is ignored,
        /// so the return value reflects only the job's own change.
        /// </summary>
        public bool StartJob(Business.Model.Job job, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
        {
            var openedTasks = GetOpenedTask(job.JobId, userId);
            if (openedTasks.Count == 1 && !job.StartTimeValidation )
            {
                var task = openedTasks[0];
                ChangeJobState(task.JobId, task.UserId, location, null, JobStatusEnum.JobStarted,
                                  AttachmentTypeEnum.NoAttachment, null);
            }
            return ChangeJobState(job.JobId, userId, location, messageId, JobStatusEnum.JobStarted, attachmentType, attachmentFileName);
        }

        /// <summary>
        /// Marks the job successful; like the other wrappers below, it differs only in the status
        /// passed to ChangeJobState.
        /// </summary>
        public bool JobDone(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobWasSuccessful, attachmentType, attachmentFileName);
		}

		/// <summary>
		/// Uses the same status as StartJob but without the open-task handling.
		/// </summary>
		public bool JobInProgress(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobStarted, attachmentType, attachmentFileName);
		}

		public bool AcceptJob(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobAccepted, attachmentType, attachmentFileName);
		}

		/// <summary>
		/// JobRejected is special in ChangeJobState: the job and its tasks are deleted locally
		/// instead of being updated.
		/// </summary>
		public bool RejectJob(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobRejected, attachmentType, attachmentFileName);
		}

		/// <summary>
		/// Interrupting maps back to JobAccepted, the same stored status that AcceptJob writes.
		/// </summary>
		public bool InterruptJob(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobAccepted, attachmentType, attachmentFileName);
		}

		/// <summary>
		/// Maps to JobCreated.
		/// </summary>
		public bool JobAssigned(long jobId, long userId, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			return ChangeJobState(jobId, userId, location, messageId, JobStatusEnum.JobCreated, attachmentType, attachmentFileName);
		}

		public IList<Business.Model.Job> GetAllJobs(long userId)
		{
            // The list starts empty, so if the database call assigns nothing the caller still gets
            // an empty list rather than null.
            Log.InfoFormat("Retrieving all jobs for User with Id: '{0}' from database.", userId);
            var result = new List<JobDispatch.Client.Core.Business.Model.Job>();
            UseDatabase(() => result = JobDispatchDatabase.GetJobs(userId).ToList());
            Log.InfoFormat("Number of existing jobs in database is {0}", result.Count());
            return result;
		}

        /// <summary>
        /// Sorts ascending by status id, name or arrival date according to the filter; any other
        /// filter value keeps database order. If the query yields null, an empty list is returned.
        /// </summary>
        public IList<JobDispatch.Client.Core.Business.Model.Job> GetAllJobs(long userId, JobsFilterBy jobsFilterBy)
        {
            Log.InfoFormat("Retrieving all jobs for User with Id: '{0}' from database.", userId);
            var result = new List<JobDispatch.Client.Core.Business.Model.Job>();
            IEnumerable<JobDispatch.Client.Core.Business.Model.Job> jobs = null;
            UseDatabase(() => jobs = JobDispatchDatabase.GetJobs(userId));
            Log.InfoFormat("Number of existing jobs in database is {0}", result.Count());
            if (jobs != null)
            {
                switch (jobsFilterBy)
                {
                    case JobsFilterBy.StateFilter:
                        result = jobs.OrderBy(j => j.JobStatusId).ToList();
                        break;
                    case JobsFilterBy.AlphabeticalFilter:
                        result = jobs.OrderBy(j => j.Name).ToList();
                        break;
                    case JobsFilterBy.DateFilter:
                        result = jobs.OrderBy(j => j.ArrivalDate).ToList();
                        break;
                    default:
                        result = jobs.ToList();
                        break;
                }
            }
            return result;
        }

		/// <summary>
		/// Returns null both when the row is missing and when it belongs to another user; only the
		/// log tells the two apart.
		/// </summary>
		public Business.Model.Job GetJob(long jobId, long userId)
		{
			Log.InfoFormat("Retrieving Job with Id: '{0}' from database.", jobId);
            JobDispatch.Client.Core.Business.Model.Job job = null;
			UseDatabase(() => job = JobDispatchDatabase.GetJob(jobId));
			if (job == null)
			{
				Log.WarnFormat("Job with Id:{0} missing in database.", jobId);
				return null;
			}
			if (job.UserId != userId)
			{
				Log.WarnFormat("{0} is associated in database with other user than provided: {1}. ", job, userId);
				return null;
			}
			return job;
		}

        /// <summary>
        /// Looks a job up by its offline id, which stays set only until UpdateOfflineJob clears it
        /// after the server id arrives.
        /// </summary>
        public Business.Model.Job GetJob(string jobOfflineId, long userId)
        {
            Log.InfoFormat("Retrieving Job with Id: '{0}' from database.", jobOfflineId);
            Business.Model.Job job = null;
            UseDatabase(() => job = JobDispatchDatabase.GetOfflineJob(jobOfflineId, userId));
            if (job == null)
            {
                Log.WarnFormat("Job with Id:{0} missing in database.", jobOfflineId);
                return null;
            }
            if (job.UserId != userId)
            {
                Log.WarnFormat("{0} is associated in database with other user than provided: {1}. ", job, userId);
                return null;
            }
            return job;
        }

        /// <summary>
        /// When either id is zero or negative the database is not queried and null is returned.
        /// </summary>
        public Business.Model.Job GetTaskWithRoute(long routeId, long userId)
        {
            Log.InfoFormat("Retrieving Task with RouteId: '{0}' from database.", routeId);
            Business.Model.Job task = null;
            if (routeId > 0 && userId > 0) // kvoli tomu ked pride task bez routy 
            {
                UseDatabase(() => task = JobDispatchDatabase.GetTaskWithRoute(routeId, userId));
                if (task == null)
                {
                    Log.WarnFormat("Task with RouteId:{0} missing in database.", routeId);
                    return null;
                }
                if (task.UserId != userId)
                {
                    Log.WarnFormat("{0} is associated in database with other user than provided: {1}. ", task, userId);
                    return null;
                }
            }
            return task;
        }

        public Business.Model.Job GetOfflineTask(string taskOfflineId, long userId)
        {
            Log.InfoFormat("Retrieving Task with Id: '{0}' from database.", taskOfflineId);
            Business.Model.Job task = null;
            UseDatabase(() => task = JobDispatchDatabase.GetOfflineTask(taskOfflineId, userId));
            if (task == null)
            {
                Log.WarnFormat("Task with Id:{0} missing in database.", taskOfflineId);
                return null;
            }
            if (task.UserId != userId)
            {
                Log.WarnFormat("{0} is associated in database with other user than provided: {1}. ", task, userId);
                return null;
            }
            return task;
        }

        /// <summary>
        /// Flattens the result so each in-progress job is followed directly by its own in-progress
        /// tasks. For example, job 5 with tasks 6 and 7, then job 9, gives [5, 6, 7, 9]. Both
        /// queries share one UseDatabase call.
        /// </summary>
        public IList<Business.Model.Job> GetJobsInProgress(long userId)
		{
            Log.InfoFormat("Retrieving all jobs in progress for User with Id: '{0}' from database.", userId);
            var result = new List<JobDispatch.Client.Core.Business.Model.Job>();
            UseDatabase(() =>
                            {
                                var jobs = JobDispatchDatabase.GetJobsInProgress(userId);
                                foreach (var job in jobs)
                                {
                                    result.Add(job);
                                    var tasks = JobDispatchDatabase.GetTasksInProgress(userId, job.JobId);
                                    if (tasks.Any())
                                    {
                                        result.AddRange(tasks);
                                    }
                                } 
                            });
			Log.InfoFormat("Number of jobs in progress in database is {0}", result.Count());
			return result;
		}

	    /// <summary>
	    /// Applies a server copy of a job or task to the local store. A local row already flagged
	    /// Deleted is removed first, so the server copy is inserted fresh instead of merged. The
	    /// result carries success, whether a new top-level job was created, the parent id (or the
	    /// job's own id for top-level jobs) and the job's name for top-level jobs only. No changes
	    /// and failed writes both return (false, false, -1, empty). For example, inserting task 12
	    /// with ParentId 5 gives (true, false, 5, empty).
	    /// </summary>
	    public JobInsertUpdateResult InsertOrUpdateJob(Business.Model.Job serverJob)
	    {
	        bool createdNew = false;
	        Business.Model.Job localJob = null;
	        UseDatabase(() =>
	        {
	            localJob = JobDispatchDatabase.GetJob(serverJob.JobId);
	            if (localJob != null && localJob.Deleted)
	            {
	                JobDispatchDatabase.DeleteJob(localJob.JobId);
	                localJob = null;
	            }
	        });
	        string parentJobName;
	        if (localJob != null)
            {
	            Log.InfoFormat("Updating {0} in database.", serverJob);
	            // UpdateJob copies the differing server fields onto localJob in place, and that
	            // modified local row is what gets written next.
	            var isChanged = UpdateJob(localJob, serverJob);
	            if (isChanged == false)
	            {
	                Log.InfoFormat("No changes for {0}", serverJob);
	                return new JobInsertUpdateResult(false, false, -1, String.Empty);
	            }
                long count = 0;
                UseDatabase(() => count = JobDispatchDatabase.UpdateJob(localJob));
	            // Exactly one affected row counts as success; zero or several rows are both
	            // treated as failure.
	            if (count != 1)
	            {
                    Log.ErrorFormat("{0} updating job in database failed from unknown reason. Updating rejected.", serverJob);
                    return new JobInsertUpdateResult(false, false, -1, String.Empty);
	            }
	            // Tasks report an empty name so callers can tell a top-level change by a non-empty
	            // name.
	            parentJobName = localJob.ParentId == null ? localJob.Name : String.Empty;
	        }
	        else
	        {
	            Log.InfoFormat("Inserting {0} to database.", serverJob);
                long count = 0;
                UseDatabase(() => count = JobDispatchDatabase.InsertJob(serverJob));
                if (count != 1)
                {
                    Log.ErrorFormat("{0} inserting in database failed from unknown reason. Inserting rejected.", serverJob);
                    return new JobInsertUpdateResult(false, false, -1, String.Empty);
                }
	            parentJobName = serverJob.ParentId == null ? serverJob.Name : String.Empty;
	            // Only a newly inserted top-level job counts as created new; new tasks and updates
	            // leave the flag false.
	            if (serverJob.ParentId == null)
	            {
	                createdNew = true;
	            }
	        }
            // Taken from the server copy on both paths, so an update to task 12 of job 5 also
            // reports 5.
            long jobId = serverJob.ParentId ?? serverJob.JobId;
	        return new JobInsertUpdateResult(true, createdNew, jobId, parentJobName);
	    }

	    /// <summary>
	    /// Hard delete, done only when the stored owner matches. Each task's messaging images, row
	    /// and barcodes go first, then the job's messages, images and row. Job messages are deleted
	    /// only under the parent id, not per task. A missing job is only logged.
	    /// </summary>
	    public void RemoveJob(long jobId, long userId)
		{
			Log.InfoFormat("Removing Job with Id: {0} from database.", jobId);
			UseDatabase(() =>
				{
					var job = JobDispatchDatabase.GetJob(jobId);
					if (job != null)
					{
						if (job.UserId == userId)
						{
							var orderedTasks = GetJobTasks(jobId,userId);
							foreach (var task in orderedTasks)
							{
							    JobDispatchDatabase.DeleteMessagingImages(task.JobId);
								JobDispatchDatabase.DeleteJob(task.JobId);
                                _barcodeService.DeleteBarcodes(task.JobId);
							}
							_jobMessagesService.DeleteJobMessages(jobId);
							JobDispatchDatabase.DeleteMessagingImages(jobId);
							JobDispatchDatabase.DeleteJob(jobId);
                           
						}
						else
						{
							Log.ErrorFormat("{0} is associated in database with other user than provided: {1}. Job not removed.", job, userId);
						}
					}
					else
					{
						Log.WarnFormat("Job with Id: {0} was already deleted from local database", jobId);
					}
				});
            
		}

		/// <summary>
		/// A negative day count (the default) means the configured DeleteOldJobs value is used,
		/// falling back to 1 when it is not an integer. With 7, GetOldJobs receives a cutoff of the
		/// current UTC time minus seven days. Each returned job is removed through RemoveJob, which
		/// checks ownership again.
		/// </summary>
		public void RemoveOldJobs(long userId, int numberOfDays = -1)
		{
			Log.InfoFormat("Removing Old Jobs from database for UserId:'{0}'.", userId);
			int parsedNumberOfDays = numberOfDays;
			// If no specific number of days passed in parameter we take this from configuration.
			if (numberOfDays < 0)
			{
				var stringNumberOfDays = UserConfiguration.Instance.DeleteOldJobs;
				if (!int.TryParse(stringNumberOfDays, out parsedNumberOfDays))
				{
					Log.WarnFormat("It is not able to convert DeleteOldJobs string: '{0}' to integer. Default value 1 days is used instead.", stringNumberOfDays);
					parsedNumberOfDays = 1;
				}
			}
			var lastUpdateTime = DateTime.UtcNow.AddDays(-parsedNumberOfDays);
			IEnumerable<JobDispatch.Client.Core.Business.Model.Job> jobs = null;
			UseDatabase(() => jobs = JobDispatchDatabase.GetOldJobs(userId, lastUpdateTime));
			foreach (var job in jobs)
			{
				RemoveJob(job.JobId, userId);
			}
		}

        /// <summary>
        /// Compares the server copy with the local row field by field, copies every difference onto
        /// the local row, logs it and returns whether anything changed. Status, owner, parent and
        /// route file path are not compared, so a server change to only those leaves the result
        /// false. Missing arrival or departure dates are treated as DateTime.MinValue, so two
        /// missing dates count as equal.
        /// </summary>
        private static bool UpdateJob(Business.Model.Job localJob, Business.Model.Job serverJob)
        {
            bool isChanged = false;
            var type = serverJob.ParentId != null ? "Task" : "Job";

            var localArrivalDate = localJob.ArrivalDate ?? DateTime.MinValue;
            var serverArrivalDate = serverJob.ArrivalDate ?? DateTime.MinValue;
            var localDepartureDate = localJob.DepartureDate ?? DateTime.MinValue;
            var serverDepartureDate = serverJob.DepartureDate ?? DateTime.MinValue;
            
            // A local row still flagged Deleted is revived, and that alone counts as a change.
            if (localJob.Deleted)
            {
                Log.Info("Detected Job Undo operation.");
                localJob.Deleted = false;
                isChanged = true;
            }
            if (String.Equals(localJob.Name, serverJob.Name) == false)
            {
                Log.InfoFormat("Detected Name change in {0}.", type);
                localJob.Name = serverJob.Name;
                isChanged = true;
            }
            if (String.Equals(localJob.Details, serverJob.Details) == false)
            {
                Log.InfoFormat("Detected Description change in {0}.", type);
                localJob.Details = serverJob.Details;
                isChanged = true;
            }
            // The coordinates are compared through object.Equals, one axis at a time; a change in
            // either is logged as an address change.
            if (Equals(localJob.DestinationPointLatitude, serverJob.DestinationPointLatitude) == false)
            {
                Log.InfoFormat("Detected Address change in {0}.", type);
                localJob.DestinationPointLatitude = serverJob.DestinationPointLatitude;
                isChanged = true;
            }
            if (Equals(localJob.DestinationPointLongitude, serverJob.DestinationPointLongitude) == false)
            {
                Log.InfoFormat("Detected Address change in {0}.", type);
                localJob.DestinationPointLongitude = serverJob.DestinationPointLongitude;
                isChanged = true;
            }
            if (String.Equals(localJob.DestinationText, serverJob.DestinationText) == false)
            {
                Log.InfoFormat("Detected Address text change in {0}.", type);
                localJob.DestinationText = serverJob.DestinationText;
                isChanged = true;
            }
            if (String.Equals(localJob.ContactName, serverJob.ContactName) == false)
            {
                Log.InfoFormat("Detected Contact Name change in {0}.", type);
                localJob.ContactName = serverJob.ContactName;
                isChanged = true;
            }
            if (String.Equals(localJob.ContactPhone, serverJob.ContactPhone) == false)
            {
                Log.InfoFormat("Detected Contact Phone change in {0}.", type);
                localJob.ContactPhone = serverJob.ContactPhone;
                isChanged = true;
            }
            // Only whole seconds count, because TotalSeconds is truncated to int. A 0.9 s
            // difference gives 0 and is ignored, while 1.5 s gives 1 and copies the server date.
            var diffTimeArrival = localArrivalDate.Subtract(serverArrivalDate);
            if ((int)diffTimeArrival.TotalSeconds != 0)
            {
                Log.InfoFormat("Detected Arrival Date change in {0}.", type);
                localJob.ArrivalDate = serverJob.ArrivalDate;
                isChanged = true;
            }
            var diffTimeDeparture = localDepartureDate.Subtract(serverDepartureDate);
            if ((int)diffTimeDeparture.TotalSeconds != 0)
            {
                Log.InfoFormat("Detected Departure Date change in {0}.", type);
                localJob.DepartureDate = serverJob.DepartureDate;
                isChanged = true;
            }
            if (localJob.SortNumber != serverJob.SortNumber)
            {
                Log.InfoFormat("Detected SortNumber in ordering change in {0}.", type);
                localJob.SortNumber = serverJob.SortNumber;
                isChanged = true;
            }
            if (localJob.TaskOrderValidation != serverJob.TaskOrderValidation)
            {
                Log.InfoFormat("Detected TaskOrder Validation change in {0}.", type);
                localJob.TaskOrderValidation = serverJob.TaskOrderValidation;
                isChanged = true;
            }
            if (localJob.StartTimeValidation != serverJob.StartTimeValidation)
            {
                Log.InfoFormat("Detected StartTime Validation change in {0}.", type);
                localJob.StartTimeValidation = serverJob.StartTimeValidation;
                isChanged = true;
            }
            if  (localJob.CompleteJobInRadiusValidation != serverJob.CompleteJobInRadiusValidation)
            {
                Log.InfoFormat("Detected CompleteJobInRadiusVal Validation change in {0}.", type); 
                localJob.CompleteJobInRadiusValidation = serverJob.CompleteJobInRadiusValidation;
                isChanged = true;
            }
            // Toggling barcode collection discards barcodes already gathered for this job. A new
            // BarcodeService is created because this method is static and cannot reach the
            // instance field.
            if (localJob.CollectBarCodes != serverJob.CollectBarCodes)
            {
                var barcodeService = new BarcodeService();
                barcodeService.DeleteBarcodes(localJob.JobId);
                Log.InfoFormat("Detected CollectBarCodes in ordering change in {0}.", type);
                localJob.CollectBarCodes = serverJob.CollectBarCodes;
                isChanged = true;
            }
            if (localJob.TemplateId != serverJob.TemplateId)
            {
                Log.InfoFormat("Detected TemplateId change in {0}.", type);
                localJob.TemplateId = serverJob.TemplateId;
                isChanged = true;
            }
            if (localJob.OfflineId != serverJob.OfflineId)
            {
                Log.InfoFormat("Detected OfflineId change in {0}.", type);
                localJob.OfflineId = serverJob.OfflineId;
                isChanged = true;
            }

            if (localJob.RouteId != serverJob.RouteId)
            {
              Log.InfoFormat("Detected RouteId change in {0}.", type);
              localJob.RouteId = serverJob.RouteId;
              isChanged = true;
            }

            return isChanged;
		}

		/// <summary>
		/// Returns 0 if the database call does not assign a count.
		/// </summary>
		public int GetCountTasks(long parentJobId)
		{
			Log.InfoFormat("Retrieving all Task of Job with Id: '{0}' from database.", parentJobId);
			int numberTasks = 0;
			UseDatabase(() => numberTasks = JobDispatchDatabase.CountTasks(parentJobId));
			return numberTasks;
		}

        /// <summary>
        /// Returns the tasks stored under this parent id. RemoveJob, MarkAsDeleted and
        /// UpdateOfflineJob all call this from inside their own UseDatabase lambda.
        /// </summary>
        public IList<Business.Model.Job> GetJobTasks(long jobId, long userId)
		{
			Log.InfoFormat("Retrieving all Task of Job with Id: '{0}' from database.", jobId);
			List<Business.Model.Job> tasks = new List<Business.Model.Job>();
			UseDatabase(() => tasks = JobDispatchDatabase.GetTasks(jobId));

			return tasks;
		}


   
        /// <summary>
        /// Feeds StartJob's check for a single remaining open task.
        /// </summary>
        public IList<Business.Model.Job> GetOpenedTask(long jobId, long userId)
        {
            Log.InfoFormat("Retrieving all Not Done Task of Job with Id: '{0}' from database.", jobId);
            List<Business.Model.Job> tasks = new List<Business.Model.Job>();
            UseDatabase(() => tasks = JobDispatchDatabase.GetOpenedTask(jobId));

            return tasks;
        }


        /// <summary>
        /// Soft delete: the job and each task get Deleted set and a fresh UTC LastUpdateDate, and
        /// task barcodes are removed. Messages and images are kept, unlike RemoveJob. A failed row
        /// update is logged and the loop carries on. Nothing happens unless GetJob finds the job
        /// under this user.
        /// </summary>
        public void MarkAsDeleted(long jobId, long userId)
		{
			Log.InfoFormat("Job with Id: {0} is marked as deleted in database.", jobId);
			var job = GetJob(jobId, userId);
			if (job != null)
			{
				UseDatabase(() =>
					{
                        long result;
						var orderedTasks = GetJobTasks(jobId, userId);
						foreach (var task in orderedTasks)
						{
							task.Deleted = true;
                            task.LastUpdateDate = DateTime.UtcNow;
                            result = JobDispatchDatabase.UpdateJob(task);
                            _barcodeService.DeleteBarcodes(task.JobId);
                            if (result != 1)
                            {
                                Log.ErrorFormat("{0} marking job ad deleted in database failed from unknown reason. Updating rejected.", job);
                            }
						}
						
						job.Deleted = true;
						job.LastUpdateDate = DateTime.UtcNow;
                        result = JobDispatchDatabase.UpdateJob(job);
                        if (result != 1)
                        {
                            Log.ErrorFormat("{0} marking job ad deleted in database failed from unknown reason. Updating rejected.", job);
                        }
					});
			}
		}

		/// <summary>
		/// Steps run in a fixed order: load, note an unchanged status but carry on, reject a
		/// foreign owner, stamp the status and UTC time, then write. A repeated status is therefore
		/// still stored and sent again. Rejection deletes the job through RemoveJob and leaves
		/// success true. Any other status fails only when the update touches zero rows. The server
		/// message is sent only after a successful local step, so a failed write never reaches the
		/// server.
		/// </summary>
		private bool ChangeJobState(long jobId, long userId, CyradexLocation location, string messageId, JobStatusEnum newStatus, AttachmentTypeEnum attachmentType, string attachmentFileName)
		{
			Log.InfoFormat("Changing Job with Id: '{0}' State to New State: '{1}'", jobId, newStatus.ToString());
			Business.Model.Job job = null;
			UseDatabase(() => job = JobDispatchDatabase.GetJob(jobId));
			if (job == null)
			{
				Log.WarnFormat("Job with Id:{0} missing in database. State change rejected.", jobId);
				return false;
			}
			if (job.JobStatusId == (int)newStatus)
			{
				Log.WarnFormat("New State of Job is equal to Actual State in Job with Id:{0}.", jobId);
			}
			if (job.UserId != userId)
			{
				Log.ErrorFormat("Job with Id:{0} is associated with other user in database. State change rejected.", jobId);
				return false;
			}
			job.JobStatusId = (int)newStatus;
			job.LastUpdateDate = DateTime.UtcNow;
			var success = true;
			UseDatabase(() =>
				{
					if (newStatus == JobStatusEnum.JobRejected)
					{
						RemoveJob(job.JobId, userId);
					}
					else
					{
						var result = JobDispatchDatabase.UpdateJob(job);
						if (result == 0)
						{
							Log.WarnFormat("Failed storing new State to database for Job with Id:{0}. State change rejected.", jobId);
							success = false;
						}
					}
				});
			if (success)
			{
                _communicationMessagesService.SendChangeJobStatus(jobId, userId, newStatus, location, messageId, attachmentType, attachmentFileName);
			}
			return success;
		}

		/// <summary>
		/// Each call lowers the persisted counter by one and returns the new value. For example, a
		/// stored -3 becomes -4, and -4 is returned and saved.
		/// </summary>
		public long GetNewOfflineId()
		{
			var nextJobId = Configuration.Instance.LastOfflineJobId - 1;
			Configuration.Instance.LastOfflineJobId = nextJobId;
			return nextJobId;
		}

        /// <summary>
        /// Positions recorded against the offline id are pointed at the single server id, and their
        /// offline link is reset to 0.
        /// </summary>
        private void UpdateOfflineJobPositions(long offlineJobId, long serverJobId, long userId)
        {
            UseDatabase(() =>
            {
                var offlinePositions = JobDispatchDatabase.GetOfflinePositions(userId, offlineJobId);
                foreach (var position in offlinePositions)
                {
                    position.AssociatedJobIds = serverJobId.ToString();
                    position.AssociatedOfflineJobId = 0;
                    JobDispatchDatabase.UpdatePosition(position);
                }
            });
        }

        /// <summary>
        /// Moves stored job messages from the offline id to the server id.
        /// </summary>
        private void UpdateOfflineMessages(long offlineJobId, long serverJobId)
        {
            UseDatabase(() =>
            {
                var offlineMessages = JobDispatchDatabase.GetJobMessages(offlineJobId);
                foreach (var offlineMessage in offlineMessages)
                {
                    offlineMessage.JobId = serverJobId;
                    JobDispatchDatabase.UpdateJobMessage(offlineMessage);
                }
            });
        }

        /// <summary>
        /// Moves cached messaging images from the offline id to the server id.
        /// </summary>
        private void UpdateOfflineMessagingImages(long offlineJobId, long serverJobId)
        {
            UseDatabase(() =>
            {
                var imagesMessagesCache = JobDispatchDatabase.GetMessagingImage(offlineJobId);
                foreach (var cachedImage in imagesMessagesCache)
                {
                    cachedImage.JobId = serverJobId;
                    JobDispatchDatabase.UpdateMessagingImagesCache(cachedImage);
                }
            });
        }

        /// <summary>
        /// For each task of a re-keyed offline job, announces the task to the server under the new
        /// parent id, then stores that parent id locally. The address is sent only when the task
        /// has no route file path; otherwise it is empty.
        /// </summary>
        private void UpdateOfflineTasks(IEnumerable<Business.Model.Job> offlineTasks, long serverJobId)
        {
            string address;
            UseDatabase(() =>
            {
                foreach (var offlineTask in offlineTasks)
                {
                    address = String.IsNullOrEmpty(offlineTask.RouteFilePath) ? offlineTask.DestinationText : String.Empty;
                    this.CreateTask(offlineTask.JobId, offlineTask.OfflineId, serverJobId, offlineTask.Name, address, offlineTask.JobStatusId,
                                   offlineTask.UserId,
                                   offlineTask.ArrivalDate, offlineTask.DepartureDate, offlineTask.LastUpdateDate, offlineTask.Details,
                                   offlineTask.ContactPhone, offlineTask.ContactName, offlineTask.SortNumber, offlineTask.DestinationPointLatitude,
                                   offlineTask.DestinationPointLongitude, offlineTask.RouteId, offlineTask.RouteFilePath);
                    offlineTask.ParentId = serverJobId;
                    JobDispatchDatabase.UpdateJob(offlineTask);
                }
            });
        }

        /// <summary>
        /// Moves barcodes collected against the offline task id to the server id.
        /// </summary>
        private void UpdateOfflineBarcodes(long offlineTaskId, long serverJobId)
        {
            UseDatabase(() =>
            {
                var barcodes = JobDispatchDatabase.GetBarcodes(offlineTaskId, null, false);
                foreach (var offlineBarcode in barcodes)
                {
                    offlineBarcode.TaskId = serverJobId;
                    JobDispatchDatabase.UpdateBarcode(offlineBarcode);
                }
            });
        }

        /// <summary>
        /// Moves custom field values from the offline task id to the server id.
        /// </summary>
        private void UpdateOfflineCustomFields(long offlineTaskId, long serverJobId)
        {
            UseDatabase(() =>
            {
                var customFields = JobDispatchDatabase.GetCustomFields(offlineTaskId);
                foreach (var offlineCustomField in customFields)
                {
                    offlineCustomField.JobId = serverJobId;
                    JobDispatchDatabase.UpdateCustomField(offlineCustomField);
                }
            });
        }

        /// <summary>
        /// Called when the server confirms an offline-created item. The offline id is tried as a
        /// job and then as a task, and each match is re-keyed to the server id with its offline id
        /// cleared. Dependent rows are moved only after the re-keying write succeeds. Returns the
        /// old local id of the re-keyed row, or null when nothing was updated; if both lookups
        /// match, the task's id wins.
        /// </summary>
        public long? UpdateOfflineJob(string offlineId, long serverJobId, long userId)
        {
            long? returnResult = null;
            UseDatabase(() =>
            {
                // offline job
                var dbOfflineJob = GetJob(offlineId, userId);
                if (dbOfflineJob != null)
                {
                    var updateJobResult = false;
                    var offlineJobId = dbOfflineJob.JobId;
                    // Tasks must be read before JobId is overwritten, because they are stored
                    // under the old offline id.
                    var offlineTasks = GetJobTasks(offlineJobId, userId);
                    UseDatabase(() =>
                    {
                        dbOfflineJob.JobId = serverJobId;
                        dbOfflineJob.OfflineId = null;
                        updateJobResult = JobDispatchDatabase.UpdateOfflineJob(dbOfflineJob) > 0;
                    });
                    if (updateJobResult)
                    {
                        returnResult = offlineJobId;
                        // Queued offline messages are replayed while the stored messages still use
                        // the offline id; the re-keying of messages, images, positions and tasks
                        // follows.
                        _offlineMessageService.SendOfflineMessages(_communicationMessagesService, userId, offlineJobId, serverJobId);
                        UpdateOfflineMessages(offlineJobId, serverJobId);
                        UpdateOfflineMessagingImages(offlineJobId, serverJobId);
                        UpdateOfflineJobPositions(offlineJobId, serverJobId, userId);
                        UpdateOfflineTasks(offlineTasks, serverJobId);
                    }
                }
                // offline task
                var dbOfflineTask = GetOfflineTask(offlineId, userId);
                // The task branch also moves barcodes and custom fields, which are kept per task,
                // but has no child tasks to re-key.
                if (dbOfflineTask != null)
                {
                    var updateTaskResult = false;
                    var offlineTaskId = dbOfflineTask.JobId;
                    UseDatabase(() =>
                    {
                        dbOfflineTask.JobId = serverJobId;
                        dbOfflineTask.OfflineId = null;
                        updateTaskResult = JobDispatchDatabase.UpdateOfflineJob(dbOfflineTask) > 0;
                    });
                    if (updateTaskResult)
                    {
                        _offlineMessageService.SendOfflineMessages(_communicationMessagesService, userId, offlineTaskId, serverJobId);
                        UpdateOfflineBarcodes(offlineTaskId, serverJobId);
                        UpdateOfflineCustomFields(offlineTaskId, serverJobId);
                        UpdateOfflineJobPositions(offlineTaskId, serverJobId, userId);
                        returnResult = offlineTaskId;
                    }
                }
            });
            return returnResult;
        }

		#endregion

	    /// <summary>
	    /// Shared by the base constructor and the static UpdateJob, and named after the declaring
	    /// type found through reflection.
	    /// </summary>
	    private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
	}
}
