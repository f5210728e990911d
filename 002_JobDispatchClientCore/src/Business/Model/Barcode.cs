using System;
using JobDispatch.Client.Core.Business.Contracts;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// A barcode to collect on a task; TaskId is the task's JobId and Scanned stays null until the
	/// barcode is scanned.
	/// </summary>
	[Table("Barcode")]
	public class Barcode : BusinessEntityBase
	{
		public long BarcodeId { get; set; }

		public string BarcodeValue { get; set; }

		public long TaskId { get; set; }

		public DateTime? Scanned { get; set; }

		public override string ToString()
		{
			return string.Format("Barcode[Id:{0},BarcodeId:{1},BarcodeValue:'{2}',TaskId:{3},Scanned:{4}]",
				Id, BarcodeId, BarcodeValue, TaskId, Scanned == null ? "(empty)" : Scanned.Value.ToString("yyyy-MM-dd HH:mm:ss.fff"));
		}
	}
}
