using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using DispatchServer;

namespace JobDispatch.Tests.Harness
{
    /// <summary>
    /// The app as a user meets it: the dispatch server stand-in in this process on a free loopback port, and the
    /// app booted in the Device stand-in (a child process) with a temporary sdcard whose settings.json points at
    /// that server. Send types one Device command and returns what the Device printed for it.
    /// </summary>
    public sealed class DeviceSession : IDisposable
    {
        /// <summary>The line the Device prints after each command's answer.</summary>
        private const string EndMarker = ">";

        private static readonly TimeSpan AnswerTimeout = TimeSpan.FromSeconds(60);

        private readonly string _folder;
        private readonly StringWriter _serverOutput = new StringWriter();
        private readonly TextWriter _serverWriter;
        private readonly StringBuilder _deviceErrors = new StringBuilder();
        private BlockingCollection<string> _lines;
        private Process _device;

        public DeviceSession(string dataFile = null)
        {
            _folder = Path.Combine(Path.GetTempPath(), "jobdispatch-test-" + Guid.NewGuid().ToString("N"));
            Sdcard = Path.Combine(_folder, "sdcard");
            Port = FreePort();
            _serverWriter = TextWriter.Synchronized(_serverOutput);
            Server = new SyncServer(Port, dataFile ?? Path.Combine(AppContext.BaseDirectory, "ServerData", "sample-data.json"),
                _serverWriter, Path.Combine(_folder, "server-files"));
            Server.Start();

            Directory.CreateDirectory(Path.Combine(Sdcard, "FleetWork"));
            File.WriteAllText(Path.Combine(Sdcard, "FleetWork", "settings.json"),
                "{ \"RmsUri\": \"http://127.0.0.1:" + Port + "/\", \"CommunicationServerUriTemplate\": \"ws://127.0.0.1:{0}/sync\", "
                + "\"CommunicationServerPorts\": \"" + Port + "\", \"UseSsl\": false }");
            StartDevice();
        }

        public SyncServer Server { get; }

        public int Port { get; }

        /// <summary>The phone's external storage; the app's data folder lies beside it.</summary>
        public string Sdcard { get; }

        /// <summary>What the server stand-in printed so far.</summary>
        public string ServerOutput
        {
            get { lock (_serverWriter) return _serverOutput.ToString(); }
        }

        /// <summary>A phone on its first start with the sample driver signed in: the job list shows its rows.</summary>
        public static DeviceSession SignedIn(string dataFile = null, int jobs = 3)
        {
            var device = new DeviceSession(dataFile);
            try
            {
                device.SignIn(jobs);
                return device;
            }
            catch
            {
                device.Dispose();
                throw;
            }
        }

        /// <summary>Closes the first start's tutorial and signs the sample driver in, until the job list shows its rows.</summary>
        public void SignIn(int jobs = 3)
        {
            WaitForScreen("activity: drametec.activity.welcomeactivity");
            Send("menu WelcomeActioBarMenu_Close");
            WaitForScreen("LoginButton Button");
            Send("type EmailEditText driver1@example.com");
            Send("type PwdEditText secret");
            Send("tap LoginButton");
            WaitForScreen("JobListView ListView " + jobs + " rows");
        }

        /// <summary>Opens the job of that name from the job list (going back to the list first if needed); the job detail seen.</summary>
        public string OpenJob(string name)
        {
            if (!Send("screen").Contains("activity: fleetwork.activity.joblistactivity"))
            {
                Send("back");
            }
            var row = Regex.Match(WaitForScreen("] " + name + " "), @"\[(\d+)\] " + name + " ").Groups[1].Value;
            Send("item JobListView " + row);
            return WaitForScreen("title: " + name);
        }

        /// <summary>Types one command on the Device; its answer (without the end marker). An app crash fails the test.</summary>
        public string Send(string command)
        {
            try
            {
                _device.StandardInput.WriteLine(command);
                _device.StandardInput.Flush();
            }
            catch (IOException)
            {
                throw Failure(command, "the Device ended", new StringBuilder());
            }
            return ReadAnswer(command);
        }

        /// <summary>Looks at the screen until it shows the text (the screen last seen), or fails after the timeout.</summary>
        public string WaitForScreen(string text, int timeoutMillis = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var screen = Send("screen");
                if (screen.Contains(text))
                {
                    return screen;
                }
                if (watch.ElapsedMilliseconds > timeoutMillis)
                {
                    throw new TimeoutException("The screen did not show \"" + text + "\":\n" + screen);
                }
                Send("wait 200");
            }
        }

        /// <summary>Waits until the server stand-in has printed lines matching the pattern (a regular expression) so many
        /// times; what it printed by then. Fails with what it printed after the timeout.</summary>
        public string WaitForServer(string pattern, int times = 1, int timeoutMillis = 15000)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var output = ServerOutput;
                if (Regex.Matches(output, pattern).Count >= times)
                {
                    return output;
                }
                if (watch.ElapsedMilliseconds > timeoutMillis)
                {
                    throw new TimeoutException(string.Format("The server did not print \"{0}\" {1} time(s):\n{2}", pattern, times, output));
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>The user leaves the app and the phone starts it again: a new Device on the same sdcard and data.</summary>
        public void Restart()
        {
            StopDevice();
            StartDevice();
        }

        private void StartDevice()
        {
            var host = Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet";
            var start = new ProcessStartInfo(host)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
                WorkingDirectory = _folder,
            };
            start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Device.dll"));
            start.ArgumentList.Add("--sdcard");
            start.ArgumentList.Add(Sdcard);
            var lines = new BlockingCollection<string>();
            _lines = lines;
            _device = new Process { StartInfo = start };
            _device.OutputDataReceived += (sender, e) =>
            {
                if (e.Data == null)
                {
                    lines.CompleteAdding();
                }
                else
                {
                    lines.Add(e.Data);
                }
            };
            _device.ErrorDataReceived += (sender, e) =>
            {
                lock (_deviceErrors) _deviceErrors.AppendLine(e.Data);
            };
            _device.Start();
            _device.BeginOutputReadLine();
            _device.BeginErrorReadLine();
            ReadAnswer("(boot)");
        }

        private string ReadAnswer(string command)
        {
            var answer = new StringBuilder();
            var deadline = DateTime.UtcNow + AnswerTimeout;
            while (true)
            {
                var left = deadline - DateTime.UtcNow;
                if (!_lines.TryTake(out var line, left > TimeSpan.Zero ? left : TimeSpan.Zero))
                {
                    throw Failure(command, _lines.IsAddingCompleted ? "the Device ended" : "no answer in time", answer);
                }
                if (line == EndMarker)
                {
                    break;
                }
                answer.AppendLine(line);
            }
            if (answer.ToString().Contains("crash: "))
            {
                throw Failure(command, "the app crashed", answer);
            }
            return answer.ToString();
        }

        private Exception Failure(string command, string what, StringBuilder answer)
        {
            string errors;
            lock (_deviceErrors) errors = _deviceErrors.ToString();
            return new InvalidOperationException(string.Format("{0} after \"{1}\":\n{2}\nDevice stderr:\n{3}", what, command, answer, errors));
        }

        private void StopDevice()
        {
            if (_device == null)
            {
                return;
            }
            try
            {
                if (!_device.HasExited)
                {
                    _device.StandardInput.WriteLine("quit");
                    _device.StandardInput.Flush();
                    if (!_device.WaitForExit(10000))
                    {
                        _device.Kill(true);
                    }
                }
            }
            catch (IOException)
            {
            }
            _device.Dispose();
            _device = null;
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            StopDevice();
            Server.Dispose();
            try
            {
                Directory.Delete(_folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
