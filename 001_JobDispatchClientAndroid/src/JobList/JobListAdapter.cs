using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;
using Rms.Models.Enums;

namespace JobDispatch.Client.Android.JobList
{
    /// <summary>
    /// Rows of the job list: name, status, start and end time, and the number of unread messages of
    /// each job.
    /// </summary>
    public class JobListAdapter : BaseAdapter
    {
        private readonly Activity _activity;
        private readonly List<Job> _jobs;
        private readonly Dictionary<long, MessagesCounts> _messagesCounts;

        public JobListAdapter(Activity activity, IEnumerable<Job> jobs, Dictionary<long, MessagesCounts> messagesCounts)
        {
            _activity = activity;
            _jobs = new List<Job>(jobs);
            _messagesCounts = messagesCounts;
        }

        public override int Count
        {
            get { return _jobs.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public Job this[int position] => _jobs[position];

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.JobListRow, null);
            var job = this[position];

            view.FindViewById<TextView>(Resource.Id.JobListRow_JobName).Text = job.Name;
            view.FindViewById<TextView>(Resource.Id.JobListRow_StatusText).Text = GetStatusText(job);
            // A missing time shows the same "to be set" text as the job detail header.
            view.FindViewById<TextView>(Resource.Id.JobListRow_StartValue).Text = job.Arrival ?? _activity.Resources.GetString(Resource.String.jobListStartTimeToBeSet);
            view.FindViewById<TextView>(Resource.Id.JobListRow_EndValue).Text = job.Departure ?? _activity.Resources.GetString(Resource.String.jobListStartTimeToBeSet);

            // Jobs without messages are not in the counts at all; the counter shows only unread ones.
            MessagesCounts counts;
            int unread = _messagesCounts.TryGetValue(job.JobId, out counts) ? counts.UnreadMessagesCount : 0;
            var unreadTextView = view.FindViewById<TextView>(Resource.Id.JobListRow_UnreadMessagesCount);
            unreadTextView.Text = unread.ToString(CultureInfo.InvariantCulture);
            unreadTextView.Visibility = unread > 0 ? ViewStates.Visible : ViewStates.Gone;

            return view;
        }

        /// <summary>
        /// The same status names as the job detail header; a deleted job shows as deleted whatever
        /// its status.
        /// </summary>
        private string GetStatusText(Job job)
        {
            if (job.Deleted)
            {
                return _activity.Resources.GetString(Resource.String.jobDeleted);
            }

            switch ((JobStatusEnum)job.JobStatusId)
            {
                case JobStatusEnum.NotAssigned:
                    return _activity.Resources.GetString(Resource.String.jobStatusNotAssigned);
                case JobStatusEnum.Assigned:
                    return _activity.Resources.GetString(Resource.String.jobStatusAssigned);
                case JobStatusEnum.Started:
                    return _activity.Resources.GetString(Resource.String.jobStatusStarted);
                case JobStatusEnum.Completed:
                    return _activity.Resources.GetString(Resource.String.jobStatusCompleted);
                case JobStatusEnum.Closed:
                    return _activity.Resources.GetString(Resource.String.jobStatusClosed);
                default:
                    return string.Empty;
            }
        }
    }
}
