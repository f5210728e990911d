/*
 * Keeps one WebSocket link to the dispatch server. Connect reads the URI template and port list
 * from the app settings, ConnectToServer tries the ports and sends the login, and Receive reads
 * containers that HandleContainer routes. After the server accepts the login, SendQueue drains the
 * database queue of serialized containers. State guarded by _locker decides whether Connect,
 * CheckConnection and Disconnect act, and each link gets its own CancellationTokenSource that ends
 * both its receive and its send loops. _userId stays -1 until the login is accepted, and every
 * other container arriving before then is ignored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.WebSockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Infrastructure;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Server.Messaging.Messages;
using Server.Messaging.Messages.Base;
using Logger = JobDispatch.Client.Core.Utils.Logger;
using Barcode = JobDispatch.Client.Core.Business.Model.Barcode;

namespace JobDispatch.Client.Core.Services
{
	/// <summary>
	/// The link to the dispatch server over WebSocket (the protocol is described in
	/// SessionMessages.cs of Server.Messaging.Messages). It logs in with the stored credentials,
	/// sends the queued containers in priority order and removes each once the server
	/// acknowledges it, and stores what the server sends through the core services before raising
	/// the matching event.
	/// </summary>
	public class CommunicationService : ICommunicationService
	{
		static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// The app makes a new instance on every service start without disconnecting the old one;
		/// only the instance that connected last keeps its link.
		/// </summary>
		static CommunicationService _active;

		/// <summary>
		/// Guards _socket, _cancellation, _connecting, _stopped and _subscribed; events are raised
		/// outside it.
		/// </summary>
		readonly object _locker = new object();
		readonly IMessageDeserializer _deserializer = new JobDispatchMessageDeserializer();
		/// <summary>
		/// A single permit, so the queue sender, the acknowledgments, the login and the close frame
		/// never run two SendAsync calls at once on one socket.
		/// </summary>
		readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
		/// <summary>
		/// Starts at zero; each queued-container event adds a permit, so SendQueue wakes once per
		/// addition, and an extra permit only costs one more empty check.
		/// </summary>
		readonly SemaphoreSlim _queueSignal = new SemaphoreSlim(0);

		/// <summary>
		/// Formatted with the port as argument {0}, both when a link is made and when
		/// CheckConnection reconnects.
		/// </summary>
		string _uriTemplate;
		List<int> _ports;
		ClientWebSocket _socket;
		CancellationTokenSource _cancellation;
		bool _connecting;
		bool _stopped;
		bool _subscribed;
		string _email;
		string _password;
		/// <summary>
		/// -1 means no accepted login on the current link; HandleContainer uses it to drop early
		/// containers.
		/// </summary>
		long _userId = -1;

		public event OnUnauthorizedHandler OnUnauthorized;
		public event OnConnectHandler OnConnect;
		public event OnJobsHandler OnJobs;
		public event OnMessagesHandler OnMessages;
		public event OnProfileHandler OnProfile;
		public event OnBarcodeHandler OnBarcode;
		public event OnJobsSyncDoneHandler OnJobsSyncDone;
		public event OnDefaultResponseHandler OnDefaultResponse;
		public event OnDisconnectHandler OnDisconnect;
		public event OnCustomFieldsHandler OnCustomFields;
		public event OnJobTemplateHandler OnJobTemplate;
		public event OnGuidedRouteHandler OnGuidedRoute;
		public event OnErrorHandler OnError;
		public event OnOfflineJobHandler OnOfflineJob;
		public event OnAddressHandler OnAddress;

		public CommunicationService()
		{
		}

		public void Connect()
		{
			var appSettings = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>();
			// An unset UseSsl setting counts as true, so the secure template and ports are used.
			var useSsl = appSettings.UseSsl ?? true;
			var template = useSsl ? appSettings.CommunicationServerSecureUriTemplate : appSettings.CommunicationServerUriTemplate;
			// For example, "443, 8443," gives [443, 8443], because empty entries are dropped and
			// each part is trimmed; a part that is not a number makes int.Parse throw here before
			// any connection is tried.
			var ports = (useSsl ? appSettings.CommunicationServerSecurePorts : appSettings.CommunicationServerPorts)
				.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(p => int.Parse(p.Trim())).ToList();
			Connect(template, ports);
		}

		public void Connect(string communicationServerUriTemplate, List<int> communicationServerPorts)
		{
			lock (_locker)
			{
				_uriTemplate = communicationServerUriTemplate;
				_ports = communicationServerPorts;
				// _stopped is cleared before the early return, so a Connect after Disconnect
				// re-enables reconnecting even while a link is still being made; template and
				// ports are updated in every case.
				_stopped = false;
				if (_connecting || (_socket != null && _socket.State == WebSocketState.Open))
					return;
				_connecting = true;
				// The flag keeps one subscription per instance, so one queued container releases
				// the semaphore only once.
				if (!_subscribed)
				{
					JobDispatchDatabase.OnSerializedContainerAdded += OnContainerQueued;
					_subscribed = true;
				}
			}
			// The instance that was active before is disconnected, which also removes its queue
			// subscription; a repeated Connect on the same instance skips this.
			var previous = Interlocked.Exchange(ref _active, this);
			if (previous != null && previous != this)
				previous.Disconnect();

			// Connect returns before any port is tried; the outcome arrives later through
			// OnConnect or the error and disconnect events.
			Task.Run(ConnectToServer);
		}

		public void CheckConnection()
		{
			lock (_locker)
			{
				// Nothing is done after Disconnect, before the first Connect, while an attempt is
				// running or while the socket is open.
				if (_stopped || _uriTemplate == null || _connecting || (_socket != null && _socket.State == WebSocketState.Open))
					return;
			}
			Log.Info("Connection to server is closed, reconnecting.");
			Connect(_uriTemplate, _ports);
		}

		public void Disconnect()
		{
			ClientWebSocket socket;
			CancellationTokenSource cancellation;
			lock (_locker)
			{
				// With _stopped set, Receive raises no event for this link, and ConnectToServer
				// drops a socket it opens afterwards.
				_stopped = true;
				socket = _socket;
				// Cleared at once, so Connect and CheckConnection see no open link even before the
				// close completes.
				_socket = null;
				cancellation = _cancellation;
				if (_subscribed)
				{
					JobDispatchDatabase.OnSerializedContainerAdded -= OnContainerQueued;
					_subscribed = false;
				}
			}
			// Only clears the active slot if this instance still holds it, so a newer instance is
			// left in place.
			Interlocked.CompareExchange(ref _active, null, this);
			if (socket == null)
				return;

			Log.Info("Disconnecting from server.");
			Task.Run(async () =>
			{
				try
				{
					// One two-second budget covers waiting for the queue, taking the send lock and
					// sending the close; when it runs out, the exception is logged and the
					// cancellation below still runs.
					using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(2)))
					{
						// What is queued already (the offline status on exit) goes out first; a
						// container counts as sent once it has gone, and the lock waits for any send.
						while (_userId >= 0 && JobDispatchDatabase.GetFirstNotSentSerializedContainer(_userId) != null)
							await Task.Delay(50, timeout.Token);
						await _sendLock.WaitAsync(timeout.Token);
						try
						{
							// CloseOutputAsync sends the close frame without waiting for the
							// server's reply; Receive sees that reply as a Close message.
							await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, string.Empty, timeout.Token);
						}
						finally
						{
							_sendLock.Release();
						}
					}
				}
				catch (Exception ex)
				{
					Log.WarnFormat("Closing the connection failed: {0}", ex.Message);
				}
				// Receive ends when the server answers the close; this only ends a link that doesn't.
				cancellation.CancelAfter(TimeSpan.FromSeconds(2));
			});
		}

		#region connection

		/// <summary>
		/// Tries the port that worked last time first, then the others in their order, and logs in
		/// on the first that accepts the WebSocket.
		/// </summary>
		async Task ConnectToServer()
		{
			var lastPort = JobDispatchDatabase.GetLastServerPort();
			// OrderBy is stable, so only the last port moves; ports [80, 8080, 9000] with last
			// port 8080 are tried as 8080, 80, 9000.
			var ports = _ports.OrderBy(p => p == lastPort ? 0 : 1).ToList();
			foreach (var port in ports)
			{
				var uri = new Uri(string.Format(_uriTemplate, port));
				var socket = new ClientWebSocket();
				try
				{
					// Each port gets up to 15 seconds; a port that fails or times out has its
					// socket disposed, and the next port is tried.
					using (var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(15)))
						await socket.ConnectAsync(uri, timeout.Token);
				}
				catch (Exception ex)
				{
					Log.WarnFormat("Connecting to {0} failed: {1}", uri, ex.Message);
					socket.Dispose();
					continue;
				}

				Log.InfoFormat("Connected to {0}.", uri);
				if (port != lastPort)
					JobDispatchDatabase.UpdateLastServerPort(port);

				var cancellation = new CancellationTokenSource();
				lock (_locker)
				{
					// A Disconnect that came during the attempt wins: the new socket is dropped
					// without a login, and OnConnect is not raised.
					_connecting = false;
					if (_stopped)
					{
						socket.Dispose();
						return;
					}
					_socket = socket;
					_cancellation = cancellation;
				}
				// Credentials are read on every connect, so a changed login takes effect on the
				// next link.
				_email = Configuration.Instance.LastLoginName;
				_password = Configuration.Instance.LastLoginPwd;
				var protocolVersion = UnityContainerBuilder.Instance.Container.Resolve<IAppSettings>().ProtocolVersion;
				var login = new MessageContainer(new MessageLogin(_email, _password, Configuration.Instance.DeviceId, protocolVersion));
				_userId = -1;
				// Receive starts before the login is sent, so the login response is handled as
				// soon as it arrives.
				Task.Run(() => Receive(socket, cancellation));
				try
				{
					await Send(socket, login.Serialize(), cancellation.Token);
				}
				catch (Exception ex)
				{
					// The receiving side sees the broken link and reports it.
					Log.Error("Sending login failed.", ex);
				}
				// Only the first port that accepts is used; success is reported later by
				// HandleLogin, not here.
				return;
			}

			lock (_locker)
				_connecting = false;
			Log.Warn("No communication server port accepted the connection.");
			// Reached only when every port failed; OnConnect gets false and user id -1, and
			// nothing here retries.
			if (OnConnect != null)
				OnConnect(false, -1);
		}

		async Task Send(ClientWebSocket socket, byte[] data, CancellationToken cancellationToken)
		{
			// If the token is cancelled while waiting, this throws before anything is sent, and
			// the lock is not taken.
			await _sendLock.WaitAsync(cancellationToken);
			try
			{
				// Each container goes out as one complete binary message, because endOfMessage is
				// true.
				await socket.SendAsync(new ArraySegment<byte>(data), WebSocketMessageType.Binary, true, cancellationToken);
			}
			finally
			{
				_sendLock.Release();
			}
		}

		/// <summary>
		/// Reads one container per WebSocket message until the link closes, then tells the app
		/// (unless it asked for the close itself).
		/// </summary>
		async Task Receive(ClientWebSocket socket, CancellationTokenSource cancellation)
		{
			var failed = false;
			try
			{
				// Messages larger than the 64 KiB buffer are built up in the stream across reads;
				// a 150 KiB message takes three reads of 64, 64 and 22 KiB before it is handled.
				var buffer = new byte[64 * 1024];
				using (var message = new MemoryStream())
				{
					while (true)
					{
						var result = await socket.ReceiveAsync(new ArraySegment<byte>(buffer), cancellation.Token);
						// A close frame ends the loop as a normal close, so failed stays false.
						if (result.MessageType == WebSocketMessageType.Close)
							break;
						message.Write(buffer, 0, result.Count);
						if (!result.EndOfMessage)
							continue;
						var data = message.ToArray();
						message.SetLength(0);
						// Awaited, so containers are handled one at a time in arrival order, and a
						// slow handler delays the next read.
						await HandleContainer(socket, data, cancellation);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception after cancellation, from Disconnect, a refused login or a failed
				// user store, counts as intended and is not logged as an error.
				failed = !cancellation.IsCancellationRequested;
				if (failed)
					Log.Error("Communication with server failed.", ex);
			}

			bool stopped;
			lock (_locker)
			{
				// Cancelling here also ends this link's SendQueue.
				cancellation.Cancel();
				// Only the current socket is cleared, so a newer link made meanwhile is not
				// touched.
				if (_socket == socket)
					_socket = null;
				stopped = _stopped;
			}
			socket.Dispose();
			if (stopped)
				return;
			Log.Info("Server closed the connection.");
			// Exactly one event follows an unrequested end: OnError after an exception,
			// OnDisconnect after a normal close.
			if (failed)
			{
				if (OnError != null)
					OnError();
			}
			else if (OnDisconnect != null)
				OnDisconnect();
		}

		void OnContainerQueued()
		{
			_queueSignal.Release();
		}

		/// <summary>
		/// Sends the user's queued containers, highest priority first, each marked as sent once it
		/// has gone; it waits for the queue to grow when nothing is left.
		/// </summary>
		async Task SendQueue(ClientWebSocket socket, long userId, CancellationToken cancellationToken)
		{
			try
			{
				while (!cancellationToken.IsCancellationRequested)
				{
					// The order of the queue, and so the priority, comes from this database query.
					var container = JobDispatchDatabase.GetFirstNotSentSerializedContainer(userId);
					if (container == null)
					{
						await _queueSignal.WaitAsync(cancellationToken);
						continue;
					}
					Log.InfoFormat("Sending {0}", container);
					await Send(socket, container.Data, cancellationToken);
					// A container counts as sent once LastSentDate is set; it is only deleted when
					// a matching MessageDefaultResponse reaches Process.
					container.LastSentDate = DateTime.UtcNow;
					container.SentCount++;
					JobDispatchDatabase.UpdateSerializedContainer(container);
				}
			}
			catch (OperationCanceledException)
			{
			}
			catch (Exception ex)
			{
				// Any other error ends sending for this link; nothing restarts it until a new
				// login starts a new SendQueue.
				Log.Error("Sending queued containers failed.", ex);
			}
		}

		/// <summary>
		/// Containers sent on an earlier link and never acknowledged go out again.
		/// </summary>
		static void RequeueSentContainers(long userId)
		{
			SerializedContainer container;
			// The loop relies on each update clearing LastSentDate, so the same container is not
			// returned again and the loop ends once none is left.
			while ((container = JobDispatchDatabase.GetFirstSentSerializedContainer(userId)) != null)
			{
				container.LastSentDate = null;
				JobDispatchDatabase.UpdateSerializedContainer(container);
			}
		}

		#endregion

		#region incoming

		async Task HandleContainer(ClientWebSocket socket, byte[] data, CancellationTokenSource cancellation)
		{
			MessageContainer container = null;
			try
			{
				// A decoding exception and a null result both drop the container, and no
				// acknowledgment is sent even if one was requested.
				container = MessageContainerDeserializer.Deserialize(_deserializer, data, true);
			}
			catch (Exception ex)
			{
				Log.Error("Decoding a container from server failed.", ex);
			}
			if (container == null)
			{
				Log.ErrorFormat("Dropped a container of {0} bytes from server that could not be decoded.", data.Length);
				return;
			}

			// A container with a login response is handled only as a login; any other messages in
			// it are not processed.
			var login = container.Messages.OfType<MessageLoginResponse>().FirstOrDefault();
			if (login != null)
			{
				HandleLogin(socket, login, cancellation);
				return;
			}
			if (_userId < 0)
			{
				Log.WarnFormat("Ignored {0} received before login.", container.ToString("m", null));
				return;
			}

			// Processing comes before the acknowledgment, so the reply goes out after storing; a
			// message that fails to store is logged and the container is still acknowledged.
			Process(container);

			if (container.RequestingResponse)
				await Send(socket, new MessageContainer(new MessageDefaultResponse(container.UniqueId, true)).Serialize(), cancellation.Token);
		}

		void HandleLogin(ClientWebSocket socket, MessageLoginResponse login, CancellationTokenSource cancellation)
		{
			if (!login.Authorized)
			{
				var code = (UnauthorizedEnum)login.UnauthorizedCode;
				Log.WarnFormat("Server refused login of '{0}': {1}", _email, code);
				lock (_locker)
					_stopped = true;
				cancellation.Cancel();
				if (OnUnauthorized != null)
					OnUnauthorized(code);
				return;
			}

			var userService = new UserService();
			var user = userService.CreateUserIfNotExist(_email, _password);
			if (user == null)
			{
				Log.ErrorFormat("User '{0}' could not be stored.", _email);
				// Receive then ends through cancellation, which is not counted as a failure; since
				// _stopped is still false, it raises OnDisconnect.
				cancellation.Cancel();
				return;
			}
			// The stored password follows the one the server just accepted.
			if (user.Password != _password)
				userService.UpdatedPassword(_email, _password);
			_userId = user.Id;
			Log.InfoFormat("Logged in as '{0}', local user id {1}.", _email, _userId);

			// Requeueing comes before SendQueue starts, so containers left unacknowledged on the
			// previous link go out again in queue order.
			RequeueSentContainers(_userId);
			Task.Run(() => SendQueue(socket, _userId, cancellation.Token));
			if (OnConnect != null)
				OnConnect(true, _userId);
		}

		/// <summary>
		/// Stores every message of the container, then raises each event the container calls for
		/// once, the end of a job synchronisation last.
		/// </summary>
		void Process(MessageContainer container)
		{
			var userId = _userId;
			var jobService = new JobService();
			var jobs = new List<JobHolder>();
			var messages = new List<JobMessage>();
			// Flags make each event fire at most once per container, however many messages of that
			// kind it holds.
			bool profile = false, barcodes = false, customFields = false, templates = false, guidedRoutes = false, addresses = false, syncDone = false;

			foreach (var message in container.Messages)
			{
				try
				{
					if (message is MessageJobV11 || message is MessageJob)
					{
						// The older job message is first converted to MessageJobV11, so both kinds
						// take the same ToJob path.
						var job = ToJob(message as MessageJobV11 ?? ToJobV11((MessageJob)message), userId);
						var result = jobService.InsertOrUpdateJob(job);
						// Only successful inserts are reported; result.JobId and ParentJobName
						// name the job to refresh.
						if (result.Status)
							jobs.Add(new JobHolder { Change = result.CreatedNew ? JobChangeEnum.New : JobChangeEnum.Updated, JobId = job.JobId, ModifiedJobId = result.JobId, ModifiedJobName = result.ParentJobName });
					}
					else if (message is MessageDeletedJobs)
					{
						foreach (var jobId in ((MessageDeletedJobs)message).DeletedJobs)
						{
							var job = jobService.GetJob(jobId, userId);
							// A deleted id with no local job is skipped and produces no event.
							if (job == null)
								continue;
							jobService.MarkAsDeleted(jobId, userId);
							// For a task, the parent is reported with an empty name; for a
							// top-level job, the job is reported with its own name.
							jobs.Add(new JobHolder { Change = JobChangeEnum.Deleted, JobId = jobId, ModifiedJobId = job.ParentId ?? jobId, ModifiedJobName = job.ParentId == null ? job.Name : string.Empty });
						}
					}
					else if (message is MessageJobMessageFromServer)
					{
						var m = (MessageJobMessageFromServer)message;
						// Creation ticks are taken as UTC.
						var created = new DateTime(m.CreatedDate, DateTimeKind.Utc);
						var jobMessage = new JobMessage(m.MessageUniqueId, m.JobId, m.User, m.AttachmentUrl, null, m.AttachmentFileName, m.AttachmentType, m.Message, created, null, 0, 0, created, 0, 0, 0, 0);
						// Only messages that were saved are reported through OnMessages.
						if (new JobMessageService().SaveJobMessage(jobMessage))
							messages.Add(jobMessage);
					}
					else if (message is MessageProfile)
					{
						var p = (MessageProfile)message;
						new UserService().UpdateUserProfile(_email, p.Name, p.Phone, p.Note, new DateTime(p.CreateDate, DateTimeKind.Utc), p.ForceGpsTracking, p.Permissions);
						profile = true;
					}
					else if (message is MessageJobTemplates)
					{
						new JobTemplateService().InsertJobTemplates(((MessageJobTemplates)message).Templates.Select(t => ToJob(t, userId)).ToList(), userId);
						templates = true;
					}
					else if (message is MessageNewBarcodes)
					{
						IBarcodeService barcodeService = new BarcodeService();
						foreach (var barcode in ((MessageNewBarcodes)message).Barcodes)
							barcodeService.InsertBarcode(ToBarcode(barcode));
						barcodes = true;
					}
					else if (message is MessageDeletedCollectBarcodes)
					{
						IBarcodeService barcodeService = new BarcodeService();
						foreach (var barcode in ((MessageDeletedCollectBarcodes)message).Barcodes)
							barcodeService.DeleteBarcode(ToBarcode(barcode));
						barcodes = true;
					}
					else if (message is MessageCustomField)
					{
						var f = (MessageCustomField)message;
						new CustomFieldsService().InsertCustomField(new CustomField { CustomFieldId = f.Id, JobId = f.JobId, CustomFieldTypeId = f.CustomFieldTypeId, Name = f.Name, Order = f.Order, Value = f.Value, Required = f.Required, AttachmentId = f.AttachmentUniqueId });
						customFields = true;
					}
					else if (message is MessageDeletedCustomFields)
					{
						ICustomFieldsService customFieldsService = new CustomFieldsService();
						foreach (var customFieldId in ((MessageDeletedCustomFields)message).DeletedCustomFields)
							customFieldsService.DeleteCustomField(customFieldId);
						customFields = true;
					}
					else if (message is MessageGuidedRoutes)
					{
						var routes = ((MessageGuidedRoutes)message).GuidedRoutes.Select(r => new GuidedRoute { RouteId = r.Id, UserId = userId, FileName = r.FileName, Hash = r.Hash }).ToList();
						new GuidedRouteService().InsertGuidedRoutes(routes, userId);
						guidedRoutes = true;
					}
					else if (message is MessageAddressInfos)
					{
						var receivedAddresses = ((MessageAddressInfos)message).Addresses.Select(a => new Address { AddressId = a.Id, UserId = userId, Name = a.Name, Hash = a.Hash, NewVersion = true }).ToList();
						new AddressService().InsertAddresses(receivedAddresses, userId);
						addresses = true;
					}
					else if (message is MessageOfflineJobId)
					{
						var o = (MessageOfflineJobId)message;
						var offlineJobId = jobService.UpdateOfflineJob(o.OfflineId, o.JobId, userId);
						// Unlike the other kinds, OnOfflineJob is raised at once inside the loop,
						// and only when a local offline job was matched.
						if (offlineJobId.HasValue && OnOfflineJob != null)
							OnOfflineJob(offlineJobId.Value, o.JobId);
					}
					else if (message is MessageDefaultResponse)
					{
						var response = (MessageDefaultResponse)message;
						// The container is read before deletion so its type can still be checked.
						var acknowledged = JobDispatchDatabase.GetSerializedContainer(response.ContainerId);
						JobDispatchDatabase.DeleteSerializedContainer(response.ContainerId);
						// An acknowledged MessageGetJobs request marks the end of a job
						// synchronisation.
						if (acknowledged != null && acknowledged.SerializedType == (ushort)MessageType.MessageGetJobs)
							syncDone = true;
						if (OnDefaultResponse != null)
							OnDefaultResponse(response.DecodedSuccessfully);
					}
					else
					{
						Log.WarnFormat("Ignored unexpected {0} from server.", message);
					}
				}
				catch (Exception ex)
				{
					// A failing message does not stop the rest; its event flag stays unset unless
					// another message of that kind succeeds.
					Log.Error(string.Format("Storing {0} from server failed.", message), ex);
				}
			}

			if (profile && OnProfile != null)
				OnProfile();
			if (jobs.Count > 0 && OnJobs != null)
				OnJobs(jobs);
			if (messages.Count > 0 && OnMessages != null)
				OnMessages(messages);
			if (barcodes && OnBarcode != null)
				OnBarcode();
			if (customFields && OnCustomFields != null)
				OnCustomFields();
			if (templates && OnJobTemplate != null)
				OnJobTemplate();
			if (guidedRoutes && OnGuidedRoute != null)
				OnGuidedRoute();
			if (addresses && OnAddress != null)
				OnAddress();
			// Raised last, after all stored changes have been announced.
			if (syncDone && OnJobsSyncDone != null)
				OnJobsSyncDone();
		}

		/// <summary>
		/// A job, task or template as the server sends it. Missing dates arrive as 0 ticks and a
		/// job without parent with ParentId 0 or less; a routed task gets the path of its route's
		/// file.
		/// </summary>
		static Job ToJob(MessageJobV11 message, long userId)
		{
			var job = new Job
			{
				JobId = message.JobId,
				UserId = userId,
				ParentId = message.ParentId > 0 ? message.ParentId : (long?)null,
				SortNumber = message.SortNumber,
				Name = message.Name,
				Details = message.Details,
				ContactName = message.ContactName,
				ContactPhone = message.ContactPhone,
				DestinationText = message.DestinationText,
				DestinationPointLatitude = message.DestinationPointLatitude,
				DestinationPointLongitude = message.DestinationPointLongitude,
				JobStatusId = message.JobStatusId,
				JobTypeId = message.JobTypeId,
				ArrivalDate = ToDate(message.ArrivalDate),
				DepartureDate = ToDate(message.DepartureDate),
				LastUpdateDate = new DateTime(message.LastUpdateDate, DateTimeKind.Utc),
				CollectBarCodes = message.BarcodeCollect,
				TaskOrderValidation = message.TaskOrderVal,
				StartTimeValidation = message.StartTimeVal,
				CompleteJobInRadiusValidation = message.CompleteJobInRadiusVal,
				TemplateId = message.TemplateId,
				OfflineId = string.IsNullOrEmpty(message.OfflineId) ? null : message.OfflineId,
				RouteId = message.RouteId
			};
			// The route's file path comes from routes already stored, so if the route arrives
			// later in the same container, the job keeps a null path.
			if (job.RouteId > 0)
			{
				var route = new GuidedRouteService().GetGuidedRoute(job.RouteId, userId);
				job.RouteFilePath = route != null ? route.FilePath : null;
			}
			return job;
		}

		/// <summary>
		/// The older job message, without offline id, template (-1) and route (-1).
		/// </summary>
		static MessageJobV11 ToJobV11(MessageJob job)
		{
			return new MessageJobV11(job.JobId, null, job.ParentId, job.SortNumber, job.Name, job.Details, job.ContactName, job.ContactPhone, job.DestinationText,
				job.DestinationPointLatitude, job.DestinationPointLongitude, job.JobStatusId, job.JobTypeId, job.ArrivalDate, job.DepartureDate, job.LastUpdateDate,
				job.BarcodeCollect, job.TaskOrderVal, job.StartTimeVal, job.CompleteJobInRadiusVal, -1, -1);
		}

		static DateTime? ToDate(long ticks)
		{
			// For example, 0 ticks gives null, and any positive tick count gives a UTC date.
			return ticks > 0 ? new DateTime(ticks, DateTimeKind.Utc) : (DateTime?)null;
		}

		static Barcode ToBarcode(Server.Messaging.Messages.Barcode barcode)
		{
			return new Barcode
			{
				BarcodeId = barcode.BarcodeId,
				BarcodeValue = barcode.BarcodeValue,
				TaskId = barcode.JobId,
				Scanned = barcode.ScanDate.Ticks > 0 ? barcode.ScanDate : (DateTime?)null
			};
		}

		#endregion
	}
}
