/*
 * Binds Address items to AddressListRow rows. Recycled row views are reused, and their child views
 * are cached in an AddressListRowViewHolder stored in the view's Tag.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;


namespace JobDispatch.Client.Android.AddressList
{
    public class AddressListAdapter : ArrayAdapter<Address>
    {
        private readonly Context _context;

        public AddressListAdapter(Context context, IList<Address> addresses)
            : base(context, Resource.Layout.AddressListActivity, Resource.Id.RowAddressName, addresses)
        {
            _context = context;
        }

        /// <summary>
        /// Replaces the contents: it clears, then adds all items and notifies a change, while an
        /// empty list notifies invalidation instead. A null list throws at Any(), and
        /// AddressListActivity checks for null before calling.
        /// </summary>
        public void AddAddressContents(IList<Address> addressContents)
        {
            Clear();

            if (addressContents.Any())
            {
                AddAll(addressContents.ToList());
                NotifyDataSetChanged();
            }
            else
            {
                NotifyDataSetInvalidated();
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var address = GetItem(position);

            AddressListRowViewHolder listRowViewHolder;
            View view;
            // A row is inflated only when the ListView offers none to recycle. A recycled row
            // already carries its holder in Tag, so the FindViewById lookups run once per row
            // view.
            if (convertView == null)
            {
                view = _context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>().Inflate(Resource.Layout.AddressListRow, parent, false);

                listRowViewHolder = new AddressListRowViewHolder(view.FindViewById<TextView>(Resource.Id.RowAddressName), view.FindViewById<ImageView>(Resource.Id.RowAddressImage));
                view.Tag = listRowViewHolder;
            }
            else
            {
                view = convertView;
                listRowViewHolder = (AddressListRowViewHolder)view.Tag;
            }

            // Every row shows the same location marker icon; only the name varies.
            listRowViewHolder.Update(address.Name, Resource.Drawable.location_marker);
            return view;
        }
    }
}
