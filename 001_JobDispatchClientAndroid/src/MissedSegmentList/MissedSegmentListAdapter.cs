/*
 * Array adapter that shows each MissedSegment as a row with its file name and a fixed icon. It
 * recycles row views through a holder kept in each view's Tag. AddMissedSegmentContents replaces
 * all current items in one call.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.MissedSegmentList
{
    /// <summary>
    /// Shows missed route segment files by name, each row with the Cyradex icon.
    /// </summary>
    public class MissedSegmentListAdapter : ArrayAdapter<MissedSegment>
    {
        private readonly Context _context;

        public MissedSegmentListAdapter(Context context, IList<MissedSegment> missedSegments) : base(context, Resource.Layout.MissedSegmentListRow, Resource.Id.missedSegmentLabel, missedSegments)
        {
            _context = context;
        }

        /// <summary>
        /// Always clears first. Non-empty input is added and reported as changed, while empty input
        /// reports the data set as invalidated.
        /// </summary>
        public void AddMissedSegmentContents(IList<MissedSegment> missedSegmentContents)
        {
            Clear();

            if (missedSegmentContents.Any())
            {
                AddAll(missedSegmentContents.ToArray());
                NotifyDataSetChanged();
            }
            else
            {
                NotifyDataSetInvalidated();
            }
        }


        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            MissedSegment item = GetItem(position);
            MissedSegmentListRowViewHolder holder;
            View view;

            if (convertView == null)
            {
                // attachToRoot is false because the ListView attaches the returned row itself. The
                // parent is still passed so the row's layout parameters apply.
                view = _context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>()
                    .Inflate(Resource.Layout.MissedSegmentListRow, parent, false);

                holder = new MissedSegmentListRowViewHolder(view.FindViewById<TextView>(Resource.Id.missedSegmentLabel),
                    view.FindViewById<ImageView>(Resource.Id.missedSegmentNavigationIcon));

                // Storing the holder in Tag lets recycled rows skip FindViewById on later calls.
                view.Tag = holder;
            }
            else
            {
                view = convertView;
                holder = (MissedSegmentListRowViewHolder)view.Tag;
            }

            holder.Update(item.FileName, Resource.Drawable.ic_cyradex);

            return view;
        }
    }

    /// <summary>
    /// Derives from Java.Lang.Object so that it can be stored in View.Tag, which holds a Java
    /// object.
    /// </summary>
    public class MissedSegmentListRowViewHolder : Java.Lang.Object
    {
        public MissedSegmentListRowViewHolder(TextView textView, ImageView imageView)
        {
            TextView = textView;
            ImageView = imageView;
        }

        public ImageView ImageView { get; private set; }
        public TextView TextView { get; private set; }

        public void Update(string fileName, int fileImageResourceId)
        {
            TextView.Text = fileName;
            ImageView.SetImageResource(fileImageResourceId);
        }
    }
}
