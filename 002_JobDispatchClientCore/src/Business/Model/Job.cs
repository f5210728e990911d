using System;
using JobDispatch.Client.Core.Business.Contracts;
using JobDispatch.Client.Core.Services;
using JobDispatch.Client.Core.Utils;
using Rms.Models.Enums;
using SQLite;

namespace JobDispatch.Client.Core.Business.Model
{
	/// <summary>
	/// A job, a task (ParentId holds the parent's JobId) or a job template (TemplateId above -1),
	/// stored in the "Job" table. JobId is the server's id; jobs made on the device get negative ids
	/// until the server assigns theirs.
	/// </summary>
	[Table("Job")]
	public class Job : BusinessEntityBase
	{
		public Job()
		{
			// The column defaults of the table: an ordinary job or task with no route.
			TemplateId = -1;
			RouteId = -1;
		}

		public Job(
			long jobId,
			long userId,
			long? parentId,
			int sortNumber,
			string name,
			string details,
			string contactName,
			string contactPhone,
			string destinationText,
			int destinationPointLatitude,
			int destinationPointLongitude,
			int jobStatusId,
			int jobTypeId,
			DateTime? arrivalDate,
			DateTime? departureDate,
			DateTime lastUpdateDate,
			bool deleted,
			bool collectBarCodes,
			bool taskOrderValidation,
			bool startTimeValidation,
			bool completeJobInRadiusValidation,
			long templateId,
			string offlineId,
			long routeId,
			string routeFilePath)
		{
			JobId = jobId;
			UserId = userId;
			ParentId = parentId;
			SortNumber = sortNumber;
			Name = name;
			Details = details;
			ContactName = contactName;
			ContactPhone = contactPhone;
			DestinationText = destinationText;
			DestinationPointLatitude = destinationPointLatitude;
			DestinationPointLongitude = destinationPointLongitude;
			JobStatusId = jobStatusId;
			JobTypeId = jobTypeId;
			ArrivalDate = arrivalDate;
			DepartureDate = departureDate;
			LastUpdateDate = lastUpdateDate;
			Deleted = deleted;
			CollectBarCodes = collectBarCodes;
			TaskOrderValidation = taskOrderValidation;
			StartTimeValidation = startTimeValidation;
			CompleteJobInRadiusValidation = completeJobInRadiusValidation;
			TemplateId = templateId;
			OfflineId = offlineId;
			RouteId = routeId;
			RouteFilePath = routeFilePath;
		}

		public long JobId { get; set; }

		public long UserId { get; set; }

		public long? ParentId { get; set; }

		public int SortNumber { get; set; }

		public string Name { get; set; }

		public string Details { get; set; }

		public string ContactName { get; set; }

		public string ContactPhone { get; set; }

		public string DestinationText { get; set; }

		/// <summary>
		/// Cyradex integer (degrees × 100000), as CyradexProjection.ToCyradex gives it.
		/// </summary>
		public int DestinationPointLatitude { get; set; }

		public int DestinationPointLongitude { get; set; }

		public int JobStatusId { get; set; }

		public int JobTypeId { get; set; }

		/// <summary>
		/// UTC, like every date of this table.
		/// </summary>
		public DateTime? ArrivalDate { get; set; }

		public DateTime? DepartureDate { get; set; }

		public DateTime LastUpdateDate { get; set; }

		public bool Deleted { get; set; }

		public bool CollectBarCodes { get; set; }

		public bool TaskOrderValidation { get; set; }

		public bool StartTimeValidation { get; set; }

		public bool CompleteJobInRadiusValidation { get; set; }

		public long TemplateId { get; set; }

		public string OfflineId { get; set; }

		public long RouteId { get; set; }

		public string RouteFilePath { get; set; }

		/// <summary>
		/// The status group the job list sorts by: an accepted job whose arrival time has passed is
		/// delayed, a finished, closed or rejected one is done.
		/// </summary>
		[Ignore]
		public JobStatusIndicator Status
		{
			get
			{
				switch ((JobStatusEnum)JobStatusId)
				{
					case JobStatusEnum.JobAccepted:
						return ArrivalDate.HasValue && ArrivalDate.Value < DateTime.UtcNow
							? JobStatusIndicator.IndicateDelayed
							: JobStatusIndicator.IndicateAccepted;
					case JobStatusEnum.JobStarted:
						return JobStatusIndicator.IndicateInProgress;
					case JobStatusEnum.JobWasSuccessful:
					case JobStatusEnum.Closed:
					case JobStatusEnum.JobRejected:
						return JobStatusIndicator.IndicateDone;
					default:
						return JobStatusIndicator.IndicateAssigned;
				}
			}
		}

		/// <summary>
		/// ArrivalDate in device local time for display, or null when there is none.
		/// </summary>
		[Ignore]
		public string Arrival
		{
			get { return ToDisplayText(ArrivalDate); }
		}

		[Ignore]
		public string Departure
		{
			get { return ToDisplayText(DepartureDate); }
		}

		/// <summary>
		/// Dial URI of the contact phone, or null without a phone.
		/// </summary>
		[Ignore]
		public string UriCall
		{
			get { return string.IsNullOrEmpty(ContactPhone) ? null : "tel:" + ContactPhone; }
		}

		/// <summary>
		/// Map URI of the destination: a search for DestinationText, else the destination point,
		/// else null.
		/// </summary>
		[Ignore]
		public string UriLocation
		{
			get
			{
				if (!string.IsNullOrEmpty(DestinationText))
				{
					return "geo:0,0?q=" + Uri.EscapeDataString(DestinationText);
				}
				if (DestinationPointLatitude == 0 && DestinationPointLongitude == 0)
				{
					return null;
				}
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, "geo:{0},{1}",
					CyradexProjection.ToWgs84(DestinationPointLatitude), CyradexProjection.ToWgs84(DestinationPointLongitude));
			}
		}

		private static string ToDisplayText(DateTime? date)
		{
			return date.HasValue
				? DateTime.SpecifyKind(date.Value, DateTimeKind.Utc).ToLocalTime().ToString("dd.MM.yyyy - HH:mm")
				: null;
		}

		public override string ToString()
		{
			return string.Format(
				"Job[Id:{0},JobId:{1},ParentId:{2},UserId:{3},Name:'{4}',JobStatusId:{5},TemplateId:{6},OfflineId:'{7}',Deleted:{8}]",
				Id, JobId, ParentId, UserId, Name, JobStatusId, TemplateId, OfflineId, Deleted);
		}
	}
}
