// Stand-in of the dispatch server: one app connection at /sync. It speaks the protocol of 003
// (see the summary at the top of 003's SessionMessages.cs): login first, then it answers each
// container from the server's data, applies what the app reports and acknowledges the container.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Server.Messaging.Messages;
using Server.Messaging.Messages.Base;
using MessageBarcode = Server.Messaging.Messages.Barcode;

namespace DispatchServer
{
    /// <summary>The refusal codes: the values of the app's UnauthorizedEnum.</summary>
    public enum UnauthorizedCode
    {
        UserCode = 6,
        UserInactiveCode = 10,
        AppVersionCode = 11
    }

    public class SyncSession
    {
        /// <summary>The oldest protocol version the server still accepts.</summary>
        public const int MinimumProtocolVersion = 12;

        readonly SyncServer _server;
        readonly WebSocket _socket;
        readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        readonly JobDispatchMessageDeserializer _deserializer = new JobDispatchMessageDeserializer();
        /// <summary>Pushed dispatcher messages waiting for the app's acknowledgement.</summary>
        readonly Dictionary<Guid, List<JobMessage>> _unacknowledged = new Dictionary<Guid, List<JobMessage>>();

        public User User { get; private set; }

        public SyncSession(SyncServer server, WebSocket socket)
        {
            _server = server;
            _socket = socket;
        }

        ServerData Data
        {
            get { return _server.Data; }
        }

        public async Task Run()
        {
            var buffer = new byte[64 * 1024];
            while (_socket.State == WebSocketState.Open)
            {
                using (var frame = new MemoryStream())
                {
                    WebSocketReceiveResult result;
                    try
                    {
                        do
                        {
                            result = await _socket.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None);
                            frame.Write(buffer, 0, result.Count);
                        } while (!result.EndOfMessage && result.MessageType != WebSocketMessageType.Close);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    if (result.MessageType == WebSocketMessageType.Close)
                    {
                        try
                        {
                            await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
                        }
                        catch (Exception)
                        {
                        }
                        return;
                    }
                    Receive(frame.ToArray());
                }
            }
        }

        public void Close()
        {
            try
            {
                _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "server stops", CancellationToken.None).Wait(1000);
            }
            catch (Exception)
            {
            }
        }

        void Receive(byte[] data)
        {
            MessageContainer container = null;
            try
            {
                container = MessageContainerDeserializer.Deserialize(_deserializer, data, true);
            }
            catch (Exception)
            {
            }
            if (container == null)
            {
                _server.Print("sync: a container that does not decode ({0} bytes)", data.Length);
                // The container's id sits after the length, the magic bytes and the id's length.
                if (data.Length >= 26)
                {
                    var id = new byte[16];
                    Array.Copy(data, 10, id, 0, 16);
                    Send(new List<MessageBase> { new MessageDefaultResponse(new Guid(id), false) });
                }
                return;
            }

            var answer = new List<MessageBase>();
            bool again;
            lock (_server.Lock)
                again = User != null && !_server.ProcessedContainers.Add(container.UniqueId);
            // A container sent again (its acknowledgement was lost) is only acknowledged again.
            foreach (var message in again ? new List<MessageBase>() : container.Messages)
            {
                if (User == null && !(message is MessageLogin))
                {
                    _server.Print("sync: {0} before login, ignored", (MessageType)message.SerializedType);
                    return;
                }
                try
                {
                    lock (_server.Lock)
                        Handle(message, answer);
                }
                catch (Exception e)
                {
                    _server.Print("sync: {0} failed: {1}", (MessageType)message.SerializedType, e.Message);
                }
            }
            if (container.RequestingResponse)
                answer.Add(new MessageDefaultResponse(container.UniqueId, true));
            if (answer.Count > 0)
                Send(answer);

            var refused = answer.OfType<MessageLoginResponse>().Any(r => !r.Authorized);
            if (refused)
                Close();
            else if (answer.OfType<MessageLoginResponse>().Any())
                SendUndeliveredMessages();
        }

        void Handle(MessageBase message, List<MessageBase> answer)
        {
            if (message is MessageLogin)
                Login((MessageLogin)message, answer);
            else if (message is MessageDefaultResponse)
                Acknowledged((MessageDefaultResponse)message);
            else if (message is MessageGetProfile)
            {
                _server.Print("sync: {0} asks for the profile", User.Email);
                answer.Add(new MessageProfile(User.Email, User.Name, User.Phone, User.Note, User.CreateDate.Ticks, User.ForceGpsTracking, User.Permissions));
            }
            else if (message is MessageGetJobs)
                GetJobs(((MessageGetJobs)message).Timestamp, answer);
            else if (message is MessageGetJobTemplates)
            {
                var templates = Data.Templates.Where(t => t.CompanyId == User.CompanyId).ToList();
                _server.Print("sync: {0} asks for templates, {1} sent", User.Email, templates.Count);
                answer.Add(new MessageJobTemplates(templates.Select(t => ToMessage(t, t.Id)).ToList()));
            }
            else if (message is MessageGetAddressInfos)
            {
                var addresses = Data.Addresses.Where(a => a.CompanyId == User.CompanyId).ToList();
                _server.Print("sync: {0} asks for addresses, {1} sent", User.Email, addresses.Count);
                answer.Add(new MessageAddressInfos(addresses.Select(a => new AddressInfo(a.Id, a.Name, a.Hash)).ToList()));
            }
            else if (message is MessageGetGuidedRoutes)
            {
                var routes = Data.GuidedRoutes.Where(r => r.CompanyId == User.CompanyId).ToList();
                _server.Print("sync: {0} asks for guided routes, {1} sent", User.Email, routes.Count);
                answer.Add(new MessageGuidedRoutes(routes.Select(r => new GuidedRouteInfo(r.Id, r.FileName, r.Hash)).ToList()));
            }
            else if (message is MessageJobV11)
                CreateJob((MessageJobV11)message, answer);
            else if (message is MessageJobStatusChangeV9)
                StatusChange((MessageJobStatusChangeV9)message);
            else if (message is MessageJobMessageV9)
                JobMessageArrived((MessageJobMessageV9)message);
            else if (message is MessageAttachmentPart)
                AttachmentPart((MessageAttachmentPart)message);
            else if (message is MessageWorkforcePositionsV8)
                Positions(((MessageWorkforcePositionsV8)message).Positions);
            else if (message is MessageNewBarcodes)
                NewBarcodes(((MessageNewBarcodes)message).Barcodes);
            else if (message is MessageDeletedCollectBarcodes)
                DeletedBarcodes(((MessageDeletedCollectBarcodes)message).Barcodes);
            else if (message is MessageCustomField)
                CustomFieldChanged((MessageCustomField)message);
            else if (message is MessageUserStatusV9)
            {
                var status = (MessageUserStatusV9)message;
                User.UserStatus = status.UserStatusType;
                _server.Print("user status: {0} is {1} at {2:0.#####},{3:0.#####} {4}", User.Email, UserStatusName(status.UserStatusType),
                    ServerData.FromCyradex(status.Latitude), ServerData.FromCyradex(status.Longitude), status.Address);
            }
            else
                _server.Print("sync: {0} from {1} not handled", (MessageType)message.SerializedType, User.Email);
        }

        void Login(MessageLogin login, List<MessageBase> answer)
        {
            var user = Data.FindUser(login.Email ?? string.Empty);
            int version;
            UnauthorizedCode? refusal = null;
            if (user == null || user.Password != login.Password)
                refusal = UnauthorizedCode.UserCode;
            else if (!user.Enabled)
                refusal = UnauthorizedCode.UserInactiveCode;
            else if (!int.TryParse(login.ProtocolVersion, out version) || version < MinimumProtocolVersion)
                refusal = UnauthorizedCode.AppVersionCode;

            if (refusal.HasValue)
            {
                _server.Print("login: {0} refused ({1})", login.Email, refusal.Value);
                answer.Add(new MessageLoginResponse(false, (int)refusal.Value));
                return;
            }
            User = user;
            user.DeviceId = login.DeviceId;
            _server.Print("login: {0} signed in (device {1}, protocol {2})", user.Email, login.DeviceId, login.ProtocolVersion);
            answer.Add(new MessageLoginResponse(true, 0));
        }

        void GetJobs(long timestamp, List<MessageBase> answer)
        {
            var changed = Data.Jobs.Where(j => j.UserId == User.Id && j.LastUpdateDate.Ticks > timestamp).ToList();
            var current = changed.Where(j => !j.Deleted).ToList();
            var deleted = changed.Where(j => j.Deleted && j.ParentId == null).Select(j => j.Id).ToArray();
            answer.AddRange(JobMessages(current));
            if (deleted.Length > 0)
                answer.Add(new MessageDeletedJobs(deleted));
            _server.Print("sync: {0} asks for jobs since {1}, {2} jobs/tasks and {3} deleted sent", User.Email,
                timestamp == 0 ? "the start" : new DateTime(timestamp, DateTimeKind.Utc).ToString("u"), current.Count, deleted.Length);
        }

        /// <summary>Jobs before their tasks, then the tasks' custom fields and barcodes.</summary>
        public List<MessageBase> JobMessages(List<Job> jobs)
        {
            var ordered = jobs.OrderBy(j => j.ParentId.HasValue ? 1 : 0).ThenBy(j => j.ParentId).ThenBy(j => j.SortNumber).ToList();
            var messages = new List<MessageBase>(ordered.Select(j => (MessageBase)ToMessage(j, -1)));
            var ids = new HashSet<long>(ordered.Select(j => j.Id));
            messages.AddRange(Data.CustomFields.Where(f => ids.Contains(f.JobId))
                .Select(f => new MessageCustomField(f.Id, f.JobId, f.TypeId, f.Name, f.Order, f.Value, f.Required, f.AttachmentId ?? string.Empty)));
            var barcodes = Data.Barcodes.Where(b => ids.Contains(b.JobId)).ToList();
            if (barcodes.Count > 0)
                messages.Add(new MessageNewBarcodes(barcodes.Select(b => new MessageBarcode(b.Id, b.Value, b.Scanned ?? new DateTime(0), b.JobId)).ToList()));
            return messages;
        }

        static MessageJobV11 ToMessage(Job job, long templateId)
        {
            return new MessageJobV11(job.Id, job.OfflineId ?? string.Empty, job.ParentId ?? 0, job.SortNumber, job.Name, job.Details, job.ContactName,
                job.ContactPhone, job.DestinationText, ServerData.ToCyradex(job.Latitude), ServerData.ToCyradex(job.Longitude), job.StatusId,
                job.TypeId, job.ArrivalDate.HasValue ? job.ArrivalDate.Value.ToUniversalTime().Ticks : 0,
                job.DepartureDate.HasValue ? job.DepartureDate.Value.ToUniversalTime().Ticks : 0, job.LastUpdateDate.ToUniversalTime().Ticks,
                job.CollectBarCodes, job.TaskOrderValidation, job.StartTimeValidation, job.CompleteJobInRadiusValidation, templateId, job.RouteId);
        }

        static DateTime? FromTicks(long ticks)
        {
            return ticks > 0 ? new DateTime(ticks, DateTimeKind.Utc) : (DateTime?)null;
        }

        void CreateJob(MessageJobV11 created, List<MessageBase> answer)
        {
            long? parentId = null;
            if (created.ParentId > 0)
                parentId = created.ParentId;
            else if (created.ParentId < 0)
            {
                var parent = Data.Jobs.FirstOrDefault(j => j.UserId == User.Id && j.OfflineId != null && j.OfflineJobId == created.ParentId);
                parentId = parent != null ? parent.Id : (long?)null;
            }
            var job = new Job
            {
                Id = Data.NextJobId(),
                UserId = User.Id,
                ParentId = parentId,
                SortNumber = created.SortNumber,
                Name = created.Name,
                Details = created.Details,
                ContactName = created.ContactName,
                ContactPhone = created.ContactPhone,
                DestinationText = created.DestinationText,
                Latitude = created.DestinationPointLatitude != 0 ? ServerData.FromCyradex(created.DestinationPointLatitude) : (double?)null,
                Longitude = created.DestinationPointLongitude != 0 ? ServerData.FromCyradex(created.DestinationPointLongitude) : (double?)null,
                StatusId = created.JobStatusId,
                TypeId = created.JobTypeId,
                ArrivalDate = FromTicks(created.ArrivalDate),
                DepartureDate = FromTicks(created.DepartureDate),
                LastUpdateDate = DateTime.UtcNow,
                CollectBarCodes = created.BarcodeCollect,
                TaskOrderValidation = created.TaskOrderVal,
                StartTimeValidation = created.StartTimeVal,
                CompleteJobInRadiusValidation = created.CompleteJobInRadiusVal,
                TemplateId = created.TemplateId,
                RouteId = created.RouteId,
                OfflineId = created.OfflineId,
                OfflineJobId = created.JobId
            };
            Data.Jobs.Add(job);
            _server.Print("job created by {0}: {1} '{2}' (offline id {3}{4})", User.Email, job.Id, job.Name, created.OfflineId,
                created.TemplateId > 0 ? ", from template " + created.TemplateId : string.Empty);
            answer.Add(new MessageOfflineJobId(created.OfflineId, job.Id));
            // A job made from a template has no copy on the phone: it is sent like a dispatched one.
            if (created.TemplateId > 0)
                answer.AddRange(JobMessages(new List<Job> { job }));
        }

        void StatusChange(MessageJobStatusChangeV9 change)
        {
            var job = Data.FindJob(change.JobId);
            if (job == null || job.UserId != User.Id)
            {
                _server.Print("status: {0} reports status {1} of unknown job {2}", User.Email, change.JobStatus, change.JobId);
                return;
            }
            var line = string.Format("{0:u} {1} -> {2} at {3:0.#####},{4:0.#####}{5}", new DateTime(change.StatusChangeDate, DateTimeKind.Utc),
                StatusName(job.StatusId), StatusName(change.JobStatus), ServerData.FromCyradex(change.Latitude), ServerData.FromCyradex(change.Longitude),
                string.IsNullOrEmpty(change.AttachmentFileName) ? string.Empty : ", attachment " + change.AttachmentFileName);
            job.StatusId = change.JobStatus;
            job.LastUpdateDate = DateTime.UtcNow;
            job.StatusHistory.Add(line);
            if (!string.IsNullOrEmpty(change.AttachmentFileName))
                _server.AttachmentNames[change.MessageId] = change.AttachmentFileName;
            _server.Print("status: {0} {1} '{2}': {3}", job.ParentId.HasValue ? "task" : "job", job.Id, job.Name, line);
        }

        void JobMessageArrived(MessageJobMessageV9 arrived)
        {
            var message = new JobMessage
            {
                Id = arrived.MessageUniqueId,
                JobId = arrived.JobId,
                From = User.Email,
                Text = arrived.Message,
                Created = new DateTime(arrived.CreatedDate, DateTimeKind.Utc),
                AttachmentType = arrived.AttachmentType,
                AttachmentFileName = arrived.AttachmentFileName
            };
            Data.Messages.RemoveAll(m => m.Id == message.Id);
            Data.Messages.Add(message);
            if (!string.IsNullOrEmpty(arrived.AttachmentFileName))
            {
                _server.AttachmentNames[arrived.MessageUniqueId] = arrived.AttachmentFileName;
                message.AttachmentPath = _server.AttachmentPath(arrived.MessageUniqueId);
            }
            _server.Print("message on job {0} from {1}: \"{2}\"{3}", arrived.JobId, User.Email, arrived.Message,
                string.IsNullOrEmpty(arrived.AttachmentFileName) ? string.Empty : " with attachment " + arrived.AttachmentFileName);
        }

        void AttachmentPart(MessageAttachmentPart part)
        {
            var partial = Path.Combine(_server.FilesFolder, Path.GetFileName(part.MessageId) + ".part");
            using (var file = new FileStream(partial, FileMode.Append, FileAccess.Write))
                file.Write(part.Data, 0, part.Data.Length);
            if (!part.IsLast)
                return;
            var path = _server.AttachmentPath(part.MessageId);
            if (File.Exists(path))
                File.Delete(path);
            File.Move(partial, path);
            foreach (var message in Data.Messages.Where(m => m.Id == part.MessageId))
                message.AttachmentPath = path;
            _server.Print("attachment {0} from {1} complete: {2} ({3} bytes)", part.MessageId, User.Email, path, new FileInfo(path).Length);
        }

        void Positions(List<WorkforcePositionV8> positions)
        {
            foreach (var position in positions)
            {
                Data.Positions.Add(new Position
                {
                    UserId = User.Id,
                    Latitude = ServerData.FromCyradex(position.Latitude),
                    Longitude = ServerData.FromCyradex(position.Longitude),
                    Timestamp = new DateTime(position.Timestamp, DateTimeKind.Utc),
                    Accuracy = position.Accuracy,
                    Speed = position.Speed,
                    JobIds = position.JobIds
                });
            }
            var last = Data.Positions.LastOrDefault(p => p.UserId == User.Id);
            _server.Print("positions: {0} from {1}{2}", positions.Count, User.Email,
                last == null ? string.Empty : string.Format(", last {0:0.#####},{1:0.#####} at {2:u}", last.Latitude, last.Longitude, last.Timestamp));
        }

        void NewBarcodes(List<MessageBarcode> barcodes)
        {
            foreach (var arrived in barcodes)
            {
                var task = Data.FindJob(arrived.JobId);
                var barcode = Data.Barcodes.FirstOrDefault(b => b.JobId == arrived.JobId && b.Value == arrived.BarcodeValue);
                // The app sends a delivery's whole list, the barcodes not scanned yet without a date.
                var scanned = arrived.ScanDate.Ticks > 0 ? DateTime.SpecifyKind(arrived.ScanDate, DateTimeKind.Utc) : (DateTime?)null;
                if (barcode == null)
                {
                    barcode = new Barcode { Id = Data.Barcodes.Select(b => b.Id).DefaultIfEmpty(0).Max() + 1, JobId = arrived.JobId, Value = arrived.BarcodeValue };
                    Data.Barcodes.Add(barcode);
                    _server.Print("barcode: {0} collected {1} on task {2}{3}", User.Email, arrived.BarcodeValue, arrived.JobId, task == null ? " (unknown task)" : string.Empty);
                }
                else if (scanned.HasValue && !barcode.Scanned.HasValue)
                    _server.Print("barcode: {0} scanned {1} on task {2}", User.Email, arrived.BarcodeValue, arrived.JobId);
                barcode.Scanned = scanned ?? barcode.Scanned;
            }
        }

        void DeletedBarcodes(List<MessageBarcode> barcodes)
        {
            foreach (var arrived in barcodes)
            {
                var removed = Data.Barcodes.RemoveAll(b => b.JobId == arrived.JobId && b.Value == arrived.BarcodeValue);
                _server.Print("barcode: {0} deleted {1} on task {2}{3}", User.Email, arrived.BarcodeValue, arrived.JobId, removed == 0 ? " (not known)" : string.Empty);
            }
        }

        void CustomFieldChanged(MessageCustomField arrived)
        {
            var field = Data.CustomFields.FirstOrDefault(f => f.Id == arrived.Id && f.JobId == arrived.JobId);
            if (field == null)
            {
                field = new CustomField { Id = arrived.Id, JobId = arrived.JobId, TypeId = arrived.CustomFieldTypeId, Name = arrived.Name, Order = arrived.Order, Required = arrived.Required };
                Data.CustomFields.Add(field);
            }
            field.Value = arrived.Value;
            field.AttachmentId = arrived.AttachmentUniqueId;
            _server.Print("custom field: {0} set '{1}' of task {2} to \"{3}\"", User.Email, arrived.Name, arrived.JobId, arrived.Value);
        }

        void Acknowledged(MessageDefaultResponse response)
        {
            List<JobMessage> delivered;
            if (_unacknowledged.TryGetValue(response.ContainerId, out delivered))
            {
                _unacknowledged.Remove(response.ContainerId);
                foreach (var message in delivered)
                    message.Delivered = true;
            }
        }

        /// <summary>Dispatcher messages of the user's jobs that the app has not acknowledged yet.</summary>
        void SendUndeliveredMessages()
        {
            List<JobMessage> undelivered;
            lock (_server.Lock)
            {
                var jobIds = new HashSet<long>(Data.Jobs.Where(j => j.UserId == User.Id).Select(j => j.Id));
                undelivered = Data.Messages.Where(m => m.From == JobMessage.Dispatcher && !m.Delivered && jobIds.Contains(m.JobId)).ToList();
            }
            if (undelivered.Count > 0)
                SendMessages(undelivered);
        }

        /// <summary>Pushes dispatcher messages; they count as delivered once the app acknowledges them.</summary>
        public void SendMessages(List<JobMessage> messages)
        {
            var container = new MessageContainer(messages.Select(m => (MessageBase)new MessageJobMessageFromServer(m.JobId, m.Id, m.From, m.Text,
                m.Created.Ticks, m.AttachmentType, m.AttachmentFileName ?? string.Empty, _server.WebSite.AttachmentUrl(m))).ToList());
            lock (_server.Lock)
                _unacknowledged[container.UniqueId] = messages;
            Send(container);
        }

        /// <summary>Pushes messages that need no acknowledgement.</summary>
        public void Send(List<MessageBase> messages)
        {
            Send(new MessageContainer(messages) { RequestingResponse = false });
        }

        void Send(MessageContainer container)
        {
            var data = container.Serialize();
            _sendLock.Wait();
            try
            {
                if (_socket.State == WebSocketState.Open)
                    _socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
            }
            catch (Exception e)
            {
                _server.Print("sync: sending to {0} failed: {1}", User != null ? User.Email : "(not logged in)", e.Message);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        /// <summary>Names of the values of JobStatusEnum.</summary>
        public static string StatusName(int status)
        {
            var names = new[] { "not assigned", null, "new", "assigned", "started", "done", "closed", "rejected" };
            return status >= 0 && status < names.Length && names[status] != null ? names[status] : status.ToString();
        }

        /// <summary>Names of the values of UserStatusTypeEnum.</summary>
        public static string UserStatusName(int status)
        {
            var names = new[] { "none", "logged in", "busy", "not available", "offline", "away" };
            return status >= 0 && status < names.Length ? names[status] : status.ToString();
        }
    }
}
