// Stand-in of android.widget.BaseAdapter (Mono.Android): the base of the app's adapters; a data-set
// change is passed to the list or spinner that shows it.
using System;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        protected BaseAdapter()
        {
        }

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return GetView(position, convertView, parent);
        }

        public virtual bool IsEnabled(int position)
        {
            return true;
        }

        internal event Action DataSetChanged;

        public virtual void NotifyDataSetChanged()
        {
            DataSetChanged?.Invoke();
        }

        public virtual void NotifyDataSetInvalidated()
        {
            DataSetChanged?.Invoke();
        }
    }
}
