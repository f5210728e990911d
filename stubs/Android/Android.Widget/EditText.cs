// Stand-in of android.widget.EditText (Mono.Android): a text view the user types into.
using Android.Content;

namespace Android.Widget
{
    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            Clickable = true;
        }

        public void SetSelection(int index)
        {
            SelectionStart = index;
        }

        public void SelectAll()
        {
            SelectionStart = 0;
        }

        public int SelectionStart { get; private set; }
    }
}
