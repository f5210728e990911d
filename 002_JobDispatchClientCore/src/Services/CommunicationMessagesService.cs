/*
 * Turns client requests and user actions into server messages and stores them locally instead of
 * sending them. Most methods wrap a message in a MessageContainer and pass it to InsertContainer,
 * which serializes it with a message type, user id and priority into the database queue inside
 * UseDatabase. Where the job or task id is negative, the request is instead serialized to JSON
 * with a model class and stored through the offline message service, keyed by that id and message
 * type. InsertContainer also skips a GetJobs request when one for the same user is already queued.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;
using Rms.Models.Enums;
using Server.Messaging.Messages;
using Server.Messaging.Messages.Base;
using Logger = JobDispatch.Client.Core.Utils.Logger;
using Barcode = JobDispatch.Client.Core.Business.Model.Barcode;

namespace JobDispatch.Client.Core.Services
{
	public class CommunicationMessagesService : BaseDatabaseService, ICommunicationMessagesService
	{
		static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Both collaborators are created in the constructor rather than injected, so every
		/// instance gets its own offline-message and position services.
		/// </summary>
		private readonly IOfflineMessageService _offlineMessageService;
		private readonly IPositionService _positionService;

		public CommunicationMessagesService()
			: base(Log)
		{
			this._offlineMessageService = new OfflineMessageService();
			this._positionService = new PositionService();
		}

		/// <summary>
		/// The timestamp is a tick count, read as UTC only for the log line, and is forwarded
		/// unchanged in MessageGetJobs. If a GetJobs container for this user is already queued,
		/// InsertContainer drops this one.
		/// </summary>
		public void SendGetJobs(long timestamp, long userId)
		{
			Log.InfoFormat("Retrieving jobs, timestamp: {0}", new DateTime(timestamp, DateTimeKind.Utc).ToString("yyyy-MM-dd HH:mm:ss.fff"));
			var container = new MessageContainer(new List<MessageBase> { new MessageGetJobs(timestamp) })
				{
					RequestingResponse = true
				};

			this.InsertContainer(container, (ushort)MessageType.MessageGetJobs, userId);
		}

		public void SendGetTemplates(long userId)
		{
			Log.InfoFormat("Retrieving templates, timestamp: {0}", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			var container = new MessageContainer(new List<MessageBase> { new MessageGetJobTemplates() })
				{
					RequestingResponse = true
				};

			this.InsertContainer(container, (ushort)MessageType.MessageGetTemplates, userId);
		}

		public void SendCreateJob(Job job, long userId)
		{
			Log.InfoFormat("Creating local job: {0}.", job);
			// Missing arrival or departure dates are sent as 0 ticks, and a null ParentId is sent
			// as 0.
			var arrivalDate = job.ArrivalDate.HasValue ? job.ArrivalDate.Value.Ticks : 0;
			var departureDate = job.DepartureDate.HasValue ? job.DepartureDate.Value.Ticks : 0;
			var lastUpdateDate = job.LastUpdateDate.Ticks;

			var container = new MessageContainer(new List<MessageBase>
			{
				new MessageJobV11(job.JobId, job.OfflineId, job.ParentId ?? 0, job.SortNumber, job.Name, job.Details, job.ContactName, job.ContactPhone, job.DestinationText,
					job.DestinationPointLatitude, job.DestinationPointLongitude, job.JobStatusId, job.JobTypeId, arrivalDate, departureDate, lastUpdateDate, job.CollectBarCodes,
					job.TaskOrderValidation, job.StartTimeValidation, job.CompleteJobInRadiusValidation, job.TemplateId, job.RouteId)
			})
			{
				RequestingResponse = true
			};

			this.InsertContainer(container, (ushort)MessageType.MessageCreatedJob, userId);
		}

		public void SendGetProfile(long userId)
		{
			Log.InfoFormat("Sending GetProfile message to server.");
			var container = new MessageContainer(new List<MessageBase> { new MessageGetProfile() })
				{
					RequestingResponse = true
				};

			this.InsertContainer(container, (ushort)MessageType.MessageGetProfile, userId);
		}

		public void SendGetAddresses(long userId)
		{
			Log.InfoFormat("Retrieving guided routes, timestamp: {0}", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			var container = new MessageContainer(new List<MessageBase> { new MessageGetAddressInfos() })
				{
					RequestingResponse = true
				};

			this.InsertContainer(container, (ushort)MessageType.GetAddressInfos, userId);
		}

		/// <summary>
		/// A negative jobId stores the request offline; any other id queues a status-change message
		/// at high priority.
		/// </summary>
		public void SendChangeJobStatus(long jobId, long userId, JobStatusEnum jobStatus, CyradexLocation location, string messageId, AttachmentTypeEnum attachmentType, string attachmentFileName, long timeStamp = -1)
		{
			// A null location becomes a placeholder at 0,0 stamped with the current time, with -1
			// accuracy, speed and bearing, so the log and the online message always have values.
			var actualLocation = location ?? new CyradexLocation(0, 0, DateTime.UtcNow, -1, -1, -1, 0);

			Log.InfoFormat("Changing job status, jobId: {0}, userId: {1}, jobStatus: {2}, latitude: {3}, longitude: {4}, accuracy: {5}, speed: {6}, bearing: {7}, provider: {8}, message ID: {9}",
				jobId, userId, jobStatus, actualLocation.Latitude, actualLocation.Longitude, actualLocation.Accuracy, actualLocation.Speed, actualLocation.Bearing, actualLocation.Provider, messageId);

			if (jobId < 0)
			{
				// This branch serializes the location argument as given, so a null location stays
				// null, and it stamps the current UTC ticks without reading timeStamp.
				var serializedObject = JsonConvert.SerializeObject(new ChangeJobStatusModel(jobId, userId, jobStatus, location, messageId, attachmentType, attachmentFileName, DateTime.UtcNow.Ticks));

				this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
				{
					JobId = jobId,
					UserId = userId,
					MessageType = (ushort)MessageType.MessageJobStatusChange,
					SerializedObject = serializedObject
				});
			}
			else
			{
				var container = new MessageContainer(new List<MessageBase>
				{
					new MessageJobStatusChangeV9(jobId, messageId, (int) jobStatus, timeStamp > -1 ? timeStamp : DateTime.UtcNow.Ticks, actualLocation.Latitude,
						actualLocation.Longitude, actualLocation.Date.Ticks, actualLocation.Accuracy, actualLocation.Speed, actualLocation.Bearing,
						actualLocation.Provider, (int)attachmentType, attachmentFileName)
				})
				{
					RequestingResponse = true
				};

				this.InsertContainer(container, (ushort)MessageType.MessageJobStatusChange, userId, ContainerPriority.High);
			}
		}

		/// <summary>
		/// Sends positions in batches of at most 512 at low priority, deleting each position from
		/// the local store as it is added to a batch. With 1100 positions the batches are 512, 512
		/// and 76; an empty list queues nothing.
		/// </summary>
		public void SendPositions(IList<Position> positions, long userId)
		{
			var workforcePositions = new List<WorkforcePositionV8>();

			var positionsCount = positions.Count;
			var currentBulkSize = 0;

			foreach (var item in positions)
			{
				//split the associatedIds into strings and convert those strings to longs
				var associatedIds = new long[0];
				if (!string.IsNullOrEmpty(item.AssociatedJobIds))
					associatedIds = ((item.AssociatedJobIds.Split(',')).Select(long.Parse)).Where(i => i > 0).ToArray();

				var workforcePosition = new WorkforcePositionV8(item.Latitude, item.Longitude, item.Timestamp.Ticks, (float)item.Accuracy, item.Speed, item.Bearing, item.Provider, item.SessionId, associatedIds);

				workforcePositions.Add(workforcePosition);

				//delete position here, one by one, to avoid the cost of deleting all positions at once
				this._positionService.DeletePosition(item);

				currentBulkSize++;

				// every bulk has at most 512 of positions
				if (currentBulkSize == 512 || positionsCount == currentBulkSize)
				{
					var container = new MessageContainer(new List<MessageBase>
					{
						new MessageWorkforcePositionsV8(workforcePositions)
					})
					{
						RequestingResponse = true
					};

					//insert container to internal database Queue
					this.InsertContainer(container, (ushort) MessageType.WorkforcePositionsV7, userId, ContainerPriority.Low);

					workforcePositions.Clear();

					// Subtracting the flushed batch keeps positionsCount equal to what is left; in
					// the 1100 example it goes 1100, 588, 76.
					positionsCount -= currentBulkSize;
					currentBulkSize = 0;
				}
			}
		}

		/// <summary>
		/// A negative JobId stores the message, attachment details and user offline; any other id
		/// queues a MessageJobMessageV9 built from the message's text, creation time and location
		/// fields.
		/// </summary>
		public void SendJobMessage(JobMessage message, AttachmentTypeEnum attachmentType, string attachmentFileName, long userId)
		{
			Log.InfoFormat("Sending {0}", message);

			if (message.JobId < 0)
			{
				var serializedObject = JsonConvert.SerializeObject(new SendJobMessageModel
				{
					Message = message,
					AttachmentType = attachmentType,
					AttachmentFileName = attachmentFileName,
					UserId = userId
				});

				this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
				{
					JobId = message.JobId,
					UserId = userId,
					MessageType = (ushort)MessageType.MessageJobMessage,
					SerializedObject = serializedObject
				});
			}
			else
			{
				var container = new MessageContainer(new List<MessageBase>
				{
					new MessageJobMessageV9(
						message.JobId,
						message.MessageUniqueId,
						"Not Used on Client Side", // Id of job message on server, will be filled from server
						message.Message,
						message.CreatedDate.Ticks,
						"Not Used on Client Side", // Id of job message on mobile, used when JobMessage.MessageType is Answer, but where are no answers on mobile, so no need to send this.
						(int) attachmentType,
						attachmentFileName,
						message.Latitude,
						message.Longitude,
						message.Timestamp.Ticks,
						message.Accuracy,
						message.Speed,
						message.Bearing,
						message.Provider
						)
				})
				{
					RequestingResponse = true
				};

				this.InsertContainer(container, (ushort)MessageType.MessageJobMessage, userId);
			}
		}

		/// <summary>
		/// Does nothing for a null or empty path. For a negative jobId only the path is stored
		/// offline, not the file contents.
		/// </summary>
		public void SendAttachment(string messageId, string attachmentPath, long userId, long jobId)
		{
			if (string.IsNullOrEmpty(attachmentPath))
				return;

			if (jobId < 0)
			{
				var serializedObject = JsonConvert.SerializeObject(new SendAttachmentModel
				{
					MessageId = messageId,
					AttachmentPath = attachmentPath,
					UserId = userId
				});

				this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
				{
					JobId = jobId,
					UserId = userId,
					MessageType = (ushort)MessageType.MessageAttachmentPart,
					SerializedObject = serializedObject
				});
			}
			else
			{
				// The file is read in parts and each part is queued as its own container, so a 600
				// KB file yields parts of 256, 256 and 88 KB. An empty file queues nothing and
				// logs 0 bytes, and File.Open throws if the file is missing.
				using (var stream = File.Open(attachmentPath, FileMode.Open, FileAccess.Read))
				{
					var attachmentLength = 0;
					int bytesRead;
					var buffer = new byte[256 * 1024]; // 256 KB per part

					while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) > 0)
					{
						attachmentLength += bytesRead;
						// The part that brings the stream position to the end of the file is
						// flagged as the last one.
						var isLast = stream.Position == stream.Length;
						// A full read passes the buffer as is; a short final read is trimmed to
						// bytesRead with Take so no stale bytes follow the data.
						var attachmentPart = new MessageAttachmentPart(messageId, bytesRead == buffer.Length ? buffer : buffer.Take(bytesRead).ToArray(), isLast);

						//create foreground operation container
						var container = new MessageContainer(new List<MessageBase>
						{
							attachmentPart
						})
						{
							RequestingResponse = true
						};

						this.InsertContainer(container, (ushort) MessageType.MessageAttachmentPart, userId);
					}

					// A null messageId is logged as an empty string.
					Log.InfoFormat("Attachment sent, messageId={0}, attachment={1} bytes.", messageId ?? string.Empty, attachmentLength);
				}
			}
		}

		/// <summary>
		/// Barcodes are split by the sign of TaskId: negative ones are stored offline one per
		/// barcode, positive ones go together in a single MessageNewBarcodes. A barcode with TaskId
		/// 0 matches neither filter and is not sent.
		/// </summary>
		public void SendBarcodes(IList<Barcode> barcodes, long userId)
		{
			Log.InfoFormat("Sending scanned barcodes: {0}", string.Join(",", barcodes));
			var offlineBarcodes = barcodes.Where(b => b.TaskId < 0).ToList();
			var onlineBarcodes = barcodes.Where(b => b.TaskId > 0).ToList();

			if (offlineBarcodes.Any())
			{
				foreach (var barcode in offlineBarcodes)
				{
					var serializedObject = JsonConvert.SerializeObject(new BarcodeModel()
					{
						UserId = userId,
						Barcode = barcode
					});

					this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
					{
						JobId = barcode.TaskId,
						UserId = userId,
						MessageType = (ushort)MessageType.MessageNewBarcodes,
						SerializedObject = serializedObject
					});
				}
			}

			if (onlineBarcodes.Any())
			{
				// A null Scanned value is sent as the default of its type.
				var messageBarcodes = onlineBarcodes.Select(barcode => new Server.Messaging.Messages.Barcode(barcode.BarcodeId, barcode.BarcodeValue, barcode.Scanned.GetValueOrDefault(), barcode.TaskId)).ToList();

				var container = new MessageContainer(new List<MessageBase>
				{
					new MessageNewBarcodes(messageBarcodes)
				})
				{
					RequestingResponse = true
				};

				this.InsertContainer(container, (ushort)MessageType.MessageNewBarcodes, userId);
			}
		}

		/// <summary>
		/// A negative TaskId stores the deletion offline; any other TaskId, including 0, queues a
		/// delete message holding just this barcode.
		/// </summary>
		public void DeleteBarcode(Barcode barcode, long userId)
		{
			Log.InfoFormat("Delete barcode: {0}", barcode);

			if (barcode.TaskId < 0)
			{
				var serializedObject = JsonConvert.SerializeObject(new BarcodeModel()
				{
					UserId = userId,
					Barcode = barcode
				});

				this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
				{
					JobId = barcode.TaskId,
					UserId = userId,
					MessageType = (ushort)MessageType.MessageDeleteBarCode,
					SerializedObject = serializedObject
				});
			}
			else
			{
				var messageBarcode = new Server.Messaging.Messages.Barcode(barcode.BarcodeId, barcode.BarcodeValue, barcode.Scanned.GetValueOrDefault(), barcode.TaskId);

				var container = new MessageContainer(new List<MessageBase>
				{
					new MessageDeletedCollectBarcodes(new List<Server.Messaging.Messages.Barcode>
					{
						messageBarcode
					})
				})
				{
					RequestingResponse = true
				};

				this.InsertContainer(container, (ushort) MessageType.MessageDeleteBarCode, userId);
			}
		}

		/// <summary>
		/// Unlike the single-barcode overload, this does not split by TaskId: every barcode,
		/// offline ones included, goes into one delete message. An empty list still queues a
		/// container with no barcodes.
		/// </summary>
		public void DeleteBarcodes(IList<Barcode> barcodes, long userId)
		{
			Log.InfoFormat("Delete barcodes: {0}", string.Join(",", barcodes));
			var messageBarcodes = barcodes.Select(barcode => new Server.Messaging.Messages.Barcode(barcode.BarcodeId, barcode.BarcodeValue, barcode.Scanned.GetValueOrDefault(), barcode.TaskId)).ToList();

			//create foreground operation container
			var container = new MessageContainer(new List<MessageBase>
			{
				new MessageDeletedCollectBarcodes(messageBarcodes)
			})
			{
				RequestingResponse = true
			};

			this.InsertContainer(container, (ushort)MessageType.MessageDeleteBarCode, userId);
		}

		/// <summary>
		/// location is dereferenced with no null substitute, so it must not be null. The container
		/// is built from the single message and RequestingResponse is not set, unlike the other
		/// senders.
		/// </summary>
		public void SendUserStatus(int userStatusType, long statusChangeDate, CyradexLocation location, long userId, string address)
		{
			Log.InfoFormat("Sending user status message: UserId: {0} Status: {1}", userId, userStatusType);

			//create user status message
			MessageContainer container = new MessageContainer(new MessageUserStatusV9(userStatusType, statusChangeDate, location.Latitude, location.Longitude, location.Date.Ticks, location.Accuracy, location.Speed, location.Bearing, location.Provider, address));

			InsertContainer(container, (ushort)MessageType.MessageUserStatus, userId);
		}

		/// <summary>
		/// Each field is handled on its own: a negative JobId is stored offline, and any other id
		/// queues one MessageCustomField container per field.
		/// </summary>
		public void SendCustomFields(List<CustomField> customFields, long userId)
		{
			Log.InfoFormat("Sending custom fields message: {0}", string.Join(",", customFields));

			foreach (var customField in customFields)
			{
				if (customField.JobId < 0)
				{
					var serializedObject = JsonConvert.SerializeObject(new SendCustomFieldsModel()
					{
						UserId = userId,
						CustomField = customField
					});

					this._offlineMessageService.InsertUpdateMessage(new OfflineMessage()
					{
						JobId = customField.JobId,
						UserId = userId,
						MessageType = (ushort)MessageType.MessageCustomField,
						SerializedObject = serializedObject
					});
				}
				else
				{
					//create custom field message
					var container = new MessageContainer(new MessageCustomField(customField.CustomFieldId, customField.JobId, customField.CustomFieldTypeId, customField.Name, customField.Order, customField.Value, customField.Required, customField.AttachmentId));

					//insert container to internal database Queue
					InsertContainer(container, (ushort)MessageType.MessageCustomField, userId);
				}
			}
		}

		public void SendGetGuidedRoutes(long userId)
		{
			Log.InfoFormat("Retrieving guided routes, timestamp: {0}", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			var container = new MessageContainer(new List<MessageBase> { new MessageGetGuidedRoutes() })
			{
				RequestingResponse = true
			};

			this.InsertContainer(container, (ushort) MessageType.MessageGetGuidedRoutes, userId);
		}

		/// <summary>
		/// Priority is Normal unless a caller passes one; status changes pass High and position
		/// batches pass Low. The log line lists the type of every message in the container.
		/// </summary>
		void InsertContainer(MessageContainer container, ushort serializedType, long userId, ContainerPriority priority = ContainerPriority.Normal)
		{
			Log.InfoFormat("Storing container message type: {0} for user:{1} to database Queue.", string.Join(", ", container.Messages.Select(m => ((MessageType)m.SerializedType).ToString()).ToList()), userId);

			UseDatabase(() =>
			{
				// Only GetJobs requests are deduplicated, and the check and the insert run inside
				// the same UseDatabase call.
				if (serializedType == (ushort) MessageType.MessageGetJobs)
				{
					//skip if a GetJobs container for this user is already waiting in the queue
					if (JobDispatchDatabase.ExistGetJobsSerializedContainer(userId))
						return;
				}

				// The container is stored with its priority, serialized type and user id, so it
				// can be matched by user, as the GetJobs check does.
				var serializedContainer = new SerializedContainer(container, priority, serializedType, 0, userId);
				JobDispatchDatabase.InsertSerializedContainer(serializedContainer);
			});
		}
	}
}
