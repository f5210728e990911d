// Stand-in of the dispatch server: the records it keeps in memory, loaded from the data file
// (see sample-data.json beside it). Coordinates are WGS84 degrees in the file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace DispatchServer
{
    public class Company
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string PhoneNumber { get; set; }
        public string TimeZone { get; set; }
    }

    public class User
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Note { get; set; }
        public DateTime CreateDate { get; set; }
        public bool Enabled { get; set; } = true;
        public bool ForceGpsTracking { get; set; }
        public int[] Permissions { get; set; } = new int[0];
        public int UserStatus { get; set; }
        public string DeviceId { get; set; }
    }

    /// <summary>A job, a task (ParentId set) or, in Templates, a job template.</summary>
    public class Job
    {
        public long Id { get; set; }
        public long UserId { get; set; }
        /// <summary>Set on templates: the company whose users get it.</summary>
        public long CompanyId { get; set; }
        public long? ParentId { get; set; }
        public int SortNumber { get; set; }
        public string Name { get; set; }
        public string Details { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string DestinationText { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public int StatusId { get; set; }
        public int TypeId { get; set; }
        public DateTime? ArrivalDate { get; set; }
        public DateTime? DepartureDate { get; set; }
        public DateTime LastUpdateDate { get; set; } = DateTime.UtcNow;
        public bool CollectBarCodes { get; set; }
        public bool TaskOrderValidation { get; set; }
        public bool StartTimeValidation { get; set; }
        public bool CompleteJobInRadiusValidation { get; set; }
        public long TemplateId { get; set; } = -1;
        public long RouteId { get; set; } = -1;
        /// <summary>A job the app created: its offline id and the negative id it had on the phone.</summary>
        public string OfflineId { get; set; }
        public long OfflineJobId { get; set; }
        public bool Deleted { get; set; }
        /// <summary>Only in the data file: the tasks of a job, flattened into Jobs on load.</summary>
        public List<Job> Tasks { get; set; }
        public List<string> StatusHistory { get; set; } = new List<string>();
    }

    public class CustomField
    {
        public long Id { get; set; }
        public long JobId { get; set; }
        public int TypeId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public string Value { get; set; }
        public bool Required { get; set; }
        public string AttachmentId { get; set; }
    }

    public class Barcode
    {
        public long Id { get; set; }
        /// <summary>The task the barcode belongs to.</summary>
        public long JobId { get; set; }
        public string Value { get; set; }
        public DateTime? Scanned { get; set; }
    }

    public class Address
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string Hash { get; set; }
    }

    public class GuidedRoute
    {
        public long Id { get; set; }
        public long CompanyId { get; set; }
        public string FileName { get; set; }
        public string Hash { get; set; }
        /// <summary>The route file, relative to the data file.</summary>
        public string File { get; set; }
    }

    public class JobMessage
    {
        public const string Dispatcher = "Dispatcher";

        public string Id { get; set; }
        public long JobId { get; set; }
        /// <summary>Who wrote it: the user's e-mail, or Dispatcher.</summary>
        public string From { get; set; }
        public string Text { get; set; }
        public DateTime Created { get; set; }
        public int AttachmentType { get; set; }
        public string AttachmentFileName { get; set; }
        /// <summary>Where the attachment's bytes are kept on this machine.</summary>
        public string AttachmentPath { get; set; }
        /// <summary>A dispatcher's message the app has acknowledged.</summary>
        public bool Delivered { get; set; }
    }

    public class Position
    {
        public long UserId { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public DateTime Timestamp { get; set; }
        public float Accuracy { get; set; }
        public float Speed { get; set; }
        public long[] JobIds { get; set; }
    }

    public class ServerData
    {
        public List<Company> Companies { get; set; } = new List<Company>();
        public List<User> Users { get; set; } = new List<User>();
        public List<Job> Jobs { get; set; } = new List<Job>();
        public List<Job> Templates { get; set; } = new List<Job>();
        public List<CustomField> CustomFields { get; set; } = new List<CustomField>();
        public List<Barcode> Barcodes { get; set; } = new List<Barcode>();
        public List<Address> Addresses { get; set; } = new List<Address>();
        public List<GuidedRoute> GuidedRoutes { get; set; } = new List<GuidedRoute>();
        public List<JobMessage> Messages { get; set; } = new List<JobMessage>();
        public List<Position> Positions { get; set; } = new List<Position>();
        /// <summary>The permissions a user registered through the web site gets.</summary>
        public int[] NewUserPermissions { get; set; } = new int[0];

        /// <summary>The folder of the data file; route files are read from it.</summary>
        public string Folder { get; set; }

        public static ServerData Load(string path)
        {
            var data = JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path),
                new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            data.Folder = Path.GetDirectoryName(Path.GetFullPath(path));
            foreach (var job in data.Jobs.ToList())
                data.AddTasks(job);
            return data;
        }

        void AddTasks(Job job)
        {
            if (job.Tasks == null)
                return;
            foreach (var task in job.Tasks)
            {
                task.ParentId = job.Id;
                task.UserId = job.UserId;
                Jobs.Add(task);
            }
            job.Tasks = null;
        }

        public long NextJobId()
        {
            return Jobs.Concat(Templates).Select(j => j.Id).DefaultIfEmpty(0).Max() + 1;
        }

        public User FindUser(string emailOrId)
        {
            long id;
            return Users.FirstOrDefault(u => string.Equals(u.Email, emailOrId, StringComparison.OrdinalIgnoreCase)
                                             || (long.TryParse(emailOrId, out id) && u.Id == id));
        }

        public Job FindJob(long id)
        {
            return Jobs.FirstOrDefault(j => j.Id == id);
        }

        public List<Job> TasksOf(long jobId)
        {
            return Jobs.Where(j => j.ParentId == jobId).OrderBy(j => j.SortNumber).ToList();
        }

        public static int ToCyradex(double? degrees)
        {
            return degrees.HasValue ? (int)Math.Round(degrees.Value * 100000) : 0;
        }

        public static double FromCyradex(int value)
        {
            return value / 100000.0;
        }
    }
}
