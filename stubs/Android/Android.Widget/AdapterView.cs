// Stand-in of android.widget.AdapterView (Mono.Android): a view whose rows come from an adapter; it
// keeps the selection and raises the item click, long-click and selection events.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        private IAdapter _adapter;
        private View _emptyView;

        protected AdapterView(Context context) : base(context)
        {
        }

        /// <summary>The adapter as set (for a list with headers, the header-wrapping adapter).</summary>
        internal IAdapter RawAdapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter is BaseAdapter oldAdapter)
                {
                    oldAdapter.DataSetChanged -= OnDataSetChanged;
                }
                _adapter = value;
                // Only a BaseAdapter's changes are heard here. HeaderViewListAdapter is not one,
                // so when the adapter it wraps changes, no list hears of it in this stub, while on
                // Android the wrapper passes its observers on to the wrapped adapter.
                if (_adapter is BaseAdapter newAdapter)
                {
                    newAdapter.DataSetChanged += OnDataSetChanged;
                }
                OnDataSetChanged();
            }
        }

        public int Count => _adapter?.Count ?? 0;

        public View EmptyView
        {
            get { return _emptyView; }
            set
            {
                _emptyView = value;
                UpdateEmptyStatus();
            }
        }

        public int FirstVisiblePosition { get; protected set; }

        public virtual int SelectedItemPosition { get; protected set; } = InvalidPosition;

        public IOnItemLongClickListener OnItemLongClickListener { get; set; }

        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return _adapter == null || position < 0 ? null : _adapter.GetItem(position);
        }

        public long GetItemIdAtPosition(int position)
        {
            return _adapter == null || position < 0 ? long.MinValue : _adapter.GetItemId(position);
        }

        public abstract void SetSelection(int position);

        /// <summary>The user taps row <paramref name="position"/>: the ItemClick handlers.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            var handled = false;
            if (ItemClick != null)
            {
                ItemClick(this, new ItemClickEventArgs(this, view, position, id));
                handled = true;
            }
            return handled;
        }

        /// <summary>The user holds row <paramref name="position"/>: the long-click listener and the ItemLongClick handlers.</summary>
        public virtual bool PerformItemLongClick(View view, int position, long id)
        {
            var handled = false;
            if (OnItemLongClickListener != null)
            {
                handled = OnItemLongClickListener.OnItemLongClick(this, view, position, id);
            }
            if (ItemLongClick != null)
            {
                var args = new ItemLongClickEventArgs(true, this, view, position, id);
                ItemLongClick(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        /// <summary>Tells the selection listener and the ItemSelected handlers that row <paramref name="position"/> is selected.</summary>
        protected void SelectionChanged(int position)
        {
            if (position < 0)
            {
                OnItemSelectedListener?.OnNothingSelected(this);
                return;
            }
            // The view argument is always null in this stub, while Android passes the selected
            // row's view, so a listener that reads it gets nothing here.
            OnItemSelectedListener?.OnItemSelected(this, null, position, GetItemIdAtPosition(position));
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, position, GetItemIdAtPosition(position)));
        }

        internal virtual void OnDataSetChanged()
        {
            UpdateEmptyStatus();
        }

        private void UpdateEmptyStatus()
        {
            if (_emptyView != null)
            {
                // Only the empty view's visibility changes in this stub; on Android the adapter
                // view itself also goes GONE while empty and VISIBLE again when rows come back.
                _emptyView.Visibility = Count == 0 ? ViewStates.Visible : ViewStates.Gone;
            }
        }

        public interface IOnItemLongClickListener
        {
            bool OnItemLongClick(AdapterView parent, View view, int position, long id);
        }

        public interface IOnItemSelectedListener
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);

            void OnNothingSelected(AdapterView parent);
        }

        /// <summary>What the item click, long-click and selection events tell: the row and its view.</summary>
        public abstract class ItemEventArgs : EventArgs
        {
            protected ItemEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }

            public View View { get; }

            public int Position { get; }

            public long Id { get; }
        }

        public class ItemClickEventArgs : ItemEventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }

        public class ItemLongClickEventArgs : ItemEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class ItemSelectedEventArgs : ItemEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id)
            {
            }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context) : base(context)
        {
        }

        public virtual T Adapter
        {
            get { return (T)RawAdapter; }
            set { RawAdapter = value; }
        }
    }
}
