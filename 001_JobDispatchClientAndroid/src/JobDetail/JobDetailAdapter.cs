/*
 * Backs an Android list of a job's steps with a private copy of the Job sequence. Each row is
 * drawn through a TaskListViewHolder cached on the view, with its icon and enabled state set from
 * the job's deleted flag and status. Two position helpers scan the same list to choose a row to
 * focus: the first open job, or the row after a given job. A job counts as closed when it is
 * deleted or its status is Done, and the helpers and GetView apply that same rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Android.TaskDetail;
using JobDispatch.Client.Core.Business.Model;
using Rms.Models.Enums;

namespace JobDispatch.Client.Android.JobDetail
{
    public class JobDetailAdapter : BaseAdapter
    {
        /// <summary>
        /// Filled once in the constructor; later changes to the caller's sequence do not reach the
        /// adapter.
        /// </summary>
        private readonly List<Job> _items;
        private readonly Activity _activity;

        public JobDetailAdapter(Activity context, IEnumerable<Job> tasks)
        {
            _items = new List<Job>();
            _activity = context;
            // AddRange throws on a null sequence, so callers must pass at least an empty one.
            _items.AddRange(tasks); 
        }

        public override int Count
        {
            get
            {
                return _items.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The row id is just the index, so ids are only meaningful within this list.
            return position;
        }

        /// <summary>
        /// Returns the index of the earliest job that is neither deleted nor Done, or -1 when every
        /// job is closed or the list is empty.
        /// </summary>
        public int GetFirstOpenedTaskPosition()
        {
            int retValue = -1;

            if (_items != null)
            {
                var firstOpenTask = _items.FirstOrDefault(t => !t.Deleted && t.JobStatusId != (long)JobStatusEnum.Done);
                if (firstOpenTask != null)
                {
                    retValue = _items.IndexOf(firstOpenTask);
                }
            }

            return retValue;
        }

        /// <summary>
        /// Returns the row after the open job whose JobId equals taskId, clamped to the last row;
        /// if no job has that id, or the matching job is closed, the last row is returned. With
        /// three jobs, a match at index 1 gives 2, a match at index 2 gives 3, clamped to 2, and an
        /// empty list gives -1.
        /// </summary>
        public int GetNextPosition(long taskId)
        {
            int retValue = _items.Count - 1;

            for (int i = 0; i < _items.Count; i++ )
            {
                if (_items[i].JobId == taskId)
                {
                    if(_items[i].JobStatusId == (long)JobStatusEnum.Done || _items[i].Deleted)
                    {
                        break;
                    }

                    retValue = i + 1;
                    break;
                }
            }

            if(retValue >= _items.Count)
            {
                retValue = _items.Count -1;
            }
            
            return retValue;
        }

        public Job this[int position] => _items[position];

        // Create a new View
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Recycled rows keep their previous state, so every field below is set again on each
            // call.
            var view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.DetailTaskListItem, null);
            view.SetBackgroundResource(Resource.Drawable.rowSelector);
            view.Enabled = true;

            // The holder is created once per inflated view and cached in Tag, so later calls reuse
            // it.
            var listHolder = view.Tag as TaskListViewHolder;
            if (listHolder == null)
            {
                listHolder = new TaskListViewHolder(view);
                view.Tag = listHolder;
            }

            // Everything is re-enabled first so a recycled row from a closed job does not stay
            // greyed out.
            listHolder.JobLinkIcon.Visibility = ViewStates.Gone;
            listHolder.TaskName.Enabled = true;
            listHolder.StartLabel.Enabled = true;
            listHolder.EndLabel.Enabled = true;
            listHolder.StartValue.Enabled = true;
            listHolder.EndValue.Enabled = true;
            listHolder.AddressValue.Enabled = true;

            var job = this[position];

            // The deleted flag wins over status, so a deleted Done job still shows the deleted
            // icon.
            if (job.Deleted)
            {
                listHolder.JobStatusIcon.SetImageResource(Resource.Drawable.jobstep_deleted);

                listHolder.TaskName.Enabled = false;
                listHolder.StartLabel.Enabled = false;
                listHolder.EndLabel.Enabled = false;
                listHolder.StartValue.Enabled = false;
                listHolder.EndValue.Enabled = false;
                listHolder.AddressValue.Enabled = false;

                // Disabling the row view itself, not only its labels, marks closed jobs as not
                // selectable.
                view.Enabled = false; 
            }
            else switch ((JobStatusEnum)job.JobStatusId)
                {
                    case JobStatusEnum.Done:
                        listHolder.JobStatusIcon.SetImageResource(Resource.Drawable.green_check);

                        listHolder.TaskName.Enabled = false;
                        listHolder.StartLabel.Enabled = false;
                        listHolder.EndLabel.Enabled = false;
                        listHolder.StartValue.Enabled = false;
                        listHolder.EndValue.Enabled = false;
                        listHolder.AddressValue.Enabled = false;

                        view.Enabled = false;
                        break;

                    case JobStatusEnum.InProgress:
                        listHolder.JobStatusIcon.SetImageResource(Resource.Drawable.jobstep_in_progress);
                        break;

                    // Every status other than Done and InProgress shares the unknown icon.
                    default:
                        listHolder.JobStatusIcon.SetImageResource(Resource.Drawable.jobstep_unknown);
                        break;
                }

            var strStep = _activity.Resources.GetString(Resource.String.Step);
            // The resource's # placeholder becomes the 1-based row number, so position 0 shows 1,
            // formatted with invariant culture.
            strStep = strStep.Replace("#", (position + 1).ToString(System.Globalization.CultureInfo.InvariantCulture));

            var strDeleted = job.Deleted ? _activity.Resources.GetString(Resource.String.Deleted) : string.Empty;

            listHolder.TaskName.Text = string.Format("{0} {1} {2}", strStep, job.Name, strDeleted);
            listHolder.TaskName.Text = job.Name;

            // A missing arrival or departure shows the NotAvailable resource text instead.
            listHolder.StartValue.Text = job.Arrival ?? _activity.Resources.GetString(Resource.String.NotAvailable);
            listHolder.EndValue.Text = job.Departure ?? _activity.Resources.GetString(Resource.String.NotAvailable);
            // Cleared before the check so a recycled row never keeps another job's address.
            listHolder.AddressValue.Text = string.Empty;

            if (!string.IsNullOrEmpty(job.DestinationText))
            {
                listHolder.AddressValue.Text = job.DestinationText;
            }

            listHolder.JobStatusIcon.Visibility = ViewStates.Visible;

            return view;
        }
    }
}
