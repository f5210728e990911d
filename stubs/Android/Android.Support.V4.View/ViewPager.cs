// Stand-in of android.support.v4.view.ViewPager (Xamarin.Android.Support.v4): pages from its
// adapter, the current page and those within OffscreenPageLimit of it instantiated as children;
// changing the current page raises PageSelected (and tells the page-change listener).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Support.V4.View
{
    public class ViewPager : ViewGroup
    {
        private readonly SortedDictionary<int, Java.Lang.Object> _items = new SortedDictionary<int, Java.Lang.Object>();
        private PagerAdapter _adapter;
        private int _currentItem;
        private int _offscreenPageLimit = 1;
        private IOnPageChangeListener _onPageChangeListener;

        public ViewPager(Context context) : base(context)
        {
        }

        public PagerAdapter Adapter
        {
            get { return _adapter; }
            set
            {
                if (_adapter != null)
                {
                    // The library also removes the old pages' views from the pager here; this stub
                    // leaves that to each DestroyItem.
                    _adapter.DataSetChanged -= Populate;
                    _adapter.StartUpdate(this);
                    foreach (var item in _items)
                    {
                        _adapter.DestroyItem(this, item.Key, item.Value);
                    }
                    _adapter.FinishUpdate(this);
                    _items.Clear();
                }
                _adapter = value;
                _currentItem = 0;
                if (_adapter != null)
                {
                    // On a data-set change the library asks GetItemPosition about each page and
                    // may destroy or move it; this stub only repopulates, so pages already
                    // instantiated stay as they are.
                    _adapter.DataSetChanged += Populate;
                    Populate();
                }
            }
        }

        public int OffscreenPageLimit
        {
            get { return _offscreenPageLimit; }
            set
            {
                _offscreenPageLimit = Math.Max(1, value);
                Populate();
            }
        }

        public int CurrentItem
        {
            get { return _currentItem; }
            set { SetCurrentItem(value, true); }
        }

        /// <summary>Stand-in only: the view of the page that is shown, or null.</summary>
        public Android.Views.View CurrentPageView
        {
            get
            {
                if (_adapter == null || !_items.TryGetValue(_currentItem, out var item))
                {
                    return null;
                }
                for (var i = 0; i < ChildCount; i++)
                {
                    if (_adapter.IsViewFromObject(GetChildAt(i), item))
                    {
                        return GetChildAt(i);
                    }
                }
                return null;
            }
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public void SetOnPageChangeListener(IOnPageChangeListener listener)
        {
            _onPageChangeListener = listener;
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (_adapter == null || _adapter.Count == 0)
            {
                return;
            }
            item = Math.Max(0, Math.Min(item, _adapter.Count - 1));
            if (item == _currentItem)
            {
                return;
            }
            _currentItem = item;
            Populate();
            // This stub ignores smoothScroll and jumps at once, calling only OnPageSelected; the
            // library also reports OnPageScrolled and OnPageScrollStateChanged.
            _onPageChangeListener?.OnPageSelected(item);
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        private void Populate()
        {
            if (_adapter == null)
            {
                return;
            }
            var count = _adapter.Count;
            _currentItem = Math.Max(0, Math.Min(_currentItem, count - 1));
            var first = Math.Max(0, _currentItem - _offscreenPageLimit);
            var last = Math.Min(count - 1, _currentItem + _offscreenPageLimit);
            _adapter.StartUpdate(this);
            foreach (var position in _items.Keys.Where(p => p < first || p > last).ToList())
            {
                _adapter.DestroyItem(this, position, _items[position]);
                _items.Remove(position);
            }
            for (var position = first; position <= last; position++)
            {
                if (!_items.ContainsKey(position))
                {
                    _items[position] = _adapter.InstantiateItem(this, position);
                }
            }
            if (_items.TryGetValue(_currentItem, out var current))
            {
                _adapter.SetPrimaryItem(this, _currentItem, current);
            }
            _adapter.FinishUpdate(this);
        }

        public interface IOnPageChangeListener
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }

        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position)
            {
                Position = position;
            }

            public int Position { get; }
        }
    }
}
