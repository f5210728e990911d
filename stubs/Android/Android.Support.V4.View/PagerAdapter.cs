// Stand-in of android.support.v4.view.PagerAdapter (Xamarin.Android.Support.v4): the pages of a
// ViewPager; a data-set change makes the pager read its pages again.
using System;
using Android.Views;

namespace Android.Support.V4.View
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        protected PagerAdapter()
        {
        }

        public abstract int Count { get; }

        internal event Action DataSetChanged;

        public abstract bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            return InstantiateItem((Android.Views.View)container, position);
        }

        public virtual Java.Lang.Object InstantiateItem(Android.Views.View container, int position)
        {
            throw new NotSupportedException("Required method instantiateItem was not overridden");
        }

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            DestroyItem((Android.Views.View)container, position, @object);
        }

        public virtual void DestroyItem(Android.Views.View container, int position, Java.Lang.Object @object)
        {
            throw new NotSupportedException("Required method destroyItem was not overridden");
        }

        public virtual void StartUpdate(ViewGroup container)
        {
        }

        public virtual void FinishUpdate(ViewGroup container)
        {
        }

        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
        }

        public virtual void NotifyDataSetChanged()
        {
            // Only a ViewPager using this adapter hears this; the library notifies the
            // DataSetObservers registered on it, and this stub has no way to register one.
            DataSetChanged?.Invoke();
        }
    }
}
