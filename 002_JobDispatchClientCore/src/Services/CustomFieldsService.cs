/*
 * Wraps the local database calls for custom fields attached to tasks, and hands a task's fields to
 * the communication messages service for sending. Each read and write runs inside UseDatabase from
 * the base class; the delegate stores its result in a local, which is returned afterwards.
 * InsertCustomField works as an upsert keyed on CustomFieldId, using GetCustomField to choose
 * between update and insert. SendCustomFields reads a task's fields through GetCustomFields and
 * passes them on with the user id.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;

namespace JobDispatch.Client.Core.Services
{
    public class CustomFieldsService : BaseDatabaseService, ICustomFieldsService
    {
        private static readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Created directly in the constructor, so each instance of this service sends through its
        /// own CommunicationMessagesService.
        /// </summary>
        private readonly ICommunicationMessagesService _communicationMessagesService;

        public CustomFieldsService()
            : base(_log)
        {
            _communicationMessagesService = new CommunicationMessagesService();
        }

        #region Methods

        /// <summary>
        /// The list stays null unless the database delegate assigns it, so callers get exactly what
        /// the database call returned.
        /// </summary>
        public List<CustomField> GetCustomFields(long taskId)
        {
            List<CustomField> customFields = null;
            UseDatabase(() => customFields = JobDispatchDatabase.GetCustomFields(taskId));

            return customFields;
        }

        public CustomField GetCustomField(long customFieldId)
        {
            CustomField customField = null;
            UseDatabase(() => customField = JobDispatchDatabase.GetCustomField(customFieldId));

            return customField;
        }

        /// <summary>
        /// Despite the name this is an upsert: when a row with the same CustomFieldId already
        /// exists, that stored record is updated instead of a second one being inserted.
        /// </summary>
        public bool InsertCustomField(CustomField customField)
        {
            _log.InfoFormat("InsertUpdateCustomField: {0}", customField.ToString());

            var isInserted = false;
            UseDatabase(() =>
            {
                // The stored record keeps its own identity while the seven properties below are
                // copied onto it from the incoming field.
                var dbCustomField = GetCustomField(customField.CustomFieldId);
                if (dbCustomField != null)
                {
                    dbCustomField.JobId = customField.JobId;
                    dbCustomField.CustomFieldTypeId = customField.CustomFieldTypeId;
                    dbCustomField.Name = customField.Name;
                    dbCustomField.Order = customField.Order;
                    dbCustomField.Value = customField.Value;
                    dbCustomField.Required = customField.Required;
                    dbCustomField.AttachmentId = customField.AttachmentId;                    
                    // In both branches the result is true only when the database reports more than
                    // zero affected rows.
                    isInserted = JobDispatchDatabase.UpdateCustomField(dbCustomField) > 0;
                }
                else
                {
                    isInserted = JobDispatchDatabase.InsertCustomField(customField) > 0;
                }
            });

            return isInserted;
        }

        public bool UpdateCustomField(CustomField customField)
        {
            var isUpdated = false;
            UseDatabase(() => { isUpdated = JobDispatchDatabase.UpdateCustomField(customField) > 0; });

            return isUpdated;
        }

        /// <summary>
        /// Returns true when at least one row for the task was removed; a task with no fields gives
        /// false, not an error.
        /// </summary>
        public bool DeleteCustomFields(long taskId)
        {
            _log.InfoFormat("DeleteCustomFields: TaskId={0}", taskId);

            var isDeleted = false;
            UseDatabase(() =>
            {
                var numberItemsDeleted = JobDispatchDatabase.DeleteCustomFields(taskId);
                if (numberItemsDeleted > 0)
                    isDeleted = true;
            });

            return isDeleted;
        }

        /// <summary>
        /// Same rule for a single field: an id with no stored row gives false.
        /// </summary>
        public bool DeleteCustomField(long customFieldId)
        {
            _log.InfoFormat("DeleteCustomFields: Id={0}", customFieldId);

            var isDeleted = false;
            UseDatabase(() =>
            {
                var numberItemsDeleted = JobDispatchDatabase.DeleteCustomField(customFieldId);
                if (numberItemsDeleted > 0)
                    isDeleted = true;
            });

            return isDeleted;
        }

        /// <summary>
        /// Sends only when the task has at least one stored field, so an empty task produces no
        /// message for the user.
        /// </summary>
        public void SendCustomFields(long taskId, long userId)
        {
            var customFields = GetCustomFields(taskId);
            if (customFields.Any())
                _communicationMessagesService.SendCustomFields(customFields, userId);
        }

        #endregion
    }
}
