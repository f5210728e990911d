/*
 * Binds GuidedRoute items to GuidedRouteListRow rows. Recycled views are reused through a
 * GuidedRouteListRowViewHolder kept in each view's Tag, and the row icon is chosen from the
 * route's id.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;


namespace JobDispatch.Client.Android.GuidedRouteList
{
    public class GuidedRouteListAdapter : ArrayAdapter<GuidedRoute>
    {
        private readonly Context _context;

        public GuidedRouteListAdapter(Context context, IList<GuidedRoute> guidedRoutes)
            : base(context, Resource.Layout.GuidedRouteListRow, Resource.Id.RowFileName, guidedRoutes)
        {
            _context = context;
        }

        /// <summary>
        /// Clears, then adds every route and notifies a change, while an empty list notifies
        /// invalidation instead. A null list throws at Any().
        /// </summary>
        public void AddGuidedRouteContents(IList<GuidedRoute> guidedRouteContents)
        {
            Clear();

            if(guidedRouteContents.Any())
            {
                AddAll(guidedRouteContents.ToArray());
                NotifyDataSetChanged();
            }
            else
            {
                NotifyDataSetInvalidated();               
            }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var guidedRoute = GetItem(position);

            GuidedRouteListRowViewHolder listRowViewHolder;
            View view;
            // Inflation and both FindViewById lookups happen only for a new row view; a recycled
            // one reuses the holder from its Tag.
            if(convertView == null)
            {
                view = _context.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>().Inflate(Resource.Layout.GuidedRouteListRow, parent, false);

                listRowViewHolder = new GuidedRouteListRowViewHolder(view.FindViewById<TextView>(Resource.Id.RowFileName), view.FindViewById<ImageView>(Resource.Id.RowFileImage));
                view.Tag = listRowViewHolder;
            }
            else
            {
                view = convertView;
                listRowViewHolder = (GuidedRouteListRowViewHolder)view.Tag;
            }

            // Only a RouteId above zero gets the valid icon. A file-only route with id -1, and a
            // route with id 0, both show the plain icon.
            if (guidedRoute.RouteId > 0)
                listRowViewHolder.Update(guidedRoute.FileName, Resource.Drawable.JdGuidedRouteIconValid);
            else
                listRowViewHolder.Update(guidedRoute.FileName, Resource.Drawable.JdGuidedRouteIcon);

            return view;
        }
    }
}
