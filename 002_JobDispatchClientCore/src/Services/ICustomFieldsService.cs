/*
 * Keeps custom fields by task id or field id: reads one or all of a task's fields, inserts,
 * updates and deletes them with a bool result each, and sends a task's fields for a user.
 */
namespace JobDispatch.Client.Core.Services
{
    public interface ICustomFieldsService
    {
        System.Collections.Generic.List<Business.Model.CustomField> GetCustomFields(long taskId);
        Business.Model.CustomField GetCustomField(long customFieldId);
        bool InsertCustomField(Business.Model.CustomField customField);
        bool DeleteCustomFields(long taskId);
        bool DeleteCustomField(long customFieldId);
        bool UpdateCustomField(Business.Model.CustomField customField);
        void SendCustomFields(long taskId, long userId);
    }
}
