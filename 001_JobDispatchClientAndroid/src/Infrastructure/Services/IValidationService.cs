using System.Collections.Generic;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Android.Infrastructure.Services
{
    /// <summary>
    /// Responsibility: Validate commands and task, validate command sequences.
    /// </summary>
    public interface IValidationService
    {
        /// <summary>
        /// Check if StartTask is available
        /// </summary>
        /// <returns>List with error information</returns>
        List<string> ValidateStartTask(long taskId);

        /// <summary>
        /// Check if FinishTask is available
        /// </summary>
        /// <returns>List with error information</returns>
        List<string> ValidateFinishTask(CyradexLocation location, long taskId);
    }
}
