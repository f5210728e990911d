// Stand-in of android.support.v4.app.FragmentStatePagerAdapter (Xamarin.Android.Support.v4): a
// pager adapter whose pages are fragments (GetItem), added into the pager by its FragmentManager.
using Android.Views;

namespace Android.Support.V4.App
{
    public abstract class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        private readonly FragmentManager _fragmentManager;
        private FragmentTransaction _currentTransaction;

        /// <summary>
        /// Pages get no saved state here: the library saves a removed fragment's instance state and
        /// restores it when GetItem's fragment for that position is added again, while this stub's
        /// recreated pages start fresh.
        /// </summary>
        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var fragment = GetItem(position);
            if (_currentTransaction == null)
            {
                _currentTransaction = _fragmentManager.BeginTransaction();
            }
            _currentTransaction.Add(container.Id, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            if (_currentTransaction == null)
            {
                _currentTransaction = _fragmentManager.BeginTransaction();
            }
            _currentTransaction.Remove((Fragment)@object);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (_currentTransaction != null)
            {
                _currentTransaction.CommitAllowingStateLoss();
                _currentTransaction = null;
                _fragmentManager.ExecutePendingTransactions();
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            return ((Fragment)@object).View == view;
        }
    }
}
