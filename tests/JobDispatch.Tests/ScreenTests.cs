/*
 * Drives the app on a simulated device through text commands sent with Send, and checks the text
 * dumps of its screens and the server's output and data. Tests that must change server data before
 * the app loads it create the session, edit Server.Data under Server.Lock and only then call
 * SignIn; the others use DeviceSession.SignedIn. The private helpers below turn screen text into
 * the commands the device takes, for example finding a drawer or preference row's index with a
 * regular expression before sending "item". WaitFor and WaitForNotification poll for up to 15
 * seconds and then throw TimeoutException with what they waited for. The mail tests rewrite
 * settings.json and restart the device before signing in, so the app reads the new mail settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using JobDispatch.Tests.Harness;
using SQLite;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>
    /// The drawer's other screens on the Device against the server stand-in: barcode search, create job, addresses,
    /// guided routes, settings, report a problem and exit.
    /// </summary>
    public class ScreenTests
    {
        /// <summary>
        /// The code each scan sends; the tests expect it to be held by the task "Deliver to bakery"
        /// under job 101.
        /// </summary>
        private const string Barcode = "4006381333931";
        /// <summary>
        /// Screen-dump line that identifies the create-job screen; WaitForScreen matches on it.
        /// </summary>
        private const string CreateJob = "activity: fleetwork.activity.createjobactivity";
        /// <summary>
        /// Screen-dump line that identifies the settings screen.
        /// </summary>
        private const string Settings = "activity: fleetwork.activity.preferencesactivity";

        [Fact]
        public void BarcodeSearchScansListsTheTasksByJobAndOpensTheChosenTask()
        {
            using (var device = new DeviceSession())
            {
                // The lock is held because the server reads the same data on its own threads. This
                // runs before SignIn so the app first loads job 101 with status 2, which the test
                // expects to mean not yet accepted.
                lock (device.Server.Lock)
                    device.Server.Data.Jobs.First(j => j.Id == 101).StatusId = 2;
                device.SignIn();
                Drawer(device, "Barcode search");
                device.WaitForScreen("barcode scanner: \"Scan a barcode to find the tasks that hold it.\"");
                // The "scan" command hands the barcode to the open scanner screen.
                device.Send("scan " + Barcode);

                // Row 0 is the header, row 1 the job's name and row 2 its task.
                var screen = device.WaitForScreen("[0] Tasks with barcode " + Barcode);
                // Carriage returns are removed so the "\n" in the expected text matches on either
                // line ending.
                Assert.Contains("[1] Morning deliveries\n", screen.Replace("\r", ""));
                Shows(screen, "[2] JobDetailsBarcodeStatusIcon=BarCodePicturesBtnRed | Deliver to bakery");
                Assert.DoesNotContain("BarcodeSearchListEmpty", screen);

                // Chooses row 2, the task itself.
                device.Send("item BarcodeSearchListView 2");
                // The job is not accepted yet, so the barcode can't be marked as scanned from here.
                screen = device.WaitForScreen("BarcodeSearchAssignToTaskItemText TextView \"Open task\"");
                // With the job not accepted, only the "Open task" choice is offered.
                Assert.DoesNotContain("BarcodeSearchAssignToTaskItemAnother", screen);
                device.Send("tap BarcodeSearchAssignToTaskItemText");
                screen = device.WaitForScreen("activity: fleetwork.activity.taskdetailactivity");
                Shows(screen, "taskName TextView \"Deliver to bakery \"");
                Assert.DoesNotContain("marked as scanned", screen);
            }
        }

        [Fact]
        public void OnAStartedJobTheFoundBarcodeIsMarkedAsScannedOnItsTask()
        {
            using (var device = new DeviceSession())
            {
                // Status 4 is the started job the test name speaks of; it makes the second choice
                // appear.
                lock (device.Server.Lock)
                    device.Server.Data.Jobs.First(j => j.Id == 101).StatusId = 4;
                device.SignIn();
                Drawer(device, "Barcode search");
                device.Send("scan " + Barcode);
                device.WaitForScreen("Tasks with barcode " + Barcode);

                device.Send("item BarcodeSearchListView 2");
                // This choice both marks the barcode and opens the task, as the next two checks
                // show.
                device.Send("tap BarcodeSearchAssignToTaskItemAnother");
                var screen = device.WaitForScreen("message: Barcode " + Barcode + " found and marked as scanned.");
                Shows(screen, "taskName TextView \"Deliver to bakery \"");
            }
        }

        [Fact]
        public void ACancelledScanAndABarcodeNoTaskHoldsShowTheirMessages()
        {
            // No server data is changed here, so the signed-in factory is enough.
            using (var device = DeviceSession.SignedIn())
            {
                Drawer(device, "Barcode search");
                device.WaitForScreen("barcode scanner:");
                // Going back from the scanner cancels the scan, and the empty list shows its own
                // text.
                device.Send("back");
                device.WaitForScreen("BarcodeSearchListEmpty TextView \"Scan a barcode to search for it.\"");

                device.Send("back");
                Drawer(device, "Barcode search");
                // A barcode that no task holds.
                device.Send("scan 123456");
                device.WaitForScreen("BarcodeSearchListEmpty TextView \"No task holds barcode 123456.\"");
            }
        }

        [Fact]
        public void AJobIsCreatedWithItsDatesFromThePickersAndNeedsAName()
        {
            using (var device = DeviceSession.SignedIn())
            {
                OpenCreateJob(device);
                // The job is made offline, so the name check and the job's later upload can both
                // be seen.
                device.Send("network off");
                device.Send("tap CreateJobLayout_CreateJobButton");
                // The screen is read right after the tap, without waiting for it to change.
                Shows(device.Send("screen"), "ErrorTextView TextView \"Please enter the job name.\"");

                device.Send("type JobCreate_JobNameEditText Yard sweep");
                device.Send("type JobCreate_AddressEditText Hauptstrasse 1, Vienna");
                // Pick taps the field and then answers its picker dialog.
                Pick(device, "JobCreate_StartDateEditText", "2030-07-01");
                Pick(device, "JobCreate_StartTimeEditText", "08:15");
                Pick(device, "JobCreate_EndDateEditText", "2030-07-02");
                Pick(device, "JobCreate_EndTimeEditText", "17:45");
                // A date picked again keeps the time picked before it.
                Pick(device, "JobCreate_StartDateEditText", "2030-07-01");
                Pick(device, "JobCreate_EndDateEditText", "2030-07-02");
                device.Send("tap CreateJobLayout_CreateJobButton");

                device.WaitForScreen("toast: The job has been created.");
                // The list shows each date as day.month.year - hours:minutes, so 2030-07-01 at
                // 08:15 becomes "01.07.2030 - 08:15".
                device.WaitForScreen("Yard sweep  | Start | 01.07.2030 - 08:15 | End | 02.07.2030 - 17:45");
                // Made offline, the job stays on its screen when the server's id replaces the offline one.
                device.OpenJob("Yard sweep");
                // With the network back the app uploads the offline job.
                device.Send("network on");
                device.WaitForServer("job created by driver1@example.com: ");
                // Gives the app time to swap in the server's id before the screen is read again.
                Thread.Sleep(1000);
                Assert.Contains("title: Yard sweep", device.Send("screen"));
                lock (device.Server.Lock)
                {
                    // ParentId == null picks the job, not a stop stored under it.
                    var job = device.Server.Data.Jobs.First(j => j.Name == "Yard sweep" && j.ParentId == null);
                    Assert.Equal("Hauptstrasse 1, Vienna", job.DestinationText);
                    Assert.NotNull(job.DepartureDate);
                }
            }
        }

        [Fact]
        public void AJobIsCreatedFromATemplateFetchedFromTheServer()
        {
            using (var device = DeviceSession.SignedIn())
            {
                OpenCreateJob(device);
                device.WaitForScreen("JobCreate_TemplateSpinner Spinner [0] \"No template\" (2 options)");
                // The reply is put into the spinner on the screen's next refresh tick.
                device.Send("wait 1200");

                // Option 1 is the template the server sent, and choosing it fills in the
                // description.
                device.Send("item JobCreate_TemplateSpinner 1");
                Shows(device.Send("screen"), "JobCreate_DescriptionEditText EditText \"Deliver and collect a signature\"");
                device.Send("tap CreateJobLayout_CreateJobButton");

                device.WaitForScreen("toast: The job has been created.");
                device.WaitForScreen("] Standard delivery  | Start");
                // The server logs the offline id and the template the job came from.
                Assert.Contains("'Standard delivery' (offline id ", device.ServerOutput);
                Assert.Contains(", from template 900)", device.ServerOutput);
                lock (device.Server.Lock)
                {
                    // The job takes the template's dates, as the screen shows them.
                    var job = device.Server.Data.Jobs.First(j => j.Name == "Standard delivery" && j.ParentId == null);
                    // ToUniversalTime compares the instant whatever DateTimeKind the stored value
                    // has.
                    Assert.Equal(new DateTime(2030, 8, 1, 9, 30, 0, DateTimeKind.Utc), job.ArrivalDate.Value.ToUniversalTime());
                    Assert.Equal(new DateTime(2030, 8, 1, 16, 0, 0, DateTimeKind.Utc), job.DepartureDate.Value.ToUniversalTime());
                }
            }
        }

        [Fact]
        public void AddressesAreFetchedAndASavedAddressFillsInTheNewJob()
        {
            using (var device = DeviceSession.SignedIn())
            {
                Drawer(device, "Addresses");
                device.WaitForScreen("AddresssListView ListView 0 rows");
                // The list stays empty until the refresh button asks the server.
                device.Send("tap AddressListRefreshButton");
                var screen = device.WaitForScreen("AddresssListView ListView 2 rows");
                Shows(screen, "[0] RowAddressImage=location_marker | Depot");
                Shows(screen, "[1] RowAddressImage=location_marker | Bakery Huber");
                // The "?" is escaped because WaitForServer takes a pattern here.
                device.WaitForServer(@"web: GET /Attachment/Address\?hash=a1d0c6e83f027327d8461063f4ac58a6");
                // The list can show before the app has written the details, so its database is
                // polled.
                WaitFor(() => AddressesStored(device, 2), "the addresses' details in the app's database");

                // Row 0 is the depot; its dialog offers to create a job with it.
                device.Send("item AddresssListView 0");
                device.Send("dialog Create job");
                device.WaitForScreen(CreateJob);
                // Opening the create-job screen asks for templates again, which WaitForTemplates
                // counts as the second request.
                WaitForTemplates(device);
                Shows(device.Send("screen"), "JobCreate_AddressEditText EditText \"Industriestrasse 10, Vienna\"");
                device.Send("type JobCreate_JobNameEditText Depot pickup");
                device.Send("tap CreateJobLayout_CreateJobButton");
                // The job, then its stop with the address's position.
                device.WaitForServer("'Depot pickup'", 2);
                lock (device.Server.Lock)
                {
                    // ParentId != null picks the stop, which holds the address's coordinates.
                    var job = device.Server.Data.Jobs.First(j => j.Name == "Depot pickup" && j.ParentId != null);
                    // Compared to four decimal places.
                    Assert.Equal(48.18012, job.Latitude.Value, 4);
                    Assert.Equal(16.41230, job.Longitude.Value, 4);
                }
            }
        }

        [Fact]
        public void GuidedRoutesAreDownloadedIntoTheRoutesFolderAndALongPressDeletesOne()
        {
            using (var device = DeviceSession.SignedIn())
            {
                // The routes folder sits in the device's sdcard directory on the test machine.
                var routes = Path.Combine(device.Sdcard, "FleetWork", "Routes");
                Directory.CreateDirectory(routes);
                // A route already on the device, listed with the plain icon next to the downloaded
                // one.
                File.WriteAllText(Path.Combine(routes, "Old loop.ofg"), "48.1;16.4;Old\n");
                Drawer(device, "Guided routes");
                device.WaitForScreen("activity: drametec.activity.guidedroutelistactivity");

                device.Send("tap GuidedRouteListRefreshButton");
                var screen = device.WaitForScreen("GuidedRoutesListView ListView 2 rows");
                Shows(screen, "[0] RowFileImage=JdGuidedRouteIconValid | Depot loop");
                Shows(screen, "[1] RowFileImage=JdGuidedRouteIcon | Old loop.ofg");
                // The downloaded route is stored under its list name with "_1" added.
                var downloaded = Path.Combine(routes, "Depot loop_1.ofg");
                // Waits for content too, as the file can exist before its bytes are written.
                WaitFor(() => File.Exists(downloaded) && new FileInfo(downloaded).Length > 0, "the route file " + downloaded);
                // The downloaded file must equal the server's source file copied to the test
                // output.
                Assert.Equal(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerData", "routes", "depot-loop.ofg")),
                    File.ReadAllText(downloaded));

                // A long press on row 1, the old route, asks before deleting; Cancel keeps the
                // file and OK removes it and its row.
                device.Send("longtap GuidedRoutesListView 1");
                device.WaitForScreen("message: Delete route: Old loop.ofg ?");
                device.Send("dialog Cancel");
                Assert.True(File.Exists(Path.Combine(routes, "Old loop.ofg")));
                device.Send("longtap GuidedRoutesListView 1");
                device.Send("dialog OK");
                device.WaitForScreen("GuidedRoutesListView ListView 1 rows");
                Assert.False(File.Exists(Path.Combine(routes, "Old loop.ofg")));
            }
        }

        [Fact]
        public void SettingsSyncNowShowTheTutorialAndAboutAndSwitchTheLanguage()
        {
            using (var device = DeviceSession.SignedIn())
            {
                OpenSettings(device);
                Preference(device, "Synchronize data");
                // The sign-in asked once, so the sync is the second request.
                device.WaitForServer("asks for jobs since the start", 2);
                // The sync shows a progress dialog; its end is when no dialog is left on the
                // screen.
                WaitFor(() => !device.Send("screen").Contains("dialog:"), "the end of the sync's progress");
                // After the sync a swiped-away alert still starts its count again.
                device.Server.Dispatcher.Execute("message 101 Gate 3 is closed");
                // The dismiss command is addressed with the value JobTests.Notification gives for
                // that title.
                device.Send("notification " + JobTests.Notification(device, "New message: Morning deliveries (1)") + " dismiss");
                device.Server.Dispatcher.Execute("message 101 Gate 4 is closed");
                // After the dismissal the next message shows a count of (1), not (2).
                WaitForNotification(device, "New message: Morning deliveries (1)");

                Preference(device, "Tutorial");
                // The tutorial opens on the first of its five pages.
                device.WaitForScreen("viewpager ViewPager page 1/5");
                device.Send("back");
                Preference(device, "About");
                Shows(device.WaitForScreen("activity: fleetwork.activity.aboutactivity"), "AppName TextView \"Cyradex FleetWork\"");
                device.Send("back");

                Preference(device, "Language");
                // After the language change the home screen's drawer shows German labels and the
                // job list still has its three rows.
                device.Send("dialog Deutsch");
                device.Send("back");
                device.Send("menu home");
                var screen = device.WaitForScreen("| Einstellungen");
                Shows(screen, "| Auftrag anlegen");
                Shows(screen, "JobListView ListView 3 rows");
            }
        }

        [Fact]
        public void NotificationsFollowTheirSettings()
        {
            using (var device = DeviceSession.SignedIn())
            {
                OpenSettings(device);
                // The tap turns sound off, so the next notification only vibrates.
                Preference(device, "Sound");
                device.Server.Dispatcher.Execute("message 101 Gate 3 is closed");
                var notifications = WaitForNotification(device, "New message: Morning deliveries (1)");
                Shows(notifications, "(1) (vibrates)");
                Assert.DoesNotContain("(sound)", notifications);

                // The tap turns notifications off, so the second message only shows in the job
                // list.
                Preference(device, "Notifications");
                device.Server.Dispatcher.Execute("message 102 Hangar 2 is closed");
                device.Send("back");
                // The job list counts the message once the app has it.
                device.WaitForScreen("Airport transfer  | 1 |");
                Assert.DoesNotContain("New message: Airport transfer", device.Send("notifications"));
            }
        }

        [Fact]
        public void PositionsAreSentOnlyWhileTrackingIsOn()
        {
            using (var device = DeviceSession.SignedIn())
            {
                // This position comes while tracking is on and is kept.
                device.Send("gps 48.21 16.38");
                // Lets the app take the position before the settings are opened.
                device.Send("wait 300");
                OpenSettings(device);
                Preference(device, "Position tracking");
                // Sent after the tap has turned tracking off, so it must never reach the server.
                device.Send("gps 48.3 16.5");

                // The service sends the kept positions a minute after its start.
                device.WaitForServer("positions: ", 1, 90000);
                lock (device.Server.Lock)
                {
                    // Latitudes are matched within 1e-4.
                    Assert.Contains(device.Server.Data.Positions, p => Math.Abs(p.Latitude - 48.21) < 1e-4);
                    Assert.DoesNotContain(device.Server.Data.Positions, p => Math.Abs(p.Latitude - 48.3) < 1e-4);
                }
            }
        }

        [Fact]
        public void AReportedProblemIsMailedWithTheZippedLog()
        {
            // A fresh temporary folder for the received mail, so runs do not share a mailbox.
            var mail = Path.Combine(Path.GetTempPath(), "jobdispatch-mail-" + Guid.NewGuid().ToString("N"));
            var port = FreePort();
            // Starts Python's aiosmtpd with its Mailbox handler, which stores each mail it gets as
            // a file in a maildir under the folder.
            using (var receiver = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                       "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + mail) { UseShellExecute = false }))
            using (var device = new DeviceSession())
            {
                try
                {
                    // The receiver takes a moment to start, so the port is polled until it
                    // accepts.
                    WaitFor(() => Accepts(port), "the mail receiver on port " + port);
                    // Must come before SignIn, since it restarts the device.
                    UseMailServer(device, port);
                    device.SignIn();
                    OpenSettings(device);
                    Preference(device, "Report a problem");
                    device.WaitForScreen("activity: drametec.activity.reportproblemactivity");
                    device.Send("type descriptionEditText The job list does not refresh");
                    device.Send("tap ReportProblemLayout_ReportButton");
                    device.WaitForScreen("toast: Log sent.");

                    // The maildir keeps new mail in "new"; Single requires exactly one mail.
                    var text = File.ReadAllText(Directory.GetFiles(Path.Combine(mail, "new")).Single());
                    Assert.Contains("From: \"Cyradex FleetWork App\" <noreply@mail.example>", text);
                    Assert.Contains("To: \"Noble Cyradex FleetWork App Developers\" <logs@example.com>", text);
                    Assert.Contains("Subject: Cyradex FleetWork App Log - driver1@example.com", text);
                    Assert.Contains("The job list does not refresh", text);
                    // Finds the attachment part named after the signed-in user with a 14-digit
                    // suffix, skips its header lines up to the blank line and captures the base64
                    // body that follows.
                    var attachment = Regex.Match(text, @"name=DrameTec_driver1_at_example_com_\d{14}\.gz\r?\n(?:.+\r?\n)*\r?\n([A-Za-z0-9+/=\r\n]+)");
                    Assert.True(attachment.Success, text);
                    // Convert.FromBase64String ignores the line breaks captured with the body.
                    var log = Gunzip(Convert.FromBase64String(attachment.Groups[1].Value));
                    Assert.Contains("[PreferencesActivity]", log);
                    // The log ends with the app's version line.
                    Assert.EndsWith("\nVersion: 1.0.0 local build\n", log);
                }
                finally
                {
                    // Runs even when an assertion fails, so the receiver process and its folder do
                    // not outlive the test.
                    receiver.Kill();
                    Directory.Delete(mail, true);
                }
            }
        }

        [Fact]
        public void AReportThatCanNotBeMailedSaysSo()
        {
            using (var device = new DeviceSession())
            {
                // Nothing listens on a free port, so sending the report fails.
                UseMailServer(device, FreePort());
                device.SignIn();
                OpenSettings(device);
                Preference(device, "Report a problem");
                device.WaitForScreen("activity: drametec.activity.reportproblemactivity");
                device.Send("tap ReportProblemLayout_ReportButton");
                device.WaitForScreen("toast: Unable to send log!");
            }
        }

        [Fact]
        public void ExitFromTheDrawerStopsTheServiceAndClosesTheApp()
        {
            using (var device = DeviceSession.SignedIn())
            {
                Drawer(device, "Exit");
                device.WaitForScreen("home screen");
                // Exiting tells the server the user went offline.
                device.WaitForServer("user status: driver1@example.com is offline");
                // Exit also clears the app's notifications.
                Assert.Equal("no notifications", device.Send("notifications").Trim());

                // Starting the app again lands on the login screen.
                device.Send("launch");
                device.WaitForScreen("activity: drametec.activity.loginuseractivity");
            }
        }

        private static void Shows(string screen, string text)
        {
            // The failure message carries the whole screen dump.
            Assert.True(screen.Contains(text), "\"" + text + "\" is not in:\n" + screen);
        }

        /// <summary>Points the app's mail settings at the port and starts the phone again with them.</summary>
        private static void UseMailServer(DeviceSession device, int port)
        {
            var settings = Path.Combine(device.Sdcard, "FleetWork", "settings.json");
            // Drops the closing brace and appends the mail keys: "{ \"A\": 1 }\n" becomes "{
            // \"A\": 1 , \"SmtpHost\": ... }".
            File.WriteAllText(settings, File.ReadAllText(settings).TrimEnd().TrimEnd('}') + ", \"SmtpHost\": \"127.0.0.1\", \"SmtpPort\": "
                + port + ", \"SmtpEnableSsl\": false, \"SmtpToAddress\": \"logs@example.com\" }");
            // The restart makes the app read the changed settings.
            device.Restart();
        }

        private static void Drawer(DeviceSession device, string label)
        {
            // Opens the drawer from the home screen's menu.
            device.Send("menu home");
            var screen = device.WaitForScreen("| " + label);
            // Reads the row's index from the dump: "[3] drawerListItemIcon=x | Settings" gives "3"
            // for the label Settings.
            device.Send("item left_drawer " + Regex.Match(screen, @"\[(\d+)\] drawerListItemIcon=\S+ \| " + label).Groups[1].Value);
        }

        /// <summary>Opens the screen and waits until the templates asked for on opening have come.</summary>
        private static void OpenCreateJob(DeviceSession device)
        {
            Drawer(device, "Create job");
            device.WaitForScreen(CreateJob);
            WaitForTemplates(device);
        }

        /// <summary>Waits until the create-job screen has asked for the templates (the sign-in asked once before) and got them.</summary>
        private static void WaitForTemplates(DeviceSession device)
        {
            // Sign-in asked for templates once, so a count of 2 means this screen has asked too.
            device.WaitForServer("asks for templates", 2);
            // Done once the loading text is gone from the screen.
            WaitFor(() => !device.Send("screen").Contains("Getting job templates"), "the templates");
        }

        /// <summary>Whether the app has stored the details of so many addresses (read from its database beside the sdcard).</summary>
        private static bool AddressesStored(DeviceSession device, int count)
        {
            try
            {
                // The app's database lies in the "-data" folder beside the sdcard and is opened
                // read-only; only rows with NewVersion = 0 are counted.
                using (var database = new SQLiteConnection(Path.Combine(device.Sdcard + "-data", "files", "JobDispatchDB.db3"), SQLiteOpenFlags.ReadOnly))
                    return database.ExecuteScalar<int>("select count(*) from Address where NewVersion = 0") == count;
            }
            catch (SQLiteException)
            {
                // The file or table may not exist yet; false lets WaitFor keep polling.
                return false;
            }
        }

        private static void OpenSettings(DeviceSession device)
        {
            Drawer(device, "Settings");
            device.WaitForScreen(Settings);
        }

        private static void Preference(DeviceSession device, string title)
        {
            // Waits until a row with the title shows.
            var screen = device.WaitForScreen("] " + title);
            // A preference with a summary before a category of the same title.
            var row = Regex.Match(screen, @"\[(\d+)\] " + title + @" \|");
            // When the first match succeeded, the Match itself gives the index through Groups[1].
            device.Send("item android:list " + (row.Success ? row : Regex.Match(screen, @"\[(\d+)\] " + title + @"\r?\n")).Groups[1].Value);
        }

        private static void Pick(DeviceSession device, string field, string value)
        {
            device.Send("tap " + field);
            device.Send("dialog " + value);
        }

        private static string WaitForNotification(DeviceSession device, string text)
        {
            // Polls for up to 15 seconds, pausing 200 ms on the device between reads.
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var notifications = device.Send("notifications");
                if (notifications.Contains(text))
                    return notifications;
                if (watch.ElapsedMilliseconds > 15000)
                    throw new TimeoutException("No notification \"" + text + "\":\n" + notifications);
                device.Send("wait 200");
            }
        }

        private static void WaitFor(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            // The condition is checked before any pause, so a condition already true returns at
            // once; otherwise it is retried every 100 ms for 15 seconds.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 15000)
                    throw new TimeoutException("Waited in vain for " + what);
                Thread.Sleep(100);
            }
        }

        private static bool Accepts(int port)
        {
            try
            {
                // A connection that opens means something is listening on the port.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system choose a free port; the listener is stopped so another
            // process can bind it.
            var listener = new TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            var port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Gunzip(byte[] data)
        {
            // The log is read as UTF-8 text after decompression.
            using (var zipped = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var reader = new StreamReader(zipped, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }
}
