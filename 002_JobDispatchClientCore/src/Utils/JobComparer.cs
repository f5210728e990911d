/*
 * Orders jobs for display. Non-deleted jobs come before deleted ones, and deleted jobs are ordered
 * by most recent update first. Jobs are then ranked by status from assigned to done, and within
 * one status by a date chosen for that status. JobId breaks any remaining tie, so 0 means the two
 * jobs share the same id and match on every key before it.
 */
using System.Collections.Generic;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Services;

namespace JobDispatch.Client.Core.Utils
{
    public class JobComparer : IComparer<Job>
    {
        /// <summary>
        /// Gives each status its sort rank. A status missing from this map makes Compare throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<JobStatusIndicator, int> _jobStatusIndicatorMap = new Dictionary
            <JobStatusIndicator, int>
        {
            {JobStatusIndicator.IndicateAssigned, 0},
            {JobStatusIndicator.IndicateInProgress, 1},
            {JobStatusIndicator.IndicateDelayed, 2},
            {JobStatusIndicator.IndicateAccepted, 3},
            {JobStatusIndicator.IndicateDone, 4}
        };

        #region IComparer<Job> Members

        /// <summary>
        /// Reads members of both jobs without a null check, so a null job throws.
        /// </summary>
        public int Compare(Job x, Job y)
        {
            if (x.Deleted && !y.Deleted)
            {
                return +1;
            }
            if (!x.Deleted && y.Deleted)
            {
                return -1;
            }
            // Among deleted jobs, the later LastUpdateDate sorts first. Equal dates fall through
            // to the status rules below, which apply to deleted pairs as well.
            if (x.Deleted && y.Deleted)
            {
                if (x.LastUpdateDate < y.LastUpdateDate)
                {
                    return +1;
                }
                if (x.LastUpdateDate > y.LastUpdateDate)
                {
                    return -1;
                }
            }
            //first, sort jobs based on status
            if (_jobStatusIndicatorMap[x.Status] < _jobStatusIndicatorMap[y.Status])
            {
                return -1;
            }
            if (_jobStatusIndicatorMap[x.Status] > _jobStatusIndicatorMap[y.Status])
            {
                return +1;
            }
            //second, sort jobs based on status specific criteria
            switch (x.Status)
            {
                case JobStatusIndicator.IndicateAssigned:
                    // Assigned jobs put the earlier ArrivalDate first. For example, 09:00 against
                    // 10:00 returns -1, placing the 09:00 job ahead.
                    if (x.ArrivalDate < y.ArrivalDate)
                    {
                        return -1;
                    }
                    if (x.ArrivalDate > y.ArrivalDate)
                    {
                        return +1;
                    }
                    break;
                case JobStatusIndicator.IndicateInProgress:
                case JobStatusIndicator.IndicateDone:
                    // In-progress and done jobs put the earlier LastUpdateDate first, the opposite
                    // of the deleted-job order.
                    if (x.LastUpdateDate < y.LastUpdateDate)
                    {
                        return -1;
                    }
                    if (x.LastUpdateDate > y.LastUpdateDate)
                    {
                        return +1;
                    }
                    break;
                case JobStatusIndicator.IndicateDelayed:
                case JobStatusIndicator.IndicateAccepted:
                    // Delayed and accepted jobs put the earlier DepartureDate first.
                    if (x.DepartureDate < y.DepartureDate)
                    {
                        return -1;
                    }
                    if (x.DepartureDate > y.DepartureDate)
                    {
                        return +1;
                    }
                    break;
            }
            //third, sort jobs based on identifier (job order number)
            if (x.JobId < y.JobId)
            {
                return -1;
            }
            if (x.JobId > y.JobId)
            {
                return +1;
            }
            //everything is same
            return 0;
        }

        #endregion
    }
}
