/*
 * Runs the app as a driver would, through DeviceSession. Each test signs the sample driver in,
 * acts with Device commands such as tap, item, dialog, menu, gps, clock, network and scan, and
 * then waits until the printed screen and the server's printed log both show the result.
 * Dispatcher actions (new jobs, deletions, messages) go straight to the in-process server's
 * Dispatcher. The helpers at the end poll the notification list, read job ids from the server's
 * data under its lock, and open the user-status and scanner dialogs. The sorting test alone runs
 * JobComparer on in-memory jobs, without a Device.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Utils;
using JobDispatch.Tests.Harness;
using Rms.Models.Enums;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>Working the jobs and their stops on the Device against the server stand-in with its sample data.</summary>
    public class JobTests
    {
        /// <summary>
        /// The activity lines the screen dump prints. Waiting for them tells which screen is in
        /// front.
        /// </summary>
        private const string JobDetail = "activity: drametec.activity.jobdetailactivity";
        private const string TaskDetail = "activity: fleetwork.activity.taskdetailactivity";
        private const string JobList = "activity: fleetwork.activity.joblistactivity";

        [Fact]
        public void JobListShowsTheUsersJobsUnreadCountsAndTheDispatchersNewAndDeletedJobs()
        {
            using (var device = DeviceSession.SignedIn())
            {
                // Selects the filter's third entry, after which all three sample jobs are
                // expected, in this order.
                device.Send("item JobListFilterSpinner 2");
                Assert.Matches(@"\[0\] Airport transfer[^\n]*\n\s+\[1\] Morning deliveries[^\n]*\n\s+\[2\] Return empties", device.WaitForScreen("[0] Airport transfer"));

                // The dispatcher's message to job 102 is expected to show as an unread count of 1
                // on the Airport transfer row.
                device.Server.Dispatcher.Execute("message 102 Gate code 1234");
                device.WaitForScreen("[0] Airport transfer  | 1 | Start");

                // The text after the user names the job, and the part after ";" names its stop.
                device.Server.Dispatcher.Execute("addjob driver1@example.com Evening run; Shop A");
                device.WaitForScreen("] Evening run  |");
                device.OpenJob("Morning deliveries");
                // Tapping the alert by its number must lead back to the job list, even from a
                // job's detail. Once tapped, the alert is gone from the list.
                device.Send("notification " + Notification(device, "New jobs: You have new jobs. (1)"));
                device.WaitForScreen(JobList);
                Assert.DoesNotContain("New jobs", device.Send("notifications"));

                device.Server.Dispatcher.Execute("deletejob " + JobId(device, "Evening run"));
                device.WaitForScreen("] Evening run (deleted) |");
                device.Send("notification " + Notification(device, "Deleted jobs: Jobs have been deleted. (1)"));
                device.WaitForScreen(JobList);

                // A swiped-away alert starts its count again.
                device.Server.Dispatcher.Execute("deletejob " + JobId(device, "Return empties"));
                // Unlike the earlier alert, this one is swiped away without being opened.
                device.Send("notification " + Notification(device, "Deleted jobs: Jobs have been deleted. (1)") + " dismiss");
                device.Server.Dispatcher.Execute("deletejob " + JobId(device, "Airport transfer"));
                // The next deletion shows a count of (1) again, not (2).
                Notification(device, "Deleted jobs: Jobs have been deleted. (1)");
            }
        }

        [Fact]
        public void NewJobIsAcceptedStartedInterruptedAndFinishedWithAComment()
        {
            using (var device = DeviceSession.SignedIn())
            {
                // Added with "new", the job shows as Assigned in the app, with Reject and Accept
                // buttons. The server logs it under its own names: the app's Accepted appears as
                // new -> assigned, and In progress as assigned -> started.
                device.Server.Dispatcher.Execute("addjob new driver1@example.com Night shift; Stop one");
                var screen = device.OpenJob("Night shift");
                Assert.Contains("[0] Status | Assigned |", screen);
                Assert.Contains("jobDetailButtonLeft Button \"Reject\"", screen);
                Assert.Contains("jobDetailButtonRight Button \"Accept\"", screen);

                device.Send("tap jobDetailButtonRight");
                screen = device.WaitForScreen("| Accepted |");
                Assert.Contains("jobDetailButtonLeft Button \"Start\"", screen);
                Assert.DoesNotContain("jobDetailButtonRight", screen);
                device.WaitForServer("'Night shift': [^\n]* new -> assigned");

                // Starting the job also starts its only stop and opens it as "1/1".
                device.Send("tap jobDetailButtonLeft");
                Assert.Contains("title: 1/1 Night shift", device.WaitForScreen(TaskDetail + "\ntitle"));
                device.WaitForServer("'Stop one': [^\n]* new -> started");
                device.Send("back");
                screen = device.WaitForScreen("| In progress |");
                Assert.Contains("jobDetailButtonLeft Button \"Interrupt\"", screen);
                Assert.Contains("jobDetailButtonRight Button \"Finish\"", screen);
                device.WaitForServer("'Night shift': [^\n]* assigned -> started");

                // Interrupting sends the job back to Accepted, which the server logs as started ->
                // assigned.
                device.Send("tap jobDetailButtonLeft");
                device.WaitForScreen("| Accepted |");
                device.WaitForServer("'Night shift': [^\n]* started -> assigned");

                device.Send("tap jobDetailButtonLeft");
                device.WaitForScreen(TaskDetail);
                device.Send("back");
                device.WaitForScreen("| In progress |");
                // Finishing opens the comment screen for the job.
                device.Send("tap jobDetailButtonRight");
                Assert.Contains("title: Night shift", device.WaitForScreen("activity: drametec.activity.addcommentactivity"));
            }
        }

        [Fact]
        public void RejectingAJobAsksFirst()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.Server.Dispatcher.Execute("addjob new driver1@example.com Reject me");
                device.OpenJob("Reject me");
                device.Send("tap jobDetailButtonLeft");
                // The question shows in the very answer to the tap, so no waiting is needed.
                // Answering No leaves the job as it was.
                Assert.Contains("message: Do you really want to reject this job?", device.Send("screen"));
                device.Send("dialog No");
                Assert.Contains("jobDetailButtonLeft Button \"Reject\"", device.WaitForScreen(JobDetail));

                device.Send("tap jobDetailButtonLeft");
                device.Send("dialog Yes");
                Assert.DoesNotContain("Reject me", device.WaitForScreen(JobList));
                device.WaitForServer("'Reject me': [^\n]* new -> rejected");
            }
        }

        [Fact]
        public void StopsAreDoneInTheirOrderAndTheContactIsCalled()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.OpenJob("Morning deliveries");
                // Row 0 of the detail list is the status row, so rows 1 and 2 are the first and
                // second stops.
                device.Send("item jobDetailList 2");
                device.WaitForScreen("taskName TextView \"Deliver to bakery \"");
                // Starting the second stop while the first is open is refused with a dialog.
                device.Send("tap taskLeft");
                Assert.Contains("message: The previous stops must be done first.", device.Send("screen"));
                device.Send("dialog OK");

                device.Send("menu Previous stop");
                device.WaitForScreen("taskName TextView \"Pick up at depot \"");
                // The phone label opens the dialer with a DIAL intent for the stop's number, and
                // back returns to the stop.
                device.Send("tap labelTaskContactPhone");
                Assert.Contains("app: dialer Intent { act=android.intent.action.DIAL dat=tel:+43 1 555 0300 }", device.WaitForScreen("activity: Android.App.OtherAppActivity"));
                device.Send("back");
                device.WaitForScreen(TaskDetail);
                // Finishing the first stop also starts the job on the server.
                device.Send("tap taskRight");
                device.WaitForScreen("[1] TaskListJobStatusIcon=green_check | Pick up at depot");
                device.WaitForServer("'Pick up at depot': [^\n]* assigned -> done");
                device.WaitForServer("'Morning deliveries': [^\n]* assigned -> started");

                device.Send("item jobDetailList 2");
                device.WaitForScreen("taskName TextView \"Deliver to bakery \"");
                device.Send("tap taskLeft");
                // Answering No to the question that follows still leaves the stop started: its
                // button turns into Done.
                device.Send("dialog No");
                device.WaitForScreen("taskLeft Button \"Done\"");
                device.WaitForServer("'Deliver to bakery': [^\n]* assigned -> started");

                // The menu moves between stops, and the title counts them, for example 3/3 for the
                // last.
                device.Send("menu Next stop");
                device.WaitForScreen("title: 3/3 Morning deliveries");
                device.Send("menu Previous stop");
                device.WaitForScreen("taskName TextView \"Deliver to bakery \"");
                device.Send("tap taskLeft");
                device.WaitForScreen("[2] TaskListJobStatusIcon=green_check | Deliver to bakery");
                device.Send("item jobDetailList 2");
                device.WaitForScreen("taskLeft Button \"Undone\"");
                // Undone on a finished stop, again answered No, sends it back to started (done ->
                // started).
                device.Send("tap taskLeft");
                device.Send("dialog No");
                device.WaitForScreen("taskLeft Button \"Done\"");
                device.WaitForServer("'Deliver to bakery': [^\n]* done -> started");
            }
        }

        [Fact]
        public void CustomFieldsAreChosenOrTypedAndSent()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.OpenJob("Morning deliveries");
                device.Send("item jobDetailList 2");
                var screen = device.WaitForScreen("customFieldLabel TextView \"Delivery note\"");
                Assert.Contains("customFieldText TextView \"Fragile: bread trays\"", screen);
                Assert.Contains("SpinnerSeason Spinner [0] \"Good\" (3 options)", screen);

                // Picks the second of the spinner's three options.
                device.Send("item SpinnerSeason 1");
                device.Send("tap textboxTaskCustomField");
                Assert.Contains("title: Received by", device.Send("screen"));
                device.Send("type - Karl Huber");
                device.Send("dialog Apply");
                Assert.Contains("textboxTaskCustomField TextView \"Karl Huber\"", device.Send("screen"));
                // The typed value reaches the server for task 1012. The status command then prints
                // every field of that task into the server output.
                device.WaitForServer("custom field: driver1@example.com set 'Received by' of task 1012 to \"Karl Huber\"");
                device.Server.Dispatcher.Execute("status 1012");
                Assert.Contains("field 'Received by' = \"Karl Huber\"", device.ServerOutput);
                Assert.Contains("field 'Condition' = \"Damaged;Good;Missing\"", device.ServerOutput);
            }
        }

        [Fact]
        public void BarcodesAreCollectedDeletedAndDelivered()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.OpenJob("Morning deliveries");
                device.Send("item jobDetailList 1");
                device.WaitForScreen("taskName TextView \"Pick up at depot \"");
                device.Send("tap iconAddScan");
                // On the first stop a scan is collected as a new barcode, and deleting it is
                // reported to the server too.
                device.Send("scan 111222333");
                device.WaitForScreen("cellPrimaryText TextView \"111222333\"");
                device.WaitForServer("barcode: driver1@example.com collected 111222333 on task 1011");
                device.Send("tap iconDeleteScan");
                Assert.Contains("title: Delete barcode?\n  message: 111222333", device.Send("screen"));
                device.Send("dialog OK");
                device.WaitForServer("barcode: driver1@example.com deleted 111222333 on task 1011");
                Assert.DoesNotContain("111222333", device.Send("screen"));
                device.Send("tap taskRight");

                device.WaitForScreen("[1] TaskListJobStatusIcon=green_check");
                device.Send("item jobDetailList 2");
                device.WaitForScreen("taskName TextView \"Deliver to bakery \"");
                // The second stop expects two barcodes. Each scan answers with a dialog titled
                // scanned/expected, here 1/2, and an icon: added, already added, or not found.
                Assert.Contains("title: 1/2\n  icon: ic_barcode_added\n  message: Barcode 4006381333931 found and marked as scanned.", Scan(device, "4006381333931"));
                device.Send("dialog Cancel");
                Assert.Contains("title: 1/2\n  icon: ic_barcode_already_added\n  message: Barcode 4006381333931 has already been scanned.", Scan(device, "4006381333931"));
                device.Send("dialog Cancel");
                Assert.Contains("title: 1/2\n  icon: ic_barcode_not_found\n  message: Barcode 5901234123457 does not belong to this stop.", Scan(device, "5901234123457"));
                device.Send("dialog Cancel");
                device.WaitForServer("barcode: driver1@example.com scanned 4006381333931 on task 1012");
                // The second expected barcode has not been scanned yet, so the server must not
                // have logged it.
                Assert.DoesNotContain("scanned 9780201379624", device.ServerOutput);
                // The last expected barcode completes the stop: 2/2. After "Scan" the stop shows
                // the green check.
                Assert.Contains("title: 2/2\n  icon: ic_barcode_added\n  message: All barcodes of this stop have been scanned.", Scan(device, "9780201379624"));
                device.Send("dialog Scan");
                device.WaitForScreen("[2] TaskListJobStatusIcon=green_check | Deliver to bakery");
                device.WaitForServer("barcode: driver1@example.com scanned 9780201379624 on task 1012");
            }
        }

        [Fact]
        public void UserStatusIsSentAndTheAwayReminderComesAfterHalfAnHour()
        {
            using (var device = DeviceSession.SignedIn())
            {
                // The position is set before the status is chosen, so the server logs the status
                // together with these coordinates.
                device.Send("gps 48.2 16.37");
                SetUserStatus(device, "Busy");
                device.WaitForServer("user status: driver1@example.com is busy at 48.2,16.37");
                device.Send("menu home");
                Assert.Contains("[0] drawerListItemIcon=user_busy | driver1@example.com", device.WaitForScreen("left_drawer ListView"));
                device.Send("menu home");

                SetUserStatus(device, "Not available");
                device.WaitForServer("user status: driver1@example.com is not available");
                // 1,790,000 ms is 29 min 50 s, just under half an hour, so no reminder yet.
                // Another 20,000 ms brings it to 30 min 10 s, and the reminder must appear.
                device.Send("clock 1790000");
                Assert.DoesNotContain("status reminder", device.Send("notifications"));
                device.Send("clock 20000");
                device.OpenJob("Airport transfer");
                device.Send("notification " + Notification(device, "Cyradex FleetWork: status reminder: You are still away. Tap to change your status."));
                device.WaitForScreen(JobList);
            }
        }

        [Fact]
        public void LosingTheNetworkQueuesTheChangesAndRegainingItReconnectsAndSendsThem()
        {
            using (var device = DeviceSession.SignedIn())
            {
                device.Send("network off");
                device.WaitForServer("sync: connection of driver1@example.com closed");
                Assert.Contains("Cyradex FleetWork not connected", device.Send("notifications"));
                device.OpenJob("Airport transfer");
                device.Send("tap jobDetailButtonLeft");
                device.WaitForScreen(TaskDetail);
                // Gives the app half a second to send. Nothing about the job may reach the server
                // while the network is off.
                Thread.Sleep(500);
                Assert.DoesNotContain("'Airport transfer': 20", device.ServerOutput);

                device.Send("network on");
                device.WaitForServer("'Airport transfer': [^\n]* assigned -> started");
                device.WaitForServer("'Load parts': [^\n]* assigned -> started");
                // Two sign-ins: the first one, and the reconnect after the network came back.
                Assert.Equal(2, Regex.Matches(device.ServerOutput, "login: driver1@example.com signed in").Count);
                Assert.Contains("Cyradex FleetWork connected", device.Send("notifications"));
            }
        }

        [Fact]
        public void StopsAreCheckedForTheStartTimeTheRadiusAndRequiredFields()
        {
            // Each run writes its own data file under a unique name, deleted in finally, with one
            // company, one driver and two jobs.
            var data = Path.Combine(Path.GetTempPath(), "jobtests-" + Guid.NewGuid().ToString("N") + ".json");
            File.WriteAllText(data, @"{
  ""Companies"": [ { ""Id"": 1, ""Name"": ""Example Freight"" } ],
  ""Users"": [ { ""Id"": 1, ""CompanyId"": 1, ""Email"": ""driver1@example.com"", ""Password"": ""secret"", ""Name"": ""driver1"", ""Permissions"": [1, 2, 3, 4, 5, 6, 7, 8] } ],
  ""Jobs"": [
    { ""Id"": 301, ""UserId"": 1, ""Name"": ""Later job"", ""StatusId"": 3, ""StartTimeValidation"": true, ""ArrivalDate"": ""2090-01-01T08:00:00Z"",
      ""Tasks"": [ { ""Id"": 3011, ""SortNumber"": 1, ""Name"": ""Early stop"", ""StatusId"": 3, ""ArrivalDate"": ""2090-01-01T09:00:00Z"" } ] },
    { ""Id"": 302, ""UserId"": 1, ""Name"": ""Checked job"", ""StatusId"": 3, ""CompleteJobInRadiusValidation"": true,
      ""Tasks"": [ { ""Id"": 3021, ""SortNumber"": 1, ""Name"": ""Far stop"", ""DestinationText"": ""Graben 7, Vienna"", ""Latitude"": 48.2087, ""Longitude"": 16.3696, ""StatusId"": 4 } ] }
  ],
  ""CustomFields"": [ { ""Id"": 1, ""JobId"": 3021, ""TypeId"": 2, ""Name"": ""Seal number"", ""Order"": 1, ""Value"": """", ""Required"": true } ]
}");
            try
            {
                // The file holds two jobs, so sign-in waits for a list of 2 rows.
                using (var device = DeviceSession.SignedIn(data, 2))
                {
                    device.OpenJob("Later job");
                    device.Send("item jobDetailList 1");
                    device.WaitForScreen(TaskDetail);
                    device.Send("tap taskLeft");
                    // The start-time check for the job and the one for the stop are both listed in
                    // a single dialog.
                    Assert.Contains("message: The job cannot be started before its start time.\nThis stop cannot be started before its start time.", device.Send("screen"));
                    device.Send("dialog OK");
                    device.Send("back");
                    device.Send("back");

                    // This is about 5 km from the stop at 48.2087, 16.3696. Both the radius error
                    // and the empty required field are reported together.
                    device.Send("gps 48.25 16.40");
                    device.OpenJob("Checked job");
                    device.Send("item jobDetailList 1");
                    device.WaitForScreen("taskLeft Button \"Done\"");
                    device.Send("tap taskLeft");
                    Assert.Contains("message: You are too far from the stop to finish it.\nThe field Seal number is required.", device.Send("screen"));
                    device.Send("dialog OK");

                    // About 13 m from the stop. With the seal number filled in, finishing goes
                    // through to the comment screen, and the server logs started -> done.
                    device.Send("gps 48.2088 16.3697");
                    device.Send("tap textboxTaskCustomField");
                    device.Send("type - 778899");
                    device.Send("dialog Apply");
                    device.Send("tap taskLeft");
                    device.WaitForScreen("activity: drametec.activity.addcommentactivity");
                    device.WaitForServer("'Far stop': [^\n]* started -> done");
                }
            }
            finally
            {
                File.Delete(data);
            }
        }

        [Fact]
        public void JobListOrderPutsWaitingJobsFirstAndDeletedJobsLast()
        {
            var now = DateTime.UtcNow;
            var jobs = new List<Job>
            {
                new Job { JobId = 1, Name = "deleted", JobStatusId = (int)JobStatusEnum.New, Deleted = true },
                new Job { JobId = 2, Name = "done", JobStatusId = (int)JobStatusEnum.Done },
                new Job { JobId = 3, Name = "accepted", JobStatusId = (int)JobStatusEnum.Assigned, ArrivalDate = now.AddHours(1) },
                new Job { JobId = 4, Name = "delayed", JobStatusId = (int)JobStatusEnum.Assigned, ArrivalDate = now.AddHours(-1) },
                new Job { JobId = 5, Name = "running", JobStatusId = (int)JobStatusEnum.InProgress },
                new Job { JobId = 6, Name = "later new", JobStatusId = (int)JobStatusEnum.New, ArrivalDate = now.AddDays(2) },
                new Job { JobId = 7, Name = "new", JobStatusId = (int)JobStatusEnum.New, ArrivalDate = now.AddDays(1) }
            };

            jobs.Sort(new JobComparer());

            // New jobs come first, by earliest arrival, then the job in progress, then the
            // Assigned job whose arrival has passed, then the one still ahead, then Done. The
            // deleted job comes last even though its status is New.
            Assert.Equal(new[] { "new", "later new", "running", "delayed", "accepted", "done", "deleted" }, jobs.Select(job => job.Name));
        }

        /// <summary>
        /// Polls the notification list until a line "[n] text" appears and returns n, the number
        /// that the "notification" command takes. Regex.Escape is needed because the texts contain
        /// "(1)" and periods. The Device is asked to wait between polls, for up to 15 s.
        /// </summary>
        internal static string Notification(DeviceSession device, string text)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var notifications = device.Send("notifications");
                var number = Regex.Match(notifications, @"\[(\d+)\] " + Regex.Escape(text));
                if (number.Success)
                {
                    return number.Groups[1].Value;
                }
                if (watch.ElapsedMilliseconds > 15000)
                {
                    throw new TimeoutException("No notification \"" + text + "\":\n" + notifications);
                }
                device.Send("wait 200");
            }
        }

        private static long JobId(DeviceSession device, string name)
        {
            // Reads the server's data under its lock so the read cannot overlap the server's own
            // changes. Single throws if no job, or more than one, has that name.
            lock (device.Server.Lock)
            {
                return device.Server.Data.Jobs.Single(job => job.Name == name).Id;
            }
        }

        private static void SetUserStatus(DeviceSession device, string status)
        {
            device.Send("menu home");
            device.WaitForScreen("left_drawer ListView");
            // Entry 0 of the side drawer opens the User status dialog, and the option is picked by
            // its label.
            device.Send("item left_drawer 0");
            Assert.Contains("title: User status", device.Send("screen"));
            device.Send("dialog " + status);
        }

        /// <summary>Scans the value with the stop's scanner; the screen with the dialog that answers it.</summary>
        private static string Scan(DeviceSession device, string value)
        {
            device.Send("tap iconAddScan");
            device.Send("scan " + value);
            // "ic_barcode_" matches every result icon, whether added, already added or not found.
            return device.WaitForScreen("icon: ic_barcode_");
        }
    }
}
