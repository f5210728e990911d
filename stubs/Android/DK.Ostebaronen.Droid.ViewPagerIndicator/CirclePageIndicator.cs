// Stand-in of ViewPagerIndicator's CirclePageIndicator (DK.Ostebaronen.Droid.ViewPagerIndicator):
// the dots under a ViewPager. It follows the pager's page changes and raises PageSelected; a tap
// left or right of the middle turns to the previous or next page, as the library's does.
using System;
using Android.Content;
using Android.Support.V4.View;
using Android.Views;

namespace DK.Ostebaronen.Droid.ViewPagerIndicator
{
    public class CirclePageIndicator : View, ViewPager.IOnPageChangeListener
    {
        private ViewPager _viewPager;

        public CirclePageIndicator(Context context) : base(context)
        {
        }

        public int CurrentPage { get; private set; }

        public int PageCount => _viewPager?.Adapter?.Count ?? 0;

        public event EventHandler<ViewPager.PageSelectedEventArgs> PageSelected;

        public void SetViewPager(ViewPager view)
        {
            if (view.Adapter == null)
            {
                throw new InvalidOperationException("ViewPager does not have adapter instance.");
            }
            _viewPager = view;
            _viewPager.SetOnPageChangeListener(this);
            CurrentPage = view.CurrentItem;
        }

        public void SetCurrentItem(int item)
        {
            _viewPager.CurrentItem = item;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Only an Up is acted on here, and by RawX. The library's indicator also drags the
            // pager on Down and Move, and it compares X, taken within the view.
            if (_viewPager == null || e.Action != MotionEventActions.Up)
            {
                return false;
            }
            var halfWidth = Width / 2f;
            var sixthWidth = Width / 6f;
            if (CurrentPage > 0 && e.RawX < halfWidth - sixthWidth)
            {
                _viewPager.CurrentItem = CurrentPage - 1;
                return true;
            }
            if (CurrentPage < PageCount - 1 && e.RawX > halfWidth + sixthWidth)
            {
                _viewPager.CurrentItem = CurrentPage + 1;
                return true;
            }
            return false;
        }

        public void OnPageScrollStateChanged(int state)
        {
        }

        /// <summary>
        /// Empty here; the library's version stores the offset and redraws.
        /// </summary>
        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
        }

        public void OnPageSelected(int position)
        {
            CurrentPage = position;
            PageSelected?.Invoke(this, new ViewPager.PageSelectedEventArgs(position));
        }
    }
}
