// Stand-in of ActionBarSherlock's com.actionbarsherlock.view.MenuInflater: fills a menu from the
// app's menu XML (Resources/menu/NAME.xml): items (also in groups) with id, title, icon, order and
// showAsAction.
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Text;
using Android.Views;

namespace Xamarin.ActionbarSherlockBinding.Views
{
    public class MenuInflater : Java.Lang.Object
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";
        private readonly Context _context;

        public MenuInflater(Context context)
        {
            _context = context;
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            var root = XDocument.Load(_context.Resources.GetResourceFile(menuRes, "menu")).Root;
            AddItems(root, menu, 0);
        }

        private void AddItems(XElement parent, IMenu menu, int groupId)
        {
            // Only group and item elements are read here; a submenu nested inside an item is
            // skipped, which the library's inflater reads.
            foreach (var element in parent.Elements())
            {
                if (element.Name.LocalName == "group")
                {
                    AddItems(element, menu, Id((string)element.Attribute(AndroidNamespace + "id")));
                    continue;
                }
                if (element.Name.LocalName != "item")
                {
                    continue;
                }
                var id = Id((string)element.Attribute(AndroidNamespace + "id"));
                var order = int.TryParse((string)element.Attribute(AndroidNamespace + "orderInCategory"), out var o) ? o : 0;
                var title = new SpannableStringBuilder(_context.Resources.ResolveText((string)element.Attribute(AndroidNamespace + "title") ?? string.Empty));
                var item = menu.Add(groupId, id, order, title);
                var icon = (string)element.Attribute(AndroidNamespace + "icon");
                if (icon != null)
                {
                    item.SetIcon(_context.Resources.GetIdentifier(icon, "drawable", null));
                }
                var showAsAction = (string)element.Attribute(AndroidNamespace + "showAsAction") ?? string.Empty;
                // collapseActionView adds 0 here, where the library gives 8.
                item.SetShowAsAction(showAsAction.Split('|').Sum(flag => flag == "always" ? 2 : flag == "ifRoom" ? 1 : flag == "withText" ? 4 : 0));
            }
        }

        private int Id(string reference)
        {
            return reference == null ? 0 : LayoutInflater.ParseId(_context, reference);
        }
    }
}
