/*
 * Holds the child views of one task list row: status and link icons, start and end labels with
 * values, task name and address. Each is found once by resource id in the constructor and is null
 * if the layout lacks it. Deriving from Java.Lang.Object lets an instance be stored as an Android
 * View's Tag.
 */
using Android.Views;
using Android.Widget;

namespace JobDispatch.Client.Android.TaskDetail
{
    public class TaskListViewHolder : Java.Lang.Object
    {
        public TaskListViewHolder(View view)
        {
            JobStatusIcon = view.FindViewById<ImageView>(Resource.Id.TaskListJobStatusIcon);
            JobLinkIcon = view.FindViewById<ImageView>(Resource.Id.TaskListJobLinkIcon);
            StartLabel = view.FindViewById<TextView>(Resource.Id.TaskListStartLabel);
            StartValue = view.FindViewById<TextView>(Resource.Id.TaskListStartValue);
            EndLabel = view.FindViewById<TextView>(Resource.Id.TaskListEndLabel);
            EndValue = view.FindViewById<TextView>(Resource.Id.TaskListEndValue);
            TaskName = view.FindViewById<TextView>(Resource.Id.TaskListTaskName);
            AddressValue = view.FindViewById<TextView>(Resource.Id.TaskListAddressValue);
        }

        public TextView AddressValue { get; set; }

        public TextView TaskName { get; set; }
        public TextView EndValue { get; set; }
        public TextView EndLabel { get; set; }
        public TextView StartValue { get; set; }
        public TextView StartLabel { get; set; }
        public ImageView JobLinkIcon { get; set; }
        public ImageView JobStatusIcon { get; set; }
    }
}
