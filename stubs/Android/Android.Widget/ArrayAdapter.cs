// Stand-in of android.widget.ArrayAdapter (Mono.Android): rows from a list of objects, each row
// inflated from the given layout with the item's text in its text view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class ArrayAdapter : BaseAdapter
    {
        private readonly int _resource;
        private readonly int _textViewResourceId;
        private int _dropDownResource;

        public ArrayAdapter(Context context, int resource, IList objects) : this(context, resource, 0, objects)
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList objects)
        {
            Context = context;
            _resource = resource;
            _dropDownResource = resource;
            _textViewResourceId = textViewResourceId;
            Items = new ArrayList(objects ?? new ArrayList());
        }

        public Context Context { get; }

        internal ArrayList Items { get; }

        public override int Count => Items.Count;

        public override Java.Lang.Object GetItem(int position)
        {
            return JavaValue.From(Items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public void SetDropDownViewResource(int resource)
        {
            _dropDownResource = resource;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return RowView(position, convertView, parent, _resource);
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            return RowView(position, convertView, parent, _dropDownResource);
        }

        private View RowView(int position, View convertView, ViewGroup parent, int resource)
        {
            var view = convertView ?? LayoutInflater.From(Context).Inflate(resource, parent, false);
            var text = _textViewResourceId == 0 ? view as TextView : view.FindViewById<TextView>(_textViewResourceId);
            if (text == null)
            {
                // Android throws IllegalStateException with this message; this stub throws
                // InvalidOperationException instead, so a catch of the Java exception type does
                // not see it.
                throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView");
            }
            // A null item gives empty text in this stub, while Android calls toString on it and
            // throws.
            text.Text = Convert.ToString(Items[position]);
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, 0, objects.ToList())
        {
        }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects.ToList())
        {
        }

        public new T GetItem(int position)
        {
            return (T)Items[position];
        }

        public void AddAll(ICollection<T> collection)
        {
            Items.AddRange(collection.ToList());
            NotifyDataSetChanged();
        }

        public void Clear()
        {
            Items.Clear();
            NotifyDataSetChanged();
        }
    }
}
