// Stand-in of android.widget.AutoCompleteTextView (Mono.Android): an edit text with a list of
// suggestions (its adapter); picking suggestion N puts its text in the field and raises ItemClick.
using System;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class AutoCompleteTextView : EditText
    {
        public AutoCompleteTextView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter { get; set; }

        public bool IsPopupShowing { get; private set; }

        public event EventHandler<AdapterView.ItemClickEventArgs> ItemClick;

        public void ShowDropDown()
        {
            IsPopupShowing = Adapter != null && Adapter.Count > 0;
        }

        public void DismissDropDown()
        {
            IsPopupShowing = false;
        }

        /// <summary>The user picks suggestion <paramref name="position"/> of the adapter.</summary>
        public bool PerformCompletion(int position)
        {
            if (Adapter == null || position < 0 || position >= Adapter.Count)
            {
                return false;
            }
            Text = Convert.ToString(Adapter.GetItem(position));
            DismissDropDown();
            ItemClick?.Invoke(this, new AdapterView.ItemClickEventArgs(null, null, position, Adapter.GetItemId(position)));
            return true;
        }
    }
}
