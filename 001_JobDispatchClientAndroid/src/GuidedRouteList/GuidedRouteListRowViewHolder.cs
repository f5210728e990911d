/*
 * Keeps one row's file-name TextView and ImageView so GetView can refill a recycled row by calling
 * Update; it extends Java.Lang.Object so it can be stored in View.Tag.
 */
using Android.Widget;


namespace JobDispatch.Client.Android.GuidedRouteList
{
    public class GuidedRouteListRowViewHolder : Java.Lang.Object
    {
        public GuidedRouteListRowViewHolder(TextView textView, ImageView imageView)
        {
            TextView = textView;
            ImageView = imageView;
        }

        public ImageView ImageView { get; private set; }

        public TextView TextView { get; private set; }

        public void Update(string fileName, int fileImageResourceId)
        {
            TextView.Text = fileName;
            ImageView.SetImageResource(fileImageResourceId);
        }
    }
}
