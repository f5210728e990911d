// Stand-in of android.widget.Spinner (Mono.Android): a drop-down choice. Tapping it opens its list of
// options as a window over the screen (see Android.Views.ShownWindows); choosing one selects it.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class Spinner : AbsSpinner
    {
        private readonly DropDown _dropDown;

        public Spinner(Context context) : base(context)
        {
            _dropDown = new DropDown(this);
            Clickable = true;
        }

        public override bool PerformClick()
        {
            base.PerformClick();
            if (Count > 0)
            {
                ShownWindows.Add(_dropDown);
            }
            return true;
        }

        public override void SetSelection(int position)
        {
            // Every SetSelection closes the drop-down in this stub, also one made from code while
            // it shows; on Android only picking an item in the popup dismisses it.
            ShownWindows.Remove(_dropDown);
            base.SetSelection(position);
        }

        internal sealed class DropDown : IShownWindow
        {
            private readonly Spinner _spinner;

            public DropDown(Spinner spinner)
            {
                _spinner = spinner;
            }

            public Context Owner => _spinner.Context;

            public View ContentView => null;

            public IEnumerable<string> Describe()
            {
                var adapter = (ISpinnerAdapter)_spinner.RawAdapter;
                for (var i = 0; i < _spinner.Count; i++)
                {
                    yield return string.Format("{0}[{1}] {2}", i == _spinner.SelectedItemPosition ? "*" : " ", i, DeviceScreen.RowText(adapter.GetDropDownView(i, null, _spinner)));
                }
            }

            public bool Press(string choice)
            {
                var adapter = (ISpinnerAdapter)_spinner.RawAdapter;
                var position = int.TryParse(choice, out var number) ? number
                    : Enumerable.Range(0, _spinner.Count).FirstOrDefault(i => DeviceScreen.RowText(adapter.GetDropDownView(i, null, _spinner)) == choice, -1);
                if (position < 0 || position >= _spinner.Count)
                {
                    return false;
                }
                _spinner.SetSelection(position);
                return true;
            }

            public bool Back()
            {
                ShownWindows.Remove(this);
                return true;
            }
        }
    }
}
