/*
 * Holds a row's name TextView and ImageView so the adapter can refill a recycled row with one
 * Update call; it extends Java.Lang.Object because View.Tag only accepts Java objects.
 */
using Android.Widget;

namespace JobDispatch.Client.Android.AddressList
{
    public class AddressListRowViewHolder : Java.Lang.Object
    {
        public AddressListRowViewHolder(TextView textView, ImageView imageView)
        {
            TextView = textView;
            ImageView = imageView;
        }

        public ImageView ImageView { get; private set; }

        public TextView TextView { get; private set; }

        public void Update(string addressName, int addressImageResourceId)
        {
            TextView.Text = addressName;
            ImageView.SetImageResource(addressImageResourceId);
        }
    }
}
