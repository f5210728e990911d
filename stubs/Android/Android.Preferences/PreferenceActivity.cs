// Stand-in of android.preference.PreferenceActivity (Mono.Android): shows the entries of a res/xml preference screen
// in the list with id @android:id/list of its content view (categories as header rows); tapping a row taps the entry.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.Preferences
{
    public class PreferenceActivity : Activity
    {
        private static readonly XNamespace AndroidNamespace = "http://schemas.android.com/apk/res/android";

        private readonly List<Preference> _rows = new List<Preference>();
        private RowsAdapter _adapter;

        public void AddPreferencesFromResource(int preferencesResId)
        {
            var screen = XDocument.Load(Resources.GetResourceFile(preferencesResId, "xml")).Root;
            foreach (var element in screen.Elements())
            {
                var preference = Inflate(element);
                _rows.Add(preference);
                if (preference is PreferenceCategory category)
                {
                    // Only a category's direct children are read, one level deep; Android inflates
                    // the whole XML tree, so anything nested deeper is lost here.
                    foreach (var child in element.Elements())
                    {
                        var inner = Inflate(child);
                        category.Preferences.Add(inner);
                        _rows.Add(inner);
                    }
                }
            }
            foreach (var preference in _rows)
            {
                preference.Changed += () => _adapter?.NotifyDataSetChanged();
            }

            // The ListView must already be in the content view, or InvalidOperationException is
            // thrown; Android's PreferenceActivity sets a default layout holding that list itself.
            var list = FindViewById<ListView>(Android.Resource.Id.List);
            if (list == null)
            {
                throw new InvalidOperationException("Your content must have a ListView whose id attribute is 'android.R.id.list'");
            }
            _adapter = new RowsAdapter(this, _rows);
            list.Adapter = _adapter;
            list.ItemClick += (sender, args) => _rows[args.Position].PerformClick();
        }

        public Preference FindPreference(string key)
        {
            return _rows.FirstOrDefault(p => p.Key == key);
        }

        private Preference Inflate(XElement element)
        {
            Preference preference;
            switch (element.Name.LocalName)
            {
                case "PreferenceCategory":
                    preference = new PreferenceCategory(this);
                    break;
                case "CheckBoxPreference":
                    preference = new CheckBoxPreference(this)
                    {
                        SummaryOn = Text(element, "summaryOn"),
                        SummaryOff = Text(element, "summaryOff"),
                    };
                    break;
                case "ListPreference":
                    preference = new ListPreference(this)
                    {
                        DialogTitle = Text(element, "dialogTitle"),
                        Entries = Array(element, "entries"),
                        EntryValues = Array(element, "entryValues"),
                    };
                    break;
                // An unknown tag becomes a plain Preference here; Android's inflater looks the tag
                // up as a class and throws InflateException when none is found.
                default:
                    preference = new Preference(this);
                    break;
            }
            preference.Key = (string)element.Attribute(AndroidNamespace + "key");
            preference.Title = Text(element, "title");
            preference.Summary = Text(element, "summary");
            return preference;
        }

        private string Text(XElement element, string attribute)
        {
            var value = (string)element.Attribute(AndroidNamespace + attribute);
            return value == null ? null : Resources.ResolveText(value);
        }

        private string[] Array(XElement element, string attribute)
        {
            var value = (string)element.Attribute(AndroidNamespace + attribute);
            return value == null ? new string[0] : Resources.GetStringArray(Resources.GetIdentifier(value, "array", PackageName));
        }

        private sealed class RowsAdapter : BaseAdapter
        {
            private readonly Context _context;
            private readonly List<Preference> _rows;

            public RowsAdapter(Context context, List<Preference> rows)
            {
                _context = context;
                _rows = rows;
            }

            public override int Count => _rows.Count;

            public override Java.Lang.Object GetItem(int position) => _rows[position];

            public override long GetItemId(int position) => position;

            public override bool IsEnabled(int position) => !(_rows[position] is PreferenceCategory) && _rows[position].Enabled;

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                var preference = _rows[position];
                var row = new LinearLayout(_context) { Orientation = Orientation.Vertical, Enabled = preference.Enabled };
                row.AddView(new TextView(_context) { Text = preference.Title, Enabled = preference.Enabled });
                if (!string.IsNullOrEmpty(preference.ShownSummary))
                {
                    row.AddView(new TextView(_context) { Text = preference.ShownSummary, Enabled = preference.Enabled });
                }
                if (preference is CheckBoxPreference check)
                {
                    row.AddView(new CheckBox(_context) { Checked = check.Checked, Enabled = preference.Enabled });
                }
                return row;
            }
        }
    }
}
