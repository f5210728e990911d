/*
 * Queues commands as OfflineMessage rows holding a JSON payload and later replays them through
 * ICommunicationMessagesService. InsertUpdateMessage and DeleteMessage share one static lock, so
 * their reads and writes do not interleave across instances. SendOfflineMessages loads the rows
 * queued for a user and an offline job task. It deserializes each row by its command type,
 * retargets it at the server job task id, sends it, and deletes the row once the send returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Model;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class OfflineMessageService : BaseDatabaseService, IOfflineMessageService
    {
        private static readonly Logger Log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Static, so the lock covers every instance of the service in the process, not just one
        /// object.
        /// </summary>
        private static readonly object Locker = new object();

        #region Constructor

        public OfflineMessageService()
            : base(Log)
        {

        }

        #endregion

        /// <summary>
        /// The lookup matches user, job and the exact serialized payload text. An update therefore
        /// only happens when an identical payload is already stored.
        /// </summary>
        public OfflineMessage GetOfflineMessage(long userId, long jobId, string serializedObject)
        {
            Log.InfoFormat("Retrieving offline message with JobId: '{0}' from database.", jobId);
            OfflineMessage offlineMessage = null;
            UseDatabase(() =>
            {
                offlineMessage = JobDispatchDatabase.GetOfflineMessage(userId, jobId, serializedObject);
            });

            return offlineMessage;
        }

        public bool InsertUpdateMessage(OfflineMessage message)
        {
            lock (Locker)
            {
                if (message != null)
                {
                    Action action = null;
                    // The lookup runs inside the lock, so another caller cannot insert the same
                    // payload between this check and the write below.
                    OfflineMessage dbOfflineMessage = GetOfflineMessage(message.UserId, message.JobId, message.SerializedObject);
                    if (dbOfflineMessage != null)
                    {
                        if (action == null)
                        {
                            action = () =>
                            {
                                // Copying the stored Id onto the incoming message makes the update
                                // hit the existing row instead of adding a second one.
                                message.Id = dbOfflineMessage.Id;
                                JobDispatchDatabase.UpdateOfflineMessage(message);
                            };
                        }
                        UseDatabase(action);
                    }
                    else
                    {
                        // The insert must report exactly one affected row. Any other count makes
                        // the method return false. A null message also returns false.
                        long count = JobDispatchDatabase.InsertOfflineMessage(message);
                        if (count != 1)
                        {
                            return false;
                        }
                    }

                    return true;
                }
                else
                    return false;
            }
        }

        public bool DeleteMessage(long offlineMessageId)
        {
            lock (Locker)
            {
                bool ret = false;
                UseDatabase(() =>
				{
                    long count = JobDispatchDatabase.DeleteOfflineMessage(offlineMessageId);
                    // ret stays false unless exactly one row was removed. For example, an id with
                    // no row gives count 0 and false.
                    ret = count == 1;
                });
        	
				return ret;
			}
		}

			/// <summary>
			/// Replays queued rows for offlineJobTaskId, but sends them under serverJobTaskId.
			/// Exceptions are logged, not rethrown.
			/// </summary>
			public void SendOfflineMessages(ICommunicationMessagesService communicationMessagesService, long userId, long offlineJobTaskId, long serverJobTaskId)
		{
            try
	        {
                List<OfflineMessage> offlineMessages = new List<OfflineMessage>();
                UseDatabase(() =>
                {
                    offlineMessages = JobDispatchDatabase.GetOfflineMessages(userId, offlineJobTaskId);
                });

				foreach (OfflineMessage offlineMessage in offlineMessages)
				{
					switch (offlineMessage.MessageType)
					{
                        
						case Command.ChangeJobStatus:

									// A null result, such as a payload of "null", skips both the
									// send and the delete, so that row stays queued for a later
									// pass.
									ChangeJobStatusModel changeJobStatusModel = JsonConvert.DeserializeObject<ChangeJobStatusModel>(offlineMessage.SerializedObject);

									if (changeJobStatusModel != null)
									{
                                        communicationMessagesService.SendChangeJobStatus(serverJobTaskId, changeJobStatusModel.UserId,
											changeJobStatusModel.JobStatus, changeJobStatusModel.Location, changeJobStatusModel.MessageId,
											changeJobStatusModel.AttachmentType, changeJobStatusModel.AttachmentFileName, changeJobStatusModel.TimeStamp);

									    // The row is deleted only after the send call returns. If
									    // a send throws, the catch below ends the whole loop, and
									    // this row and every row after it stay queued.
									    DeleteMessage(offlineMessage.Id);
									}
									break;

						case Command.SendMessage:

                            SendJobMessageModel sendJobMessageModel = JsonConvert.DeserializeObject<SendJobMessageModel>(offlineMessage.SerializedObject);

									if (sendJobMessageModel != null)
									{
                                        // Rewriting JobId moves the message from the id it was
                                        // queued under to serverJobTaskId before it is sent.
                                        sendJobMessageModel.Message.JobId = serverJobTaskId;
                                        communicationMessagesService.SendJobMessage(sendJobMessageModel.Message,
											sendJobMessageModel.AttachmentType, sendJobMessageModel.AttachmentFileName, sendJobMessageModel.UserId);
										DeleteMessage(offlineMessage.Id);
									}
							break;

						case Command.SendAttachment:

                            SendAttachmentModel sendAttachmentModel = JsonConvert.DeserializeObject<SendAttachmentModel>(offlineMessage.SerializedObject);

									if (sendAttachmentModel != null)
									{
                                        communicationMessagesService.SendAttachment(sendAttachmentModel.MessageId, sendAttachmentModel.AttachmentPath, sendAttachmentModel.UserId, serverJobTaskId);
										DeleteMessage(offlineMessage.Id);
									}
							break;

											// CreateBarcode rows are neither sent nor deleted, so
											// they remain in the table after every pass.
											case Command.CreateBarcode:
												break;

						case Command.DeleteBarcode:

									BarcodeModel barcodeModel = JsonConvert.DeserializeObject<BarcodeModel>(offlineMessage.SerializedObject);

									if (barcodeModel != null)
									{
                                        // The barcode's TaskId is pointed at serverJobTaskId
                                        // before the delete is sent.
                                        barcodeModel.Barcode.TaskId = serverJobTaskId;
                                        communicationMessagesService.DeleteBarcode(barcodeModel.Barcode, barcodeModel.UserId);
										DeleteMessage(offlineMessage.Id);
									}
							break;

						case Command.SendCustomFields:

                            SendCustomFieldsModel sendCustomFieldsModel = JsonConvert.DeserializeObject<SendCustomFieldsModel>(offlineMessage.SerializedObject);

									if (sendCustomFieldsModel != null)
									{
                                        sendCustomFieldsModel.CustomField.JobId = serverJobTaskId;
                                        // Each queued row carries one custom field, which is
                                        // wrapped in a one-item list for the list-taking send
                                        // call.
                                        communicationMessagesService.SendCustomFields(new System.Collections.Generic.List<CustomField> { sendCustomFieldsModel.CustomField },
											sendCustomFieldsModel.UserId);
										DeleteMessage(offlineMessage.Id);
									}
							break;

						case Command.SendBarcodes:

                            BarcodeModel sendBarcodeModel = JsonConvert.DeserializeObject<BarcodeModel>(offlineMessage.SerializedObject);

									if (sendBarcodeModel != null)
									{
                                        sendBarcodeModel.Barcode.TaskId = serverJobTaskId;
                                        // As with custom fields, the single stored barcode is sent
                                        // as a one-item list under the server task id.
                                        communicationMessagesService.SendBarcodes(new System.Collections.Generic.List<Barcode> { sendBarcodeModel.Barcode }, sendBarcodeModel.UserId);
										DeleteMessage(offlineMessage.Id);
									}
							break;
					}
				}
	        }
	        catch (Exception ex)
	        {
                Log.ErrorFormat("SendOfflineMessages - SendOfflineMessages failed. {0}", ex);
	        }
		}
	}
}
