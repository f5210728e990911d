/*
 * Pairs a custom field with the id of the user sending it.
 */
namespace JobDispatch.Client.Core.Business.Model
{
    public class SendCustomFieldsModel
    {
        public CustomField CustomField { get; set; }

        public long UserId { get; set; }
    }
}
