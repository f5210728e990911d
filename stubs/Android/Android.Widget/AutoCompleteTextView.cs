// Stand-in of android.widget.AutoCompleteTextView (Mono.Android): an edit text whose adapter holds
// suggestions. A text of two or more characters shows, in a drop-down, the suggestions that start
// with it (as ArrayAdapter's filter does); picking one puts its text in the field and raises ItemClick.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.Widget
{
    public class AutoCompleteTextView : EditText
    {
        private const int Threshold = 2;

        public AutoCompleteTextView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        /// <summary>Stand-in only: the adapter positions the drop-down shows; empty while it is hidden.</summary>
        public IList<int> ShownSuggestions { get; private set; } = new int[0];

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                var text = base.Text;
                ShownSuggestions = Adapter == null || text.Length < Threshold ? new int[0]
                    : Enumerable.Range(0, Adapter.Count).Where(i => Convert.ToString(Adapter.GetItem(i)).StartsWith(text, StringComparison.OrdinalIgnoreCase)).ToArray();
            }
        }

        public void DismissDropDown()
        {
            ShownSuggestions = new int[0];
        }

        /// <summary>Stand-in only: the user picks the drop-down's suggestion <paramref name="index"/>; false when it shows none such.</summary>
        public bool PerformCompletion(int index)
        {
            if (index < 0 || index >= ShownSuggestions.Count)
            {
                return false;
            }
            var position = ShownSuggestions[index];
            base.Text = Convert.ToString(Adapter.GetItem(position));
            DismissDropDown();
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, Adapter.GetItemId(position)));
            return true;
        }
    }
}
