/*
 * Runs the app through a DeviceSession by sending text commands, waiting for screen dumps that
 * contain a given substring, and asserting on the returned screen text, on command replies and on
 * the server's output. Each test opens its own session in a using block, so the session is
 * disposed even when an assertion fails. Most tests reach the sign-in activity through OpenSignIn,
 * which closes the tutorial, and then type into named fields and tap buttons with SignIn or
 * FillNewAccount. All screen checks are substring matches, so they depend on the exact wording of
 * each line in the dump.
 */
using System.IO;
using System.Text.RegularExpressions;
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
                // WaitForScreen returns the dump in which its substring was found, and the asserts
                // below inspect that same dump. Matching "page 1/" without a total keeps this
                // check independent of how many tutorial pages there are.
                var screen = device.WaitForScreen("activity: drametec.activity.welcomeactivity");
                Assert.Contains("viewpager ViewPager page 1/", screen);

                device.Send("menu WelcomeActioBarMenu_Close");
                // With both fields empty the button starts disabled, and the test waits for that
                // state before typing.
                device.WaitForScreen("LoginButton Button \"Sign in\" disabled");
                device.Send("type EmailEditText driver1@example.com");
                device.Send("type PwdEditText secret");
                device.Send("tap LoginButton");

                // The sample user must get exactly three rows, so the three titles are checked as
                // present and a fourth title is checked as absent.
                screen = device.WaitForScreen("JobListView ListView 3 rows");
                Assert.Contains("Morning deliveries", screen);
                Assert.Contains("Airport transfer", screen);
                Assert.Contains("Return empties", screen);
                Assert.DoesNotContain("Hospital supplies", screen);
                Assert.Contains("connected", device.Send("notifications"));
            }
        }

        [Fact]
        public void TutorialSeenToItsLastPageIsNotShownOnTheNextStart()
        {
            using (var device = new DeviceSession())
            {
                device.WaitForScreen("viewpager ViewPager page 1/5");
                // The loop runs for pages 2 to 5, which is four swipes, one for each page after
                // the first.
                for (var page = 2; page <= 5; page++)
                {
                    device.Send("swipe viewpager");
                }
                device.WaitForScreen("viewpager ViewPager page 5/5");
                // Leaving after the last page, then launching again, must open sign-in rather than
                // the tutorial.
                device.Send("back");

                device.Send("launch");
                device.WaitForScreen("activity: drametec.activity.loginuseractivity");

                // A start without settings writes the defaults, named after the app.
                var settings = Path.Combine(device.Sdcard, "FleetWork", "settings.json");
                // Deleting the settings file before the restart makes the app write its defaults.
                // The file is read only after sign-in is on screen again.
                File.Delete(settings);
                device.Restart();
                device.WaitForScreen("activity: drametec.activity.loginuseractivity");
                Assert.Contains("\"SmtpFromDisplayName\":\"Cyradex FleetWork App\"", File.ReadAllText(settings));
            }
        }

        [Fact]
        public void SignInNeedsAPasswordAndAnEmailAddressWithAtAndDot()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                // A password alone must leave the button disabled.
                device.Send("type PwdEditText secret");
                Assert.Contains("LoginButton Button \"Sign in\" disabled", device.Send("screen"));
                // This address has a dot but no '@', so the button must stay disabled.
                device.Send("type EmailEditText driver1.example.com");
                Assert.Contains("LoginButton Button \"Sign in\" disabled", device.Send("screen"));
                // With a valid address and a password the button is enabled.
                device.Send("type EmailEditText driver1@example.com");
                Assert.DoesNotContain("\"Sign in\" disabled", device.Send("screen"));
                // Nothing follows the field name, so the password is cleared and the button must
                // be disabled again.
                device.Send("type PwdEditText ");
                Assert.Contains("LoginButton Button \"Sign in\" disabled", device.Send("screen"));
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedByTheServer()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                SignIn(device, "driver1@example.com", "wrong");

                // A refused sign-in keeps the user on the sign-in activity with the button still
                // enabled. The server output must record the refusal.
                var screen = device.WaitForScreen("message: Wrong e-mail or password.");
                Assert.Contains("activity: drametec.activity.loginuseractivity", screen);
                Assert.DoesNotContain("\"Sign in\" disabled", screen);
                Assert.Contains("login: driver1@example.com refused", device.ServerOutput);
            }
        }

        [Fact]
        public void OfflineSignInChecksTheStoredUser()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                SignIn(device, "driver1@example.com", "secret");
                var screen = device.WaitForScreen("JobListView ListView 3 rows");
                // Opens the drawer and waits until its Exit entry is listed.
                device.Send("menu home");
                screen = device.WaitForScreen("| Exit");
                // The pattern captures the bracketed number on the same line as "| Exit", and
                // [^\n]* stops it from crossing lines. For example, a line "[4] ... | Exit" yields
                // 4, and the command sent is "item left_drawer 4".
                device.Send("item left_drawer " + Regex.Match(screen, @"\[(\d+)\][^\n]*\| Exit").Groups[1].Value);
                // Exiting, switching the network off and launching again starts without a server
                // connection. The remembered address must still be filled in.
                device.Send("network off");
                device.Send("launch");

                device.WaitForScreen("EmailEditText AutoCompleteTextView \"driver1@example.com\"");
                device.Send("type PwdEditText wrong");
                device.Send("tap LoginButton");
                // Offline, a wrong password is refused with a message that must be dismissed
                // before the next try.
                device.WaitForScreen("message: Wrong password. Connect to the internet to sign in.");
                device.Send("dialog OK");
                device.Send("type PwdEditText secret");
                device.Send("tap LoginButton");

                // The correct password signs in offline, and the job list shows the offline
                // marker.
                screen = device.WaitForScreen("JobListView ListView 3 rows");
                Assert.Contains("ActivityFrame_OfflineTextView TextView \"Offline\"", screen);
                Assert.Contains("not connected", device.Send("notifications"));
                // The server must have seen exactly one sign-in, the earlier online one. The
                // offline sign-in adds none.
                Assert.Single(Regex.Matches(device.ServerOutput, "login: driver1@example.com signed in"));
            }
        }

        [Fact]
        public void NewAccountIsRegisteredOnTheServer()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                FillNewAccount(device, "jane@acme.example");

                device.WaitForScreen("message: Your account has been created. You can sign in now.");
                // The server output must show the company and user that were sent. After OK, the
                // new address must be filled in on sign-in.
                Assert.Contains("registration: company 'Acme Haulage', user jane@acme.example: OK", device.ServerOutput);
                device.Send("dialog OK");
                device.WaitForScreen("EmailEditText AutoCompleteTextView \"jane@acme.example\"");
            }
        }

        [Fact]
        public void NewAccountForARegisteredAddressShowsTheServersAnswer()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                FillNewAccount(device, "driver1@example.com");

                // For an address that already exists, the server's answer appears in the form's
                // error text.
                device.WaitForScreen("CreateCompanyLayout_ErrorText TextView \"This e-mail address is already registered.\"");
            }
        }

        [Fact]
        public void PasswordResetIsSentByTheServer()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                device.Send("type EmailEditText driver1@example.com");
                // The address typed on sign-in must be carried into the reset form.
                device.Send("tap ResetPwdLink");
                device.WaitForScreen("ResetPasswordLayout_EmailEditText EditText \"driver1@example.com\"");
                device.Send("tap ResetPasswordLayout_ResetPasswordButton");

                device.WaitForScreen("message: An e-mail to reset your password has been sent.");
                Assert.Contains("forgot password: mail to driver1@example.com", device.ServerOutput);
                device.Send("dialog OK");
                // After the confirmation, OK returns to sign-in.
                device.WaitForScreen("activity: drametec.activity.loginuseractivity");
            }
        }

        [Fact]
        public void PasswordResetOfAnUnknownAddressShowsTheError()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                device.Send("tap ResetPwdLink");
                device.Send("type ResetPasswordLayout_EmailEditText nobody@example.com");
                device.Send("tap ResetPasswordLayout_ResetPasswordButton");

                // For an unknown address the screen must show the HTTP status text. The server
                // output must name that address.
                device.WaitForScreen("(404) Not Found");
                Assert.Contains("forgot password: no user 'nobody@example.com'", device.ServerOutput);
            }
        }

        [Fact]
        public void SecondStartWhileSignedInGoesStraightToTheJobList()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                SignIn(device, "driver1@example.com", "secret");
                device.WaitForScreen("JobListView ListView 3 rows");

                // Back and launch within the same process go straight to the job list.
                device.Send("back");
                device.Send("launch");
                device.WaitForScreen("JobListView ListView 3 rows");

                // A new process: the sticky service comes back, signs in again and syncs.
                device.Restart();
                device.WaitForScreen("JobListView ListView 3 rows");
                var output = device.WaitForServer("login: driver1@example.com signed in", 2);
                // Exactly two sign-ins must be logged, the first one and the one after the
                // restart.
                Assert.Equal(2, Regex.Matches(output, "login: driver1@example.com signed in").Count);
            }
        }

        [Fact]
        public void AboutShowsTheAppNameVersionAndDeviceId()
        {
            using (var device = new DeviceSession())
            {
                OpenSignIn(device);
                device.Send("tap AboutLink");

                var screen = device.WaitForScreen("activity: fleetwork.activity.aboutactivity");
                Assert.Contains("AppName TextView \"Cyradex FleetWork\"", screen);
                Assert.Contains("AppVersion TextView \"1.0.0\"", screen);
                // The device id must be exactly fifteen digits, since the closing quote follows
                // the digits.
                Assert.Matches("IdValue TextView \"\\d{15}\"", screen);
            }
        }

        /// <summary>
        /// Waits for the tutorial, closes it from its action bar menu, and returns once sign-in is
        /// on screen.
        /// </summary>
        private static void OpenSignIn(DeviceSession device)
        {
            device.WaitForScreen("activity: drametec.activity.welcomeactivity");
            device.Send("menu WelcomeActioBarMenu_Close");
            device.WaitForScreen("activity: drametec.activity.loginuseractivity");
        }

        /// <summary>
        /// Only fills both fields and taps the button. Callers wait for the outcome themselves.
        /// </summary>
        private static void SignIn(DeviceSession device, string email, string password)
        {
            device.Send("type EmailEditText " + email);
            device.Send("type PwdEditText " + password);
            device.Send("tap LoginButton");
        }

        /// <summary>
        /// Fills the account form with fixed values except the address, which decides whether the
        /// server accepts or rejects the registration. The caller waits for the result.
        /// </summary>
        private static void FillNewAccount(DeviceSession device, string email)
        {
            device.Send("tap NewAccountLink");
            device.WaitForScreen("activity: drametec.activity.createcompanyactivity");
            device.Send("type CreateCompanyLayout_CompanyNameEditText Acme Haulage");
            device.Send("type CreateCompanyLayout_NameEditText Jane Doe");
            device.Send("type CreateCompanyLayout_EmailEditText " + email);
            device.Send("type CreateCompanyLayout_PasswordEditText pass1");
            device.Send("type CreateCompanyLayout_PhoneNumberEditText +420123456789");
            device.Send("tap CreateCompanyLayout_StartFreeButton");
        }
    }
}
