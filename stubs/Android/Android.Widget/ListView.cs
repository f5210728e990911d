// Stand-in of android.widget.ListView (Mono.Android): a list of rows from its adapter, with header
// views in front (then its Adapter is a HeaderViewListAdapter, as on Android; FindViewById finds the
// headers' views, as they are the list's children on Android). SetSelection scrolls.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ListView : AbsListView
    {
        private readonly List<FixedViewInfo> _headers = new List<FixedViewInfo>();

        public ListView(Context context) : base(context)
        {
        }

        public bool HeaderDividersEnabled { get; private set; } = true;

        internal IEnumerable<View> HeaderViews => _headers.Select(header => header.View);

        public override IListAdapter Adapter
        {
            get { return (IListAdapter)RawAdapter; }
            set { RawAdapter = _headers.Count > 0 && value != null ? new HeaderViewListAdapter(_headers, null, value) : value; }
        }

        public void AddHeaderView(View v, Java.Lang.Object data, bool isSelectable)
        {
            _headers.Add(new FixedViewInfo { View = v, Data = data, IsSelectable = isSelectable });
            v.Parent = this;
            if (RawAdapter != null && !(RawAdapter is HeaderViewListAdapter))
            {
                RawAdapter = new HeaderViewListAdapter(_headers, null, (IListAdapter)RawAdapter);
            }
        }

        internal override View FindViewTraversal(int id)
        {
            return base.FindViewTraversal(id) ?? _headers.Select(header => header.View.FindViewTraversal(id)).FirstOrDefault(view => view != null);
        }

        public void SetHeaderDividersEnabled(bool headerDividersEnabled)
        {
            HeaderDividersEnabled = headerDividersEnabled;
        }

        public override void SetSelection(int position)
        {
            if (position >= 0 && position < Count)
            {
                FirstVisiblePosition = position;
            }
        }

        public override bool PerformItemClick(View view, int position, long id)
        {
            // In this stub a disabled row, or a header added as not selectable, gives false here.
            // On Android only the touch handling skips disabled rows, and a direct call still
            // reaches the click listener.
            return ((IListAdapter)RawAdapter).IsEnabled(position) && base.PerformItemClick(view, position, id);
        }

        public class FixedViewInfo : Java.Lang.Object
        {
            public View View;
            public Java.Lang.Object Data;
            public bool IsSelectable;
        }
    }
}
