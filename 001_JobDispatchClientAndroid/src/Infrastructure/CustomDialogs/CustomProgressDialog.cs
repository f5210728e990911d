/*
 * Shows a cancelable indeterminate spinner and raises CancelEvent when the user cancels it with
 * Back or a touch outside. Instance stores the message in a static field that OnCreateDialog
 * reads. The latest Instance call therefore sets the text of any progress dialog created later. A
 * null message falls back to the generic processing text.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using DialogFragment = Android.Support.V4.App.DialogFragment;

namespace JobDispatch.Client.Android.Infrastructure.CustomDialogs
{
    public class CustomProgressDialog : DialogFragment
    {
        private static string _message;
        public event Action CancelEvent;

        public static CustomProgressDialog Instance(string message = null)
        {
            _message = message;
            return new CustomProgressDialog();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var progress = new ProgressDialog(Activity) { Indeterminate = true };
            progress.SetProgressStyle(ProgressDialogStyle.Spinner);
            progress.SetMessage(_message ?? Activity.Resources.GetString(Resource.String.generic_message_processing));
            progress.SetCancelable(true);
            progress.SetCanceledOnTouchOutside(true);
            return progress;
        }

        public override void OnCancel(IDialogInterface dialog)
        {
            // Subscribers are notified before the base fragment handles the cancel.
            OnCancelEvent();
            base.OnCancel(dialog);
        }

        private void OnCancelEvent()
        {
            if (CancelEvent != null)
            {
                CancelEvent();
            }
        }
    }
}
