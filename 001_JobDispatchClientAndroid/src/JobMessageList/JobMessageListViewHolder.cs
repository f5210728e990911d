/*
 * Holds the child views of one message list row, each looked up once by resource id in the
 * constructor so later binding code can reach them without repeated searches. Deriving from
 * Java.Lang.Object lets an instance be stored as an Android View's Tag. Each lookup yields null
 * when the row layout lacks that id, and all properties stay settable afterwards.
 */
using Android.Views;
using Android.Widget;

namespace JobDispatch.Client.Android.JobMessageList
{
    public class JobMessageListViewHolder : Java.Lang.Object
    {
        public JobMessageListViewHolder(View view)
        {
            MainLayout = view.FindViewById<LinearLayout>(Resource.Id.MessagesListMainLayout);
            MessageIconLayout = view.FindViewById<LinearLayout>(Resource.Id.MessagesListMessageIconLayout);
            MessageImage = view.FindViewById<ImageView>(Resource.Id.MessagesListMessageAttachmentImage);
            MessageUserName = view.FindViewById<TextView>(Resource.Id.MessagesListMessageUserName);
            MessageFileName = view.FindViewById<TextView>(Resource.Id.MessagesListMessageFileName);
            MessageText = view.FindViewById<TextView>(Resource.Id.MessagesListMessageText);
            MessageIcon = view.FindViewById<TextView>(Resource.Id.MessagesListMessageIcon);
            MessageProgressBar = view.FindViewById<ProgressBar>(Resource.Id.MessagesListMessageProgress);
        }

        public LinearLayout MessageIconLayout { get; set; }

        public ProgressBar MessageProgressBar { get; set; }

        public LinearLayout MainLayout { get; set; }
        public TextView MessageIcon { get; set; }

        public TextView MessageText { get; set; }

        public TextView MessageUserName { get; set; } 
        public ImageView MessageImage { get; set; }

        public TextView MessageFileName { get; set; }
    }
}
