// Stand-in of the dispatch server: the dispatcher's side, typed one command a line on stdin
// (or passed to Execute by a test). Changes are pushed to the user's connected apps.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Server.Messaging.Messages;
using Server.Messaging.Messages.Base;

namespace DispatchServer
{
    public class DispatcherConsole
    {
        const string Help =
            "commands:\n" +
            "  users                                   users, online or not, their status\n" +
            "  jobs [USER]                             jobs and tasks with their status\n" +
            "  addjob [new] USER NAME [@LAT,LON][; TASK [@LAT,LON]]...   add a job with tasks (new: to accept first), push it\n" +
            "  deletejob ID                            delete a job (or task), push it\n" +
            "  message JOBID TEXT                      send a message on a job\n" +
            "  attach JOBID FILE [TEXT]                send a message with a file\n" +
            "  messages JOBID                          the messages of a job\n" +
            "  status JOBID                            status history, custom fields, barcodes\n" +
            "  positions [USER]                        positions that arrived\n" +
            "  quit";

        readonly SyncServer _server;

        public DispatcherConsole(SyncServer server)
        {
            _server = server;
        }

        ServerData Data
        {
            get { return _server.Data; }
        }

        public void Execute(string line)
        {
            line = (line ?? string.Empty).Trim();
            if (line.Length == 0)
                return;
            var space = line.IndexOf(' ');
            var command = space < 0 ? line : line.Substring(0, space);
            var rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            try
            {
                switch (command)
                {
                    case "help": _server.Print(Help); break;
                    case "users": Users(); break;
                    case "jobs": Jobs(rest); break;
                    case "addjob": AddJob(rest); break;
                    case "deletejob": DeleteJob(rest); break;
                    case "message": SendMessage(rest, null); break;
                    case "attach": Attach(rest); break;
                    case "messages": Messages(rest); break;
                    case "status": Status(rest); break;
                    case "positions": Positions(rest); break;
                    default: _server.Print("unknown command '{0}', type help", command); break;
                }
            }
            catch (Exception e)
            {
                _server.Print("{0}: {1}", command, e.Message);
            }
        }

        static string[] Split(string text, int count)
        {
            return text.Split(new[] { ' ' }, count, StringSplitOptions.RemoveEmptyEntries);
        }

        Job RequireJob(string id)
        {
            lock (_server.Lock)
            {
                long jobId;
                var job = long.TryParse(id, out jobId) ? Data.FindJob(jobId) : null;
                if (job == null)
                    throw new ArgumentException(string.Format("no job '{0}'", id));
                return job;
            }
        }

        User RequireUser(string emailOrId)
        {
            lock (_server.Lock)
            {
                var user = Data.FindUser(emailOrId);
                if (user == null)
                    throw new ArgumentException(string.Format("no user '{0}'", emailOrId));
                return user;
            }
        }

        void Users()
        {
            lock (_server.Lock)
            {
                foreach (var user in Data.Users)
                {
                    _server.Print("user {0} {1} ({2}): {3}, status {4}, {5} positions", user.Id, user.Email, user.Name,
                        _server.SessionsOf(user.Id).Count > 0 ? "online" : "offline", SyncSession.UserStatusName(user.UserStatus),
                        Data.Positions.Count(p => p.UserId == user.Id));
                }
            }
        }

        void Jobs(string userText)
        {
            lock (_server.Lock)
            {
                var user = userText.Length > 0 ? RequireUser(userText) : null;
                foreach (var job in Data.Jobs.Where(j => j.ParentId == null && (user == null || j.UserId == user.Id)))
                {
                    _server.Print("job {0} '{1}' of {2}: {3}{4}", job.Id, job.Name, Data.Users.Where(u => u.Id == job.UserId).Select(u => u.Email).FirstOrDefault(),
                        SyncSession.StatusName(job.StatusId), job.Deleted ? ", deleted" : string.Empty);
                    foreach (var task in Data.TasksOf(job.Id))
                        _server.Print("  task {0} '{1}': {2}{3}", task.Id, task.Name, SyncSession.StatusName(task.StatusId), task.Deleted ? ", deleted" : string.Empty);
                }
            }
        }

        /// <summary>"NAME @LAT,LON" → the name and the coordinates.</summary>
        static Job ParseStop(string text, int statusId)
        {
            var job = new Job { Name = text.Trim(), StatusId = statusId, LastUpdateDate = DateTime.UtcNow };
            var at = job.Name.LastIndexOf('@');
            if (at >= 0)
            {
                var coordinates = job.Name.Substring(at + 1).Split(',');
                double latitude, longitude;
                if (coordinates.Length == 2
                    && double.TryParse(coordinates[0], NumberStyles.Float, CultureInfo.InvariantCulture, out latitude)
                    && double.TryParse(coordinates[1], NumberStyles.Float, CultureInfo.InvariantCulture, out longitude))
                {
                    job.Latitude = latitude;
                    job.Longitude = longitude;
                    job.Name = job.Name.Substring(0, at).Trim();
                }
            }
            if (job.Name.Length == 0)
                throw new ArgumentException("a job and each task need a name");
            return job;
        }

        void AddJob(string text)
        {
            // A new job waits for the driver to accept it (status new), else it is assigned.
            var statusId = text.StartsWith("new ") ? 2 : 3;
            var parts = Split(statusId == 2 ? text.Substring(4) : text, 2);
            if (parts.Length < 2)
                throw new ArgumentException("usage: addjob [new] USER NAME [@LAT,LON][; TASK [@LAT,LON]]...");
            var user = RequireUser(parts[0]);
            var stops = parts[1].Split(';');
            var added = new List<Job>();
            lock (_server.Lock)
            {
                var job = ParseStop(stops[0], statusId);
                job.Id = Data.NextJobId();
                job.UserId = user.Id;
                Data.Jobs.Add(job);
                added.Add(job);
                for (var i = 1; i < stops.Length; i++)
                {
                    var task = ParseStop(stops[i], statusId);
                    task.Id = Data.NextJobId();
                    task.UserId = user.Id;
                    task.ParentId = job.Id;
                    task.SortNumber = i;
                    task.DestinationText = task.Name;
                    Data.Jobs.Add(task);
                    added.Add(task);
                }
            }
            _server.Print("job {0} '{1}' added for {2} with {3} tasks ({4})", added[0].Id, added[0].Name, user.Email, added.Count - 1,
                string.Join(", ", added.Skip(1).Select(t => t.Id)));
            Push(user.Id, session =>
            {
                List<MessageBase> messages;
                lock (_server.Lock)
                    messages = session.JobMessages(added);
                session.Send(messages);
            });
        }

        void DeleteJob(string id)
        {
            var job = RequireJob(id);
            lock (_server.Lock)
            {
                foreach (var deleted in new[] { job }.Concat(Data.TasksOf(job.Id)))
                {
                    deleted.Deleted = true;
                    deleted.LastUpdateDate = DateTime.UtcNow;
                }
            }
            _server.Print("{0} {1} '{2}' deleted", job.ParentId.HasValue ? "task" : "job", job.Id, job.Name);
            Push(job.UserId, session => session.Send(new List<MessageBase> { new MessageDeletedJobs(new[] { job.Id }) }));
        }

        void SendMessage(string text, string file)
        {
            var parts = Split(text, 2);
            if (parts.Length < 1 || (file == null && parts.Length < 2))
                throw new ArgumentException("usage: message JOBID TEXT");
            var job = RequireJob(parts[0]);
            var message = new JobMessage
            {
                Id = Guid.NewGuid().ToString(),
                JobId = job.Id,
                From = JobMessage.Dispatcher,
                Text = parts.Length > 1 ? parts[1] : string.Empty,
                Created = DateTime.UtcNow,
                AttachmentType = 1
            };
            if (file != null)
            {
                message.AttachmentFileName = Path.GetFileName(file);
                message.AttachmentType = AttachmentType(file);
                message.AttachmentPath = Path.Combine(_server.FilesFolder, message.Id + "_" + message.AttachmentFileName);
                File.Copy(file, message.AttachmentPath);
            }
            lock (_server.Lock)
                Data.Messages.Add(message);
            var online = Push(job.UserId, session => session.SendMessages(new List<JobMessage> { message }));
            _server.Print("message {0} on job {1} {2}", message.Id, job.Id, online ? "sent" : "stored, the user is offline: sent at the next sign-in");
        }

        void Attach(string text)
        {
            var parts = Split(text, 3);
            if (parts.Length < 2)
                throw new ArgumentException("usage: attach JOBID FILE [TEXT]");
            if (!File.Exists(parts[1]))
                throw new ArgumentException(string.Format("no file '{0}'", parts[1]));
            SendMessage(parts[0] + (parts.Length > 2 ? " " + parts[2] : string.Empty), parts[1]);
        }

        /// <summary>The values of AttachmentTypeEnum by file extension (1 is a plain message).</summary>
        static int AttachmentType(string file)
        {
            switch (Path.GetExtension(file).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg": return 2;
                case ".png": return 3;
                case ".gif": return 4;
                case ".tif":
                case ".tiff": return 5;
                case ".pdf": return 6;
                case ".docx": return 7;
                case ".xls": return 8;
                case ".xlsx": return 9;
                default: return -1;
            }
        }

        void Messages(string id)
        {
            var job = RequireJob(id);
            lock (_server.Lock)
            {
                foreach (var message in Data.Messages.Where(m => m.JobId == job.Id).OrderBy(m => m.Created))
                {
                    _server.Print("{0:u} {1}: \"{2}\"{3}", message.Created, message.From, message.Text,
                        string.IsNullOrEmpty(message.AttachmentFileName) ? string.Empty
                            : string.Format(" [{0}{1}]", message.AttachmentFileName,
                                message.AttachmentPath != null && File.Exists(message.AttachmentPath) ? " at " + message.AttachmentPath : ", not received yet"));
                }
            }
        }

        void Status(string id)
        {
            var job = RequireJob(id);
            lock (_server.Lock)
            {
                foreach (var item in new[] { job }.Concat(Data.TasksOf(job.Id)))
                {
                    _server.Print("{0} {1} '{2}': {3}{4}", item.ParentId.HasValue ? "task" : "job", item.Id, item.Name,
                        SyncSession.StatusName(item.StatusId), item.Deleted ? ", deleted" : string.Empty);
                    foreach (var change in item.StatusHistory)
                        _server.Print("  status {0}", change);
                    foreach (var field in Data.CustomFields.Where(f => f.JobId == item.Id).OrderBy(f => f.Order))
                        _server.Print("  field '{0}' = \"{1}\"", field.Name, field.Value);
                    foreach (var barcode in Data.Barcodes.Where(b => b.JobId == item.Id))
                        _server.Print("  barcode {0}: {1}", barcode.Value, barcode.Scanned.HasValue ? "scanned " + barcode.Scanned.Value.ToString("u") : "not scanned");
                }
            }
        }

        void Positions(string userText)
        {
            lock (_server.Lock)
            {
                var user = userText.Length > 0 ? RequireUser(userText) : null;
                foreach (var position in Data.Positions.Where(p => user == null || p.UserId == user.Id))
                {
                    _server.Print("{0:u} user {1}: {2:0.#####},{3:0.#####} accuracy {4} speed {5} jobs [{6}]", position.Timestamp, position.UserId,
                        position.Latitude, position.Longitude, position.Accuracy, position.Speed, string.Join(",", position.JobIds ?? new long[0]));
                }
            }
        }

        /// <summary>Runs the push on each connected app of the user; false when none is connected.</summary>
        bool Push(long userId, Action<SyncSession> push)
        {
            var sessions = _server.SessionsOf(userId);
            foreach (var session in sessions)
                push(session);
            return sessions.Count > 0;
        }
    }
}
