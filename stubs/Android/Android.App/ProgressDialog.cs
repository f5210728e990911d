// Stand-in of android.app.ProgressDialog (Mono.Android): an alert dialog with a spinning progress indicator.
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        public bool Indeterminate { get; set; }

        public ProgressDialogStyle Style { get; private set; }

        public void SetProgressStyle(ProgressDialogStyle style)
        {
            Style = style;
        }

        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate, bool cancelable)
        {
            var dialog = new ProgressDialog(context) { Indeterminate = indeterminate };
            dialog.SetTitle(title);
            dialog.SetMessage(message);
            dialog.SetCancelable(cancelable);
            dialog.Show();
            return dialog;
        }

        public override IEnumerable<string> Describe()
        {
            foreach (var line in base.Describe())
            {
                yield return line;
            }
            // Android's horizontal style also shows a progress value and maximum; this stub has
            // neither, so only the style name is reported.
            yield return "progress: " + (Indeterminate ? "spinning" : Style.ToString().ToLowerInvariant());
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0,
        Horizontal = 1,
    }
}
