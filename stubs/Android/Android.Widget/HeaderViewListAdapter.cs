// Stand-in of android.widget.HeaderViewListAdapter (Mono.Android): what a list with header views
// shows: the headers first, then the rows of the adapter it wraps.
using System.Collections.Generic;
using Android.Views;

namespace Android.Widget
{
    public class HeaderViewListAdapter : Java.Lang.Object, IListAdapter
    {
        private readonly IList<ListView.FixedViewInfo> _headers;

        public HeaderViewListAdapter(IList<ListView.FixedViewInfo> headerViewInfos, IList<ListView.FixedViewInfo> footerViewInfos, IListAdapter adapter)
        {
            // The footers are dropped in this stub: Count, items and views cover only the headers
            // and the wrapped rows, while Android also lists the footer views after the wrapped
            // rows.
            _headers = headerViewInfos ?? new List<ListView.FixedViewInfo>();
            WrappedAdapter = adapter;
        }

        public IListAdapter WrappedAdapter { get; }

        public int HeadersCount => _headers.Count;

        public int Count => HeadersCount + (WrappedAdapter?.Count ?? 0);

        public Java.Lang.Object GetItem(int position)
        {
            return position < HeadersCount ? _headers[position].Data : WrappedAdapter.GetItem(position - HeadersCount);
        }

        public long GetItemId(int position)
        {
            return position < HeadersCount || WrappedAdapter == null ? -1 : WrappedAdapter.GetItemId(position - HeadersCount);
        }

        public View GetView(int position, View convertView, ViewGroup parent)
        {
            return position < HeadersCount ? _headers[position].View : WrappedAdapter.GetView(position - HeadersCount, convertView, parent);
        }

        public bool IsEnabled(int position)
        {
            return position < HeadersCount ? _headers[position].IsSelectable : WrappedAdapter.IsEnabled(position - HeadersCount);
        }
    }
}
