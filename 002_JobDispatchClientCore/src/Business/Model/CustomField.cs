using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// A custom field of a task; JobId is the task's JobId and CustomFieldId the server's id.
	/// </summary>
	[Table("CustomField")]
	public class CustomField : BusinessEntityBase
	{
		public long CustomFieldId { get; set; }

		public long JobId { get; set; }

		public int CustomFieldTypeId { get; set; }

		public string Name { get; set; }

		public int Order { get; set; }

		public string Value { get; set; }

		public bool Required { get; set; }

		public string AttachmentId { get; set; }

		public override string ToString()
		{
			return string.Format("CustomField[Id:{0},CustomFieldId:{1},JobId:{2},CustomFieldTypeId:{3},Name:'{4}',Order:{5},Value:'{6}',Required:{7}]",
				Id, CustomFieldId, JobId, CustomFieldTypeId, Name, Order, Value, Required);
		}
	}
}
