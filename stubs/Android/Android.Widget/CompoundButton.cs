// Stand-in of android.widget.CompoundButton (Mono.Android): a button with a checked state that a
// click toggles.
using Android.Content;

namespace Android.Widget
{
    public abstract class CompoundButton : Button
    {
        protected CompoundButton(Context context) : base(context)
        {
        }

        public virtual bool Checked { get; set; }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            base.PerformClick();
            return true;
        }
    }
}
