/*
 * Adapter that shows job templates by name, one TemplateItem row each. The templates are copied
 * into a private list when the adapter is built, Count reports that list's size, and rows are read
 * through the typed indexer, because GetItem returns no Java object. GetView reuses the recycled
 * row it is given and inflates a new one only when there is none.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using JobDispatch.Client.Core.Business.Model;

namespace JobDispatch.Client.Android.Base
{
    public class TemplateSpinnerAdapter : BaseAdapter
    {
        private readonly Activity _context;
        private readonly List<Job> _templates;

        public TemplateSpinnerAdapter(Activity context, IEnumerable<Job> templates)
        {
            _context = context;
            _templates = new List<Job>(templates);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public Job this[int position]
        {
            get
            {
                // Returns null for an empty list; for a non-empty list an out-of-range position
                // throws from List.
                if (_templates != null && _templates.Count > 0)
                    return _templates[position];
                return null;
            }
        }

        public override int Count
        {
            get { return _templates.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var template = this[position];

            var inflater = LayoutInflater.From(_context);
            // Inflating with parent and attachToRoot false applies the parent's layout parameters
            // without adding the row to it.
            View itemView = convertView ?? inflater.Inflate(Resource.Layout.TemplateItem, parent, false);

            var templateName = itemView.FindViewById<TextView>(Resource.Id.TemplateName);
            templateName.Text = template.Name;

            return itemView;
        }
    }
}
