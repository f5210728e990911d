// Stand-in of android.widget.AbsSpinner (Mono.Android): a one-of-many choice from its adapter; the
// selection listener hears of each change of the selected row (also the first row once set), on the
// UI thread after the change, as Android tells it at the next layout pass.
using Android.Content;
using Android.OS;

namespace Android.Widget
{
    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        private int _selected = InvalidPosition;
        private int _notified = InvalidPosition;
        private bool _checkPosted;

        protected AbsSpinner(Context context) : base(context)
        {
        }

        public override int SelectedItemPosition
        {
            get { return _selected; }
            protected set { _selected = value; }
        }

        public override void SetSelection(int position)
        {
            if (position < 0 || position >= Count)
            {
                return;
            }
            _selected = position;
            NotifySelection();
        }

        internal override void OnDataSetChanged()
        {
            base.OnDataSetChanged();
            if (Count == 0)
            {
                _selected = InvalidPosition;
            }
            else if (_selected < 0 || _selected >= Count)
            {
                _selected = 0;
            }
            NotifySelection();
        }

        private void NotifySelection()
        {
            if (_checkPosted)
            {
                return;
            }
            _checkPosted = true;
            var looper = Looper.MainLooper;
            if (looper == null)
            {
                CheckSelectionChanged();
            }
            else
            {
                new Handler(looper).Post(CheckSelectionChanged);
            }
        }

        private void CheckSelectionChanged()
        {
            _checkPosted = false;
            if (_notified == _selected)
            {
                return;
            }
            _notified = _selected;
            SelectionChanged(_selected);
        }
    }
}
