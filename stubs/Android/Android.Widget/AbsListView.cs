// Stand-in of android.widget.AbsListView (Mono.Android): a scrolling list of adapter rows.
using Android.Content;

namespace Android.Widget
{
    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        protected AbsListView(Context context) : base(context)
        {
        }

        public bool FastScrollEnabled { get; set; }

        /// <summary>Rows are asked from the adapter whenever they are shown, so there is nothing to rebuild.</summary>
        public void InvalidateViews()
        {
        }
    }
}
