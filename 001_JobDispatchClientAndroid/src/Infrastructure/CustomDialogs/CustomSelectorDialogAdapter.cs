/*
 * A list adapter that renders each CustomSelectorDialogModel as a cell with an icon and a text
 * resolved from a string resource. It keeps its own copy of the items. GetItem returns null, so
 * items are read through the indexer, and each row id equals its position.
 */
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    public class CustomSelectorDialogAdapter : BaseAdapter
    {
        private readonly List<CustomSelectorDialogModel> _items;
        private readonly Activity _activity;

        public CustomSelectorDialogAdapter(Activity context, IEnumerable<CustomSelectorDialogModel> items)
        {
            _activity = context;
            _items = new List<CustomSelectorDialogModel>(items);
        }

        public override int Count
        {
            get { return _items.Count; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public CustomSelectorDialogModel this[int position]
        {
            get
            {
                return _items[position];
            }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Recycled cells are reused as they are, so each call must reset both the icon and the
            // text.
            View view = convertView ?? _activity.LayoutInflater.Inflate(Resource.Layout.CustomSelectorDialogCell, null);

            var item = this[position];
            view.FindViewById<ImageView>(Resource.Id.ImageViewItemIcon).SetImageResource(item.ItemIconResource);
            // ItemTextResource is a string resource id, resolved here into text.
            view.FindViewById<TextView>(Resource.Id.TextViewItemText).Text = _activity.Resources.GetString(item.ItemTextResource);
            return view;
        }
    }
}
