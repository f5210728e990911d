// Stand-in of android.preference.Preference and its kinds (Mono.Android): the entries of a preference screen read
// from the app's res/xml file. A check box or list entry keeps its value in the default shared preferences, so the
// app's change listener hears of it, as on Android.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Preferences
{
    public class Preference : Java.Lang.Object
    {
        public Preference(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public string Key { get; set; }

        public bool HasKey => !string.IsNullOrEmpty(Key);

        public string Title { get; set; }

        public string Summary { get; set; }

        private bool _enabled = true;

        public bool Enabled
        {
            get => _enabled;
            set
            {
                _enabled = value;
                Changed?.Invoke();
            }
        }

        public IOnPreferenceClickListener OnPreferenceClickListener { get; set; }

        internal event System.Action Changed;

        internal ISharedPreferences SharedPreferences => PreferenceManager.GetDefaultSharedPreferences(Context);

        /// <summary>The summary line the screen shows.</summary>
        internal virtual string ShownSummary => Summary;

        /// <summary>The user taps the entry: the app's click listener first, then the entry's own action.</summary>
        internal void PerformClick()
        {
            if (!Enabled)
            {
                return;
            }
            // The click listener runs before OnClick and, by returning true, stops it; Android's
            // Preference.performClick calls onClick first and the listener after, so there a check
            // box still toggles when the listener returns true.
            if (OnPreferenceClickListener != null && OnPreferenceClickListener.OnPreferenceClick(this))
            {
                return;
            }
            OnClick();
        }

        protected virtual void OnClick()
        {
        }

        protected void NotifyChanged()
        {
            Changed?.Invoke();
        }

        public interface IOnPreferenceClickListener
        {
            bool OnPreferenceClick(Preference preference);
        }
    }

    public class PreferenceCategory : Preference
    {
        public PreferenceCategory(Context context) : base(context)
        {
        }

        public IList<Preference> Preferences { get; } = new List<Preference>();
    }

    public class CheckBoxPreference : Preference
    {
        public CheckBoxPreference(Context context) : base(context)
        {
        }

        public string SummaryOn { get; set; }

        public string SummaryOff { get; set; }

        public bool Checked
        {
            get => SharedPreferences.GetBoolean(Key, false);
            set
            {
                SharedPreferences.Edit().PutBoolean(Key, value).Commit();
                NotifyChanged();
            }
        }

        internal override string ShownSummary => (Checked ? SummaryOn : SummaryOff) ?? Summary;

        protected override void OnClick()
        {
            Checked = !Checked;
        }
    }

    /// <summary>Tapped, it opens a dialog with its entries; the entry chosen stores its value.</summary>
    public class ListPreference : Preference
    {
        public ListPreference(Context context) : base(context)
        {
        }

        public string DialogTitle { get; set; }

        public string[] Entries { get; set; } = new string[0];

        public string[] EntryValues { get; set; } = new string[0];

        public string Value
        {
            get => SharedPreferences.GetString(Key, null);
            set
            {
                SharedPreferences.Edit().PutString(Key, value).Commit();
                NotifyChanged();
            }
        }

        protected override void OnClick()
        {
            var builder = new AlertDialog.Builder(Context);
            builder.SetTitle(DialogTitle ?? Title);
            // No entry is marked as chosen and the choice is stored with no change-listener check;
            // Android's ListPreference shows single-choice items with the current value checked
            // and calls the OnPreferenceChangeListener before storing.
            builder.SetAdapter(new EntriesAdapter(Context, Entries), new EntryChosen(this));
            builder.SetNegativeButton("Cancel", null);
            builder.Show();
        }

        private sealed class EntryChosen : Java.Lang.Object, IDialogInterfaceOnClickListener
        {
            private readonly ListPreference _preference;

            public EntryChosen(ListPreference preference)
            {
                _preference = preference;
            }

            public void OnClick(IDialogInterface dialog, int which)
            {
                if (which >= 0 && which < _preference.EntryValues.Length)
                {
                    _preference.Value = _preference.EntryValues[which];
                }
            }
        }

        private sealed class EntriesAdapter : Android.Widget.BaseAdapter
        {
            private readonly Context _context;
            private readonly string[] _entries;

            public EntriesAdapter(Context context, string[] entries)
            {
                _context = context;
                _entries = entries;
            }

            public override int Count => _entries.Length;

            public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(_entries[position]);

            public override long GetItemId(int position) => position;

            public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
            {
                return new Android.Widget.TextView(_context) { Text = _entries[position] };
            }
        }
    }

    public static class PreferenceManager
    {
        /// <summary>The app's default preferences: PACKAGE_preferences, as on Android.</summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(AndroidHost.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}
