using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;
using JobDispatch.Client.Core.Data;

namespace JobDispatch.Client.Android.JobList
{
    /// <summary>
    /// Rows of the job list: name, start and end time, and the number of unread messages of each
    /// job.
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

            // A deleted job stays listed until old jobs are removed; it is marked as the job detail
            // title marks it.
            string archived = job.Deleted ? _activity.Resources.GetString(Resource.String.jobDeleted) : string.Empty;
            view.FindViewById<TextView>(Resource.Id.JobListRow_JobName).Text = string.Format("{0} {1}", job.Name, archived);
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
    }
}
