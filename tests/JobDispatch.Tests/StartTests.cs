using JobDispatch.Tests.Harness;
using Xunit;

namespace JobDispatch.Tests
{
    /// <summary>The app's start on the Device, against the server stand-in with its sample data.</summary>
    public class StartTests
    {
        [Fact]
        public void FirstStartShowsTheTutorialAndSignInReachesTheJobList()
        {
            using (var device = new DeviceSession())
            {
                var screen = device.WaitForScreen("activity: drametec.activity.welcomeactivity");
                Assert.Contains("viewpager ViewPager page 1/", screen);

                device.Send("menu WelcomeActioBarMenu_Close");
                device.WaitForScreen("LoginButton Button \"Sign in\" disabled");
                device.Send("type EmailEditText driver1@example.com");
                device.Send("type PwdEditText secret");
                device.Send("tap LoginButton");

                screen = device.WaitForScreen("JobListView ListView 3 rows");
                Assert.Contains("Morning deliveries", screen);
                Assert.Contains("Airport transfer", screen);
                Assert.Contains("Return empties", screen);
                Assert.DoesNotContain("Hospital supplies", screen);
                Assert.Contains("connected", device.Send("notifications"));
            }
        }
    }
}
