/*
 * Drives the app on a simulated device through a DeviceSession by sending text commands and
 * polling the screen dump, the "navi" report and the server output until the expected text
 * appears. Two helpers set up the common path: one installs the navigation package and restarts
 * the app so it binds from the start, and the other opens the job, starts its first stop and
 * accepts navigation. WaitForNavi and WaitFor poll every 200 ms and give up after 15 seconds,
 * putting the last report in the message. The closed-stop test writes its own seed data to a
 * temporary JSON file and deletes it afterwards.
 */
using System;
using System.Diagnostics;
using System.IO;
using JobDispatch.Tests.Harness;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>Navigating to a stop on the Device: through the navigation app and its sidebar when it is installed,
    /// else through the promo screen and the maps app.</summary>
    public class NavigationTests
    {
        [Fact]
        public void StartingAStopAndAcceptingNavigateRoutesTheNavigationAppThereWithTheTaskOnItsSidebar()
        {
            using (var device = new DeviceSession())
            {
                SignInWithTheNavigationApp(device);
                StartLoadPartsAndNavigate(device);

                // The wait ends only once widget 3 shows the blue Completed button, so the
                // assertions below read a report taken after the sidebar was drawn.
                var navi = WaitForNavi(device, "widget 3: buttons 1 \"Completed\" Blue");
                Assert.Contains("navigation app: com.cyradex.truck, bound, running", navi);
                Assert.Contains("route: Industriestrasse 10, Vienna at 1641230, 4818012", navi);
                Assert.Contains("sidebar: connected (Truck), shown", navi);
                Assert.Matches("widget 2: text \".*Load parts.*Industriestrasse 10, Vienna\"", navi);
            }
        }

        [Fact]
        public void DoneOnTheSidebarFinishesTheStopAndShowsTheNextOne()
        {
            using (var device = new DeviceSession())
            {
                SignInWithTheNavigationApp(device);
                StartLoadPartsAndNavigate(device);
                WaitForNavi(device, "widget 3: buttons 1 \"Completed\" Blue");

                // This presses button 1 of widget 3, which is the Completed button waited for
                // above.
                device.Send("navi press 3 1");

                // The same button turning into a green Start, with the next stop's name, shows
                // that the sidebar has moved on.
                var navi = WaitForNavi(device, "widget 3: buttons 1 \"Start\" Green");
                Assert.Contains("Unload at hangar 2", navi);
                // The [^\n]* lets any text on the same server line sit between the task name and
                // its change from started to done.
                device.WaitForServer("status: task 1021 'Load parts': [^\n]* started -> done");
            }
        }

        [Fact]
        public void WithoutTheNavigationAppThePromoScreenOpensOnceThenTheMapsAppShowsTheStop()
        {
            using (var device = new DeviceSession())
            {
                // The navigation package is not installed here, so starting the stop leads to the
                // promo screen instead.
                device.SignIn();
                StartLoadPartsAndNavigate(device);

                device.WaitForScreen("ButtonCancel Button \"Skip\"");
                device.Send("tap ButtonCancel");
                var screen = device.WaitForScreen("app: maps");
                // The maps intent carries the address URL-encoded as its query, with %20 for each
                // space and %2C for the comma.
                Assert.Contains("dat=geo:0,0?q=Industriestrasse%2010%2C%20Vienna", screen);

                // After going back, tapping the address must open maps directly, so the promo
                // screen is not shown a second time.
                device.Send("back");
                device.WaitForScreen("activity: fleetwork.activity.taskdetailactivity");
                device.Send("tap labelTaskAddress");
                screen = device.WaitForScreen("app: maps");
                Assert.Contains("dat=geo:0,0?q=Industriestrasse%2010%2C%20Vienna", screen);
                // No route was ever set on this path.
                Assert.Contains("route: none", device.Send("navi"));
            }
        }

        [Fact]
        public void AStopClosedByTheOperatorShowsClosedOnTheSidebarAndItsButtonLeavesItClosed()
        {
            // A unique name in the temp folder keeps separate runs from sharing or overwriting the
            // seed data.
            var data = Path.Combine(Path.GetTempPath(), "navigationtests-" + Guid.NewGuid().ToString("N") + ".json");
            // The seed data holds one job with one task, which the sidebar is expected to show as
            // Closed.
            File.WriteAllText(data, @"{
  ""Companies"": [ { ""Id"": 1, ""Name"": ""Example Freight"" } ],
  ""Users"": [ { ""Id"": 1, ""CompanyId"": 1, ""Email"": ""driver1@example.com"", ""Password"": ""secret"", ""Name"": ""driver1"", ""Permissions"": [1, 2, 3, 4, 5, 6, 7, 8] } ],
  ""Jobs"": [ { ""Id"": 401, ""UserId"": 1, ""Name"": ""Closed stop job"", ""StatusId"": 4,
    ""Tasks"": [ { ""Id"": 4011, ""SortNumber"": 1, ""Name"": ""Closed stop"", ""DestinationText"": ""Graben 7, Vienna"", ""Latitude"": 48.2087, ""Longitude"": 16.3696, ""StatusId"": 6 } ] } ]
}");
            // The finally block removes the temporary file even when an assertion or the session
            // fails.
            try
            {
                using (var device = new DeviceSession(data))
                {
                    device.Send("install com.cyradex.truck");
                    device.SignIn(1);
                    device.Restart();
                    WaitForNavi(device, "navigation app: com.cyradex.truck, bound, not running");
                    device.OpenJob("Closed stop job");
                    device.Send("item jobDetailList 1");
                    device.WaitForScreen("labelTaskAddressText TextView \"Graben 7, Vienna\"");
                    device.Send("tap labelTaskAddress");

                    WaitForNavi(device, "widget 3: buttons 1 \"Closed\" Grey");
                    device.Send("navi press 3 1");
                    // The app gets two seconds to send any status change before the output is
                    // checked, because a line that never appears cannot be waited for.
                    device.Send("wait 2000");
                    // No status line for the closed stop may reach the server, which shows that
                    // pressing its button left the stop unchanged.
                    Assert.DoesNotContain("'Closed stop': ", device.ServerOutput);
                }
            }
            finally
            {
                File.Delete(data);
            }
        }

        /// <summary>The navigation app is installed and the app started again, so that it binds to it from its start.</summary>
        private static void SignInWithTheNavigationApp(DeviceSession device)
        {
            device.Send("install com.cyradex.truck");
            device.SignIn();
            device.Restart();
            // The wait ends once the report shows the package bound but not yet running.
            WaitForNavi(device, "navigation app: com.cyradex.truck, bound, not running");
        }

        /// <summary>Opens "Airport transfer", its first stop "Load parts", starts it and answers Yes to "Navigate to …?".</summary>
        private static void StartLoadPartsAndNavigate(DeviceSession device)
        {
            var screen = device.WaitForScreen("JobListView ListView 3 rows");
            // Row finds the job's index in the list from its text, so the test does not depend on
            // the row's position.
            device.Send("item JobListView " + Row(screen, "Airport transfer"));
            device.WaitForScreen("Load parts");
            device.Send("item jobDetailList 1");
            device.WaitForScreen("taskLeft Button \"Start\"");
            device.Send("tap taskLeft");
            device.WaitForScreen("message: Navigate to Industriestrasse 10, Vienna?");
            device.Send("dialog Yes");
        }

        /// <summary>
        /// Returns the number between the first '[' and the first ']' on the first line that has a
        /// '[' and contains the text. For example, a line "[2] Airport transfer" gives 2. If no
        /// line matches, it throws with the whole dump in the message.
        /// </summary>
        private static int Row(string screen, string text)
        {
            foreach (var line in screen.Split('\n'))
            {
                var start = line.IndexOf('[');
                if (start >= 0 && line.Contains(text))
                {
                    return int.Parse(line.Substring(start + 1, line.IndexOf(']') - start - 1));
                }
            }
            throw new InvalidOperationException("No row shows \"" + text + "\":\n" + screen);
        }

        private static string WaitForNavi(DeviceSession device, string text)
        {
            string navi = null;
            // The lambda stores every report in navi, so the failure message, built only on
            // timeout, shows the last one seen.
            WaitFor(() => (navi = device.Send("navi")).Contains(text), () => "navi did not show \"" + text + "\":\n" + navi);
            return navi;
        }

        private static void WaitFor(Func<bool> condition, Func<string> failure)
        {
            var watch = Stopwatch.StartNew();
            // The condition is tried before any sleep, so a state that is already reached returns
            // at once. The timeout is checked only after a failed try, so the last try can come up
            // to about 200 ms past 15 seconds.
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > 15000)
                {
                    throw new TimeoutException(failure());
                }
                System.Threading.Thread.Sleep(200);
            }
        }
    }
}
