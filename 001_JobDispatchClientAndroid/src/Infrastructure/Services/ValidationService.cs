/*
 * Checks whether a task may be started or finished and returns a list of localized messages, where
 * an empty list means every enabled check passed. Both public methods load the task by id and then
 * its parent job through ParentId. They run only the checks that the job's flags switch on.
 * Finishing adds two checks to the order and start-time checks that both share: distance from the
 * given location and required dropdown custom fields. A missing task or parent yields the single
 * ValidationParentNotFound message. Data comes from static JobDispatchDatabase calls, and the
 * radius limit comes from app settings resolved in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.Content;
using JobDispatch.Client.Core.Data;
using JobDispatch.Client.Core.Settings;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Utils;
using Microsoft.Practices.Unity;
using Rms.Models.Enums;


namespace JobDispatch.Client.Android.Infrastructure.Services
{
	public class ValidationService : IValidationService
	{
		private readonly Context _context;
	    private IAppSettings _appSettings;

	    readonly Logger _log = Logger.Create(MethodBase.GetCurrentMethod().DeclaringType);

		public ValidationService(Context context)
		{
			_context = context;
            _appSettings = App.Container.Resolve<IAppSettings>();
		}

		/// <summary>
		/// Custom fields are loaded before the parent is checked, but they are only evaluated when
		/// the parent job exists.
		/// </summary>
		public List<string> ValidateFinishTask(CyradexLocation location, long taskId)
		{
		    var result = new List<string>();
            var task = JobDispatchDatabase.GetJob(taskId);
            var customFields = JobDispatchDatabase.GetCustomFields(taskId);
            Job job = null;

            if (task != null && task.ParentId != null)
		    {
                job = JobDispatchDatabase.GetJob(task.ParentId.Value);
		    }

            if (job != null)
            {
                var tasks = JobDispatchDatabase.GetTasks(job.JobId);

                if (job.TaskOrderValidation)
                {
                    // Walks the job's tasks in the order GetTasks returns them, up to this task.
                    // The first earlier task that is neither deleted nor Done adds one message and
                    // stops the walk. For example, tasks A (Done), B (open), then this task add
                    // the message because of B. If this task isn't found in the list, every task
                    // is checked.
                    foreach(var jobTask in tasks)
                    {
                        if (jobTask.JobId == task.JobId)
                            break;

                        if (!jobTask.Deleted && jobTask.JobStatusId != (int)JobStatusEnum.Done)
                        {
                            result.Add(_context.Resources.GetString(Resource.String.ValidationTasksOutOfOrder));
                            break;
                        }
                    }
                }

                if (job.StartTimeValidation)
                {
                    // ArrivalDate values are compared with the current UTC time as they are, with
                    // no conversion.
                    var nowDT = DateTime.UtcNow;

                    // The job-level and task-level start checks are independent, so both messages
                    // can be added together.
                    if (job.ArrivalDate != null && job.ArrivalDate.Value > nowDT)
                    {
                        result.Add(_context.Resources.GetString(Resource.String.ValidationTaskStartEarly));
                    }

                    if (task.ArrivalDate != null)
                    {
                        if (task.ArrivalDate.Value > nowDT)
                        {
                            result.Add(_context.Resources.GetString(Resource.String.ValidationTaskStartEarlyIndividual));
                        }
                    }
                }

                if (job.CompleteJobInRadiusValidation)
                {
                    var taskLat = task.DestinationPointLatitude;
                    var taskLong = task.DestinationPointLongitude;

                    // A destination of exactly 0,0 counts as no destination, and the radius check
                    // is skipped.
                    if (taskLat != 0 || taskLong != 0)
                    {

                        // Both points are passed longitude first, then latitude.
                        var distanceToTask = CyradexProjection.Distance(taskLong, taskLat, location.Longitude, location.Latitude);

                        _log.InfoFormat("Testing CompleteJobInRadius Validation. Detected Longitude:{0}, Latitude{1}; Task Longitude:{2}, Latitude:{3}; Computed Distance:{4}; For Task:{5}", location.Longitude, location.Latitude, taskLong, taskLat, distanceToTask, task.ToString());
                        // The comparison is strict, so a distance exactly equal to the configured
                        // limit passes.
                        if (distanceToTask > _appSettings.CompleteJobInRadiusDistance.Value)
                        {
                            _log.InfoFormat("Validation CompleteJobInRadius FAILS.");
                            result.Add(_context.Resources.GetString(Resource.String.ValidationCompleteJobInRadius));
                        } else
                        {
                            _log.InfoFormat("Validation CompleteJobInRadius OK.");
                        }
                    }
                }

                foreach (var customField in customFields)
                {
                    // Only required dropdown fields with a null or empty value fail. Each such
                    // field adds its own message, formatted with the field's name.
                    if (customField.CustomFieldTypeId == (int) JobCustomFieldType.CustomFieldTypeDropdown &&
                        customField.Required &&
                        string.IsNullOrEmpty(customField.Value))
                    {
                        result.Add(string.Format(_context.Resources.GetString(Resource.String.CustomFieldRequired), customField.Name));
                    }
                }
            }
            else
            {
                result.Add(_context.Resources.GetString(Resource.String.ValidationParentNotFound));
            }

            return result;
		}

		/// <summary>
		/// Runs the same order and start-time checks as ValidateFinishTask, but with start-specific
		/// message strings and without the radius and custom field checks.
		/// </summary>
		public List<string> ValidateStartTask(long taskId)
		{
            var result = new List<string>();
            var task = JobDispatchDatabase.GetJob(taskId);
            Job job = null;

            if (task != null && task.ParentId != null)
		    {
                job = JobDispatchDatabase.GetJob(task.ParentId.Value);
		    }

            if (job != null)
            {
                var tasks = JobDispatchDatabase.GetTasks(job.JobId);

                if (job.TaskOrderValidation)
                {
                    foreach (var jobTask in tasks)
                    {
                        if (jobTask.JobId == task.JobId)
                            break;

                        if (!jobTask.Deleted && jobTask.JobStatusId != (int)JobStatusEnum.Done)
                        {
                            result.Add(_context.Resources.GetString(Resource.String.ValidationTasksOutOfOrder));
                            break;
                        }
                    }
                }

                if (job.StartTimeValidation)
                {
                    var nowDT = DateTime.UtcNow;

                    if (job.ArrivalDate != null && job.ArrivalDate.Value > nowDT)
                    {
                        result.Add(_context.Resources.GetString(Resource.String.ValidationStartTaskEarly));
                    }

                    if (task.ArrivalDate != null)
                    {
                        if (task.ArrivalDate.Value > nowDT)
                        {
                            result.Add(_context.Resources.GetString(Resource.String.ValidationStartTaskEarlyIndividual));
                        }
                    }
                }
            }
            else
            {
                result.Add(_context.Resources.GetString(Resource.String.ValidationParentNotFound));
            }

            return result;
		}
    }
}
