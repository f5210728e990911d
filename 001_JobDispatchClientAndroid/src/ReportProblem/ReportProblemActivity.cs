/*
 * Lets the user describe a problem and sends the app's log by email. OnCreate builds a version
 * string from the version.txt asset and resolves the settings and _flurryService from
 * App.Container. OnReportProblem records an event, starts SendLog on a thread-pool task and closes
 * the screen without waiting. SendLog gzips the log with the version string appended, builds a
 * mail message from the app settings and the description field, sends it over SMTP, and waits up
 * to 30 seconds for the send to complete.
 */
namespace JobDispatch.Client.Android.ReportProblem
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net;
    using System.Net.Mail;
    using System.Reflection;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using global::Android.App;
    using global::Android.OS;
    using global::Android.Views;
    using global::Android.Widget;
    using Java.Interop;
    using JobDispatch.Client.Core;
    using JobDispatch.Client.Core.Services;
    using JobDispatch.Client.Core.Settings;
    using JobDispatch.Client.Core.Utils;
    using Microsoft.Practices.Unity;
    using Xamarin.ActionbarSherlockBinding.App;

    [Activity(Name="drametec.activity.reportproblemactivity")]
    public class ReportProblemActivity : SherlockActivity
    {
        /// <summary>
        /// Logger created for the declaring type, ReportProblemActivity.
        /// </summary>
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Built once in OnCreate and appended to the compressed log; it starts and ends with a
        /// newline, for example "\nVersion: A B\n" when version.txt holds the lines A and B.
        /// </summary>
        private string _version;
        private IFlurryService _flurryService;
        private IAppSettings _appSettings;

        protected override void OnCreate(Bundle bundle)
        {
            Title = Resources.GetString(Resource.String.ReportProblemActivityTitle);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ReportProblemActivityLayout);

            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Resolved here on the UI thread but read later by SendLog on a background thread.
            _appSettings = App.Container.Resolve<IAppSettings>();
            _flurryService = App.Container.Resolve<IFlurryService>();

            using (var stream =Assets.Open("version.txt"))
            using (var reader = new StreamReader(stream))
            {
                // Only the first two lines of version.txt are used; a missing line reads as null
                // and is skipped, so a one-line file yields "\nVersion: A\n".
                var buildTime = reader.ReadLine();
                var buildRevision = reader.ReadLine();
                var versionBuilder = new StringBuilder();
                versionBuilder.Append("\nVersion:");

                if (!string.IsNullOrEmpty(buildTime))
                {
                    versionBuilder.Append(" " + buildTime);
                }

                if (!string.IsNullOrEmpty(buildRevision))
                {
                    versionBuilder.Append(" " + buildRevision);
                }

                versionBuilder.Append("\n");

                _version = versionBuilder.ToString();
            }
        }

        /// <summary>
        /// Export exposes the method to Java by name so the layout can bind the button to it.
        /// </summary>
        [Export]
        public void OnReportProblem(View button)
        {
            _flurryService.LogEvent("ReportProblemActivity.Button.OnReportProblem");
            // The send runs off the UI thread, and Finish is called at once instead of waiting for
            // it.
            Task.Run(() => SendLog());

            Finish();
        }

        private void SendLog()
        {
            try
            {
                // Not in a using block, because the attachment must stay readable until the send
                // finishes; the SendCompleted handler disposes it.
                var attachmentStream = new MemoryStream();
                using (var stream = new MemoryStream())
                {
                    Logger.Read(stream);
                    // Rewind after Logger.Read has written, so CopyTo starts from the beginning of
                    // the log.
                    stream.Position = 0;
                    // leaveOpen is true so that disposing the GZipStream writes the gzip trailer
                    // without closing attachmentStream.
                    using (var zipper = new GZipStream(attachmentStream, CompressionMode.Compress, true))
                    {
                        stream.CopyTo(zipper);

                        if (!string.IsNullOrEmpty(_version))
                        {
                            zipper.Write(Encoding.ASCII.GetBytes(_version), 0, _version.Length);
                        }
                    }
                }

                // Rewind so the attachment is read from the start of the compressed data.
                attachmentStream.Position = 0;

                var descriptionEditText = FindViewById<EditText>(Resource.Id.descriptionEditText);
                var message = new MailMessage
                {
                    From = new MailAddress(_appSettings.SmtpFromAddress, _appSettings.SmtpFromDisplayName),
                    Subject = _appSettings.LogEmailSubject + " - " + Configuration.Instance.LastLoginName, 
                    Body = _appSettings.LogEmailBody + "\n\nDescription:\n==================\n\n" + descriptionEditText.Text 
                };
                message.To.Add(new MailAddress(_appSettings.SmtpToAddress, _appSettings.SmtpToDisplayName));
                // The file name turns the login name's '@' into "_at_" and its dots into
                // underscores, then adds a UTC timestamp in yyyyMMddHHmmss form and a .gz
                // extension.
                message.Attachments.Add(
                    new Attachment(
                        attachmentStream,
                        "DrameTec_" + 
                        Configuration.Instance.LastLoginName.Replace("@", "_at_").Replace(".", "_") + "_" + 
                        DateTime.UtcNow.ToString("yyyyMMddHHmmss") + ".gz"));

                // Port and SSL settings are nullable; if either is unset, .Value throws and the
                // catch below reports the failure.
                var client = new SmtpClient
                {
                    Host = _appSettings.SmtpHost,
                    Port = _appSettings.SmtpPort.Value,
                    EnableSsl = _appSettings.SmtpEnableSsl.Value,
                    Credentials = new NetworkCredential(_appSettings.SmtpUsername, _appSettings.SmtpPassword)
                };
                
                // Lets this background thread block until the asynchronous send reports
                // completion.
                var completedEvent = new AutoResetEvent(false);
                // Runs when SendAsync finishes, whether it succeeded or failed. It releases the
                // client, message and attachment stream, then signals the waiting thread.
                client.SendCompleted += (sender, e) =>
                {
                    if (e.Error == null)
                    {
                        // Toasts must be shown on the UI thread, and this handler may run on
                        // another thread.
                        RunOnUiThread(() => Toast.MakeText(this, "Log sent.", ToastLength.Short).Show());
                        Log.Debug("Log sent.");
                    }
                    else
                    {
                        RunOnUiThread(() => Toast.MakeText(this, "Unable to send log!", ToastLength.Short).Show());
                        Log.Error("Unable to send log!", e.Error);
                    }

                    client.Dispose();
                    message.Dispose();
                    attachmentStream.Dispose();

                    if (completedEvent != null)
                    {
                        completedEvent.Set();
                    }
                };

                client.SendAsync(message, null);
                // Waits at most 30,000 ms. The event is disposed only when it was signalled, so a
                // late handler can still call Set on it.
                if (completedEvent.WaitOne(30*1000))
                {
                    completedEvent.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Any exception while compressing, building or starting the send leads to the same
                // failure toast and error log as a failed send.
                RunOnUiThread(() => Toast.MakeText(this, "Unable to send log!", ToastLength.Short).Show());
                Log.Error("Unable to send log!", ex);
            }
        }
    }
}
