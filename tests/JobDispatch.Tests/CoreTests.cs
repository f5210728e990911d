/*
 * Drives the core services in-process, with no Device: jobs and tasks as the server sends them,
 * status changes and the queue of serialized containers waiting to be sent, offline jobs taking
 * their server id, per-job message counts, user permissions, map coordinate limits and trimming of
 * the log file. xUnit builds a new instance for every test, so the constructor runs before each
 * test body, but it sets up the container only the first time. Each test then calls services such
 * as JobService directly and checks both their return values and the queue rows that
 * JobDispatchDatabase reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JobDispatch.Client.Core;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Rms.Models.Enums;
using Server.Messaging.Messages;
using Unity;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>
    /// Rules of the core library, run against its SQLite database. The database is one per process,
    /// so every test works under user and job ids of its own.
    /// </summary>
    public class CoreTests
    {
        /// <summary>
        /// Guards the one-time container setup, so that two constructors running at once cannot
        /// both register the settings.
        /// </summary>
        private static readonly object Locker = new object();
        /// <summary>
        /// One shared random source for all ids. System.Random is not thread-safe, which is why
        /// NewId locks it.
        /// </summary>
        private static readonly Random Ids = new Random();

        /// <summary>
        /// Runs before every test. Once settings are registered, later runs find them and return at
        /// once.
        /// </summary>
        public CoreTests()
        {
            lock (Locker)
            {
                var container = UnityContainerBuilder.Instance.Container;
                if (container.IsRegistered<IAppSettings>())
                    return;
                // As the app's bootstrapper does, without a phone: settings are given, not read
                // from external storage, and the data folder is a temporary one.
                var home = Path.Combine(Path.GetTempPath(), "jobdispatch-core-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(home);
                // The variable is set for the whole process, so every later test in it sees this
                // same folder.
                Environment.SetEnvironmentVariable("HOME", home);
                container = new UnityContainer();
                UnityContainerBuilder.Instance.RegisterTypesForApp(container, new UnityContainerBuilderSetup { ApplicationType = ApplicationTypeEnum.Core });
                // The log test reads and temporarily changes LogFileSize on this registered
                // instance.
                container.RegisterInstance<IAppSettings>(new ReleaseAppSettingsService { DatabaseVersion = 20, LogFileName = "FleetWork.log", LogFileSize = 6553600 });
            }
        }

        /// <summary>
        /// Next's upper bound is exclusive, so ids fall between 1000000 and int.MaxValue - 1. They
        /// are always positive, unlike the negative ids GetNewOfflineId gives in the offline test.
        /// </summary>
        private static long NewId()
        {
            lock (Ids) return Ids.Next(1000000, int.MaxValue);
        }

        /// <summary>
        /// Builds an Assigned job with fixed contact and address fields. As the tests use it, a
        /// null parentId gives a job, a parent's id gives a task of that job, and sortNumber orders
        /// the tasks. offlineId is set only for jobs created on the phone.
        /// </summary>
        private static Job NewJob(long jobId, long userId, long? parentId, string name, int sortNumber = 0, string offlineId = null)
        {
            return new Job(jobId, userId, parentId, sortNumber, name, "Ring twice", "Anna", "+420 123", "Main street 1", 5012345, 1412345,
                           (int)JobStatusEnum.Assigned, 0, null, null, DateTime.UtcNow, false, false, false, false, false, -1, offlineId, -1, null);
        }

        /// <summary>
        /// Each message gets a fresh Guid as its id, so every call adds one more message to the
        /// job's count.
        /// </summary>
        private static JobMessage NewMessage(long jobId)
        {
            return new JobMessage(Guid.NewGuid().ToString(), jobId, "Anna", null, null, null, 0, "Hello", DateTime.UtcNow, null,
                                  new CyradexLocation(0, 0, DateTime.UtcNow, -1, -1, -1, 0));
        }

        [Fact]
        public void ServerJobsAndTasksAreMergedIntoTheJobList()
        {
            var userId = NewId();
            var jobId = NewId();
            var taskId = NewId();
            var jobs = new JobService();

            var job = jobs.InsertOrUpdateJob(NewJob(jobId, userId, null, "Delivery"));
            var task = jobs.InsertOrUpdateJob(NewJob(taskId, userId, jobId, "Unload", 1));
            // The same job stored again with no change reports Status false: nothing was written.
            var unchanged = jobs.InsertOrUpdateJob(NewJob(jobId, userId, null, "Delivery"));
            // The renamed copy counts as an update (Status true, CreatedNew false), and the job
            // list afterwards shows only the new name.
            var renamed = jobs.InsertOrUpdateJob(NewJob(jobId, userId, null, "Delivery 2"));
            var template = NewJob(NewId(), userId, null, "Template");
            // Saved as a template, this job is expected to appear only in GetAllTemplates, never
            // in the user's job list.
            template.TemplateId = 7;
            new JobTemplateService().InsertJobTemplates(new[] { template }, userId);

            Assert.Equal(new object[] { true, true, jobId, "Delivery" }, new object[] { job.Status, job.CreatedNew, job.JobId, job.ParentJobName });
            // For a task, the result's JobId is the parent's id, not the task's own, and
            // ParentJobName is empty. For a top-level job, ParentJobName holds the job's own name.
            Assert.Equal(new object[] { true, false, jobId, "" }, new object[] { task.Status, task.CreatedNew, task.JobId, task.ParentJobName });
            Assert.False(unchanged.Status);
            Assert.True(renamed.Status && !renamed.CreatedNew);
            Assert.Equal(new[] { "Delivery 2" }, jobs.GetAllJobs(userId).Select(j => j.Name));
            Assert.Equal(new[] { taskId }, jobs.GetJobTasks(jobId, userId).Select(t => t.JobId));
            Assert.Equal(new[] { "Template" }, new JobTemplateService().GetAllTemplates(userId).Select(t => t.Name));
        }

        [Fact]
        public void StatusChangesAreStoredAndQueuedFirst()
        {
            var userId = NewId();
            var jobId = NewId();
            var taskId = NewId();
            var jobs = new JobService();
            jobs.InsertOrUpdateJob(NewJob(jobId, userId, null, "Delivery"));
            jobs.InsertOrUpdateJob(NewJob(taskId, userId, jobId, "Unload", 1));
            // The profile request is queued before any status change. The first-not-sent check
            // below therefore shows that status changes jump ahead of it by their High priority.
            new CommunicationMessagesService().SendGetProfile(userId);

            // Starting a job with a single open task starts that task as well.
            Assert.True(jobs.StartJob(jobs.GetJob(jobId, userId), userId, null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null));
            // Starting the job is expected to put both the job and its only open task in progress,
            // in that order.
            var inProgress = jobs.GetJobsInProgress(userId).Select(j => j.JobId).ToList();
            Assert.True(jobs.JobDone(taskId, userId, null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null));

            Assert.Equal(new[] { jobId, taskId }, inProgress);
            Assert.Empty(jobs.GetOpenedTask(jobId, userId));
            // The profile request and the status changes from starting and finishing are expected
            // to make four queued containers.
            Assert.Equal(4, JobDispatchDatabase.CountSerializedContainers(userId));
            var first = JobDispatchDatabase.GetFirstNotSentSerializedContainer(userId);
            Assert.Equal((ushort)MessageType.MessageJobStatusChange, first.SerializedType);
            Assert.Equal((byte)ContainerPriority.High, first.Priority);
            // The same task under a different, fresh user id is not found, so JobDone returns
            // false.
            Assert.False(jobs.JobDone(taskId, NewId(), null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null));
        }

        [Fact]
        public void RejectedJobIsRemovedWithItsTasksAndOnlyItsMessages()
        {
            var userId = NewId();
            var jobId = NewId();
            var otherJobId = NewId();
            var jobs = new JobService();
            var messages = new JobMessageService();
            jobs.InsertOrUpdateJob(NewJob(jobId, userId, null, "Delivery"));
            jobs.InsertOrUpdateJob(NewJob(NewId(), userId, jobId, "Unload", 1));
            jobs.InsertOrUpdateJob(NewJob(otherJobId, userId, null, "Pickup"));
            // Each job gets one message. Rejecting the first must delete only its message and
            // leave the other job's count at 1.
            messages.SaveJobMessage(NewMessage(jobId));
            messages.SaveJobMessage(NewMessage(otherJobId));

            Assert.True(jobs.RejectJob(jobId, userId, null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null));

            Assert.Null(jobs.GetJob(jobId, userId));
            Assert.Empty(jobs.GetJobTasks(jobId, userId));
            Assert.Equal(0, messages.GetJobMessagesCount(jobId));
            Assert.Equal(1, messages.GetJobMessagesCount(otherJobId));
        }

        [Fact]
        public void MessageCountsGiveAllAndUnreadPerJob()
        {
            var jobId = NewId();
            var otherJobId = NewId();
            var messages = new JobMessageService();
            messages.SaveJobMessage(NewMessage(jobId));
            // The first message is marked read before the second arrives, so the job has 2
            // messages with 1 unread. The other job's single message stays unread.
            messages.MarkAsReadJobMessages(jobId);
            messages.SaveJobMessage(NewMessage(jobId));
            messages.SaveJobMessage(NewMessage(otherJobId));

            var counts = messages.FillMessagesCounts(new[] { jobId, otherJobId });

            Assert.Equal(new[] { 2, 1 }, new[] { counts[jobId].AllMessagesCount, counts[jobId].UnreadMessagesCount });
            Assert.Equal(new[] { 1, 1 }, new[] { counts[otherJobId].AllMessagesCount, counts[otherJobId].UnreadMessagesCount });
        }

        [Fact]
        public void OfflineJobIsReplayedUnderTheServerId()
        {
            var userId = NewId();
            var serverJobId = NewId();
            var jobs = new JobService();
            // Offline ids count down from below zero. Two calls in a row give n and n - 1, as the
            // first assertion checks.
            var offlineJobId = jobs.GetNewOfflineId();
            var offlineTaskId = jobs.GetNewOfflineId();
            var offlineId = Guid.NewGuid().ToString();
            jobs.InsertOrUpdateJob(NewJob(offlineJobId, userId, null, "Own job", 0, offlineId));
            jobs.InsertOrUpdateJob(NewJob(offlineTaskId, userId, offlineJobId, "Own task", 1, Guid.NewGuid().ToString()));

            // While the job carries only its offline id, accepting it is expected to queue
            // nothing.
            jobs.AcceptJob(offlineJobId, userId, null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);
            var queuedWhileOffline = JobDispatchDatabase.CountSerializedContainers(userId);
            // Swaps in the server's id and returns the old offline id. The job keeps its accepted
            // status, the task's ParentId is rewritten, and the held-back changes are queued:
            // first the status change, then the created job.
            var oldId = jobs.UpdateOfflineJob(offlineId, serverJobId, userId);

            Assert.True(offlineJobId < 0 && offlineTaskId == offlineJobId - 1);
            Assert.Equal(0, queuedWhileOffline);
            Assert.Equal(offlineJobId, oldId);
            Assert.Equal((int)JobStatusEnum.JobAccepted, jobs.GetJob(serverJobId, userId).JobStatusId);
            Assert.Equal(serverJobId, jobs.GetJob(offlineTaskId, userId).ParentId);
            Assert.Empty(JobDispatchDatabase.GetOfflineMessages(userId, offlineJobId));
            var queued = JobDispatchDatabase.GetItems<SerializedContainer>(c => c.UserId == userId).ToList().Select(c => c.SerializedType);
            Assert.Equal(new[] { (ushort)MessageType.MessageJobStatusChange, (ushort)MessageType.MessageCreatedJob }, queued);
        }

        [Fact]
        public void QueueSendsByPriorityAndAsksForJobsOnce()
        {
            var userId = NewId();
            var positions = new PositionService();
            var communication = new CommunicationMessagesService();
            // Two positions for this user. SendPositions is expected to take them out of storage,
            // leaving a count of 0.
            positions.SavePosition(new Position(14.1, 50.1, 5, 10, 90, 1, 3, "", 0, userId));
            positions.SavePosition(new Position(14.2, 50.2, 5, 10, 90, 1, 3, "", 0, userId));
            var saved = positions.GetPositions(userId);
            communication.SendPositions(saved, userId);
            // Asked twice, the job request is queued only once.
            communication.SendGetJobs(0, userId);
            communication.SendGetJobs(0, userId);
            communication.SendChangeJobStatus(NewId(), userId, JobStatusEnum.JobAccepted, null, Guid.NewGuid().ToString(), AttachmentTypeEnum.None, null);

            var order = new List<ushort>();
            SerializedContainer next;
            // The loop marks each container as sent by setting LastSentDate and storing it, so the
            // next call returns the following one. Without the update it would return the same row
            // forever.
            while ((next = JobDispatchDatabase.GetFirstNotSentSerializedContainer(userId)) != null)
            {
                order.Add(next.SerializedType);
                next.LastSentDate = DateTime.UtcNow;
                JobDispatchDatabase.UpdateSerializedContainer(next);
            }

            // The second coordinates, 50.1 and 50.2, come back scaled to 5010000 and 5020000.
            Assert.Equal(new[] { 5010000, 5020000 }, saved.Select(p => p.Latitude));
            Assert.Equal(0, positions.CountPositions(userId));
            // The status change was queued last but comes out first, followed by the job request
            // and then the positions.
            Assert.Equal(new[] { (ushort)MessageType.MessageJobStatusChange, (ushort)MessageType.MessageGetJobs, (ushort)MessageType.WorkforcePositionsV7 }, order);
        }

        [Fact]
        public void NewUserHasItsDefaultPermissionsUntilTheProfileArrives()
        {
            var email = Guid.NewGuid().ToString("N") + "@example.test";
            var users = new UserService();
            var user = users.CreateUserIfNotExist(email, "secret");

            // Before any profile arrives, a new user may receive calls but not create or edit
            // tasks.
            var before = new[] { users.HasPermission(user.Id, PermissionEnum.CallReceiver), users.HasPermission(user.Id, PermissionEnum.CreateAndEditTask) };
            // The profile's permission list replaces the defaults: CallReceiver is dropped and
            // CreateAndEditTask is granted. The stored password stays as created.
            users.UpdateUserProfile(email, "Anna", "+420 123", "", DateTime.UtcNow, false, new[] { (int)PermissionEnum.CreateAndEditTask });
            var after = new[] { users.HasPermission(user.Id, PermissionEnum.CallReceiver), users.HasPermission(user.Id, PermissionEnum.CreateAndEditTask) };

            Assert.Equal(new[] { true, false }, before);
            Assert.Equal(new[] { false, true }, after);
            Assert.Equal("secret", users.GetUser(email).Password);
        }

        [Fact]
        public void MapPositionsBeyondTheProjectionAreInvalid()
        {
            // The limit itself counts as valid, while double the limit is rejected.
            Assert.True(CyradexProjection.IsValidTomTomLatitude(CyradexProjection.MAX_TOMTOM_LATITUDE));
            Assert.False(CyradexProjection.IsValidTomTomLatitude(CyradexProjection.MAX_TOMTOM_LATITUDE * 2));
            Assert.False(CyradexProjection.IsValidTomTomLongitude(CyradexProjection.MIN_TOMTOM_LONGITUDE * 2));
        }

        [Fact]
        public void LogFileStaysUnderItsSizeAndKeepsTheNewestLines()
        {
            var settings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();
            var size = settings.LogFileSize;
            var log = Logger.Create(typeof(CoreTests));
            var copy = new MemoryStream();
            try
            {
                // Lowered for this test only and restored in finally, even if logging throws, so
                // later tests see the registered size again.
                settings.LogFileSize = 4096;
                for (var i = 0; i < 200; i++)
                    log.InfoFormat("Line {0} {1}", i, new string('x', 40));
                Logger.Read(copy);
            }
            finally
            {
                settings.LogFileSize = size;
            }

            var text = System.Text.Encoding.UTF8.GetString(copy.ToArray());
            // The copy must not be empty and must stay within the 4096 limit. Its text must hold
            // the last line written but not the first.
            Assert.InRange(copy.Length, 1, 4096);
            Assert.Contains("Line 199 ", text);
            Assert.DoesNotContain("Line 0 ", text);
        }
    }
}
