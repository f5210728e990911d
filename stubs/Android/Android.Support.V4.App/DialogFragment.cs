// Stand-in of android.support.v4.app.DialogFragment (Xamarin.Android.Support.v4): a fragment that
// shows a dialog (from OnCreateDialog) while its activity is started, and hears when it is cancelled.
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Support.V4.App
{
    public class DialogFragment : Fragment, IDialogInterfaceOnCancelListener
    {
        private bool _cancelable = true;
        private bool _dismissed;

        public DialogFragment()
        {
        }

        public Dialog Dialog { get; private set; }

        public bool Cancelable
        {
            get { return _cancelable; }
            set
            {
                _cancelable = value;
                Dialog?.SetCancelable(value);
            }
        }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public virtual void Show(FragmentManager manager, string tag)
        {
            _dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            if (_dismissed)
            {
                return;
            }
            _dismissed = true;
            Dialog?.Dismiss();
            FragmentManager?.BeginTransaction().Remove(this).CommitAllowingStateLoss();
        }

        /// <summary>
        /// Dismiss here always commits allowing state loss, while Android's Dismiss uses a plain
        /// commit that throws after the state is saved, so in this stub both methods act alike.
        /// </summary>
        public void DismissAllowingStateLoss()
        {
            Dismiss();
        }

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        public override void OnStart()
        {
            base.OnStart();
            if (Dialog != null && !_dismissed)
            {
                Dialog.Show();
            }
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
            if (Dialog != null)
            {
                Dialog.Dismiss();
                Dialog = null;
            }
        }

        internal void CreateDialog()
        {
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(_cancelable);
            Dialog.SetOnCancelListener(this);
        }
    }
}
