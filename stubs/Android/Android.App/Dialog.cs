// Stand-in of android.app.Dialog (Mono.Android): a window over an activity with its own content views; while it is
// showing it is one of the Device's shown windows (Android.Views.ShownWindows), where Back cancels it if cancelable.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface, IShownWindow
    {
        private Window _window;
        private bool _created;
        private bool _cancelable = true;
        private IDialogInterfaceOnCancelListener _cancelListener;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Window Window => _window ?? (_window = new Window(Context));

        public bool IsShowing { get; private set; }

        /// <summary>The title, unless the NoTitle feature was requested.</summary>
        protected string TitleText { get; private set; }

        public event EventHandler CancelEvent;

        public void SetTitle(string title)
        {
            TitleText = title;
        }

        public void SetTitle(int titleId)
        {
            TitleText = Context.Resources.GetString(titleId);
        }

        public void SetCancelable(bool flag)
        {
            _cancelable = flag;
        }

        /// <summary>
        /// Only the cancelable flag changes here: touches outside the dialog are not modeled. On
        /// Android a touch outside a dialog with this set cancels it, but here no touch ever does.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel)
        {
            if (cancel)
            {
                _cancelable = true;
            }
        }

        public void SetOnCancelListener(IDialogInterfaceOnCancelListener listener)
        {
            _cancelListener = listener;
        }

        public bool RequestWindowFeature(int featureId)
        {
            return Window.RequestFeature((WindowFeatures)featureId);
        }

        public void SetContentView(int layoutResID)
        {
            Window.SetContentView(layoutResID);
        }

        public void SetContentView(View view)
        {
            Window.SetContentView(view);
        }

        public View FindViewById(int id)
        {
            return Window.FindViewById(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public void Create()
        {
            if (!_created)
            {
                _created = true;
                OnCreate(null);
            }
        }

        public virtual void Show()
        {
            if (IsShowing)
            {
                return;
            }
            Create();
            IsShowing = true;
            ShownWindows.Add(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
            {
                return;
            }
            IsShowing = false;
            ShownWindows.Remove(this);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            _cancelListener?.OnCancel(this);
            Dismiss();
        }

        View IShownWindow.ContentView => Window.ContentParent.ChildCount > 0 ? Window.ContentParent : null;

        public virtual IEnumerable<string> Describe()
        {
            if (Window.HasTitle && !string.IsNullOrEmpty(TitleText))
            {
                yield return "title: " + TitleText;
            }
        }

        public virtual bool Press(string choice)
        {
            return false;
        }

        bool IShownWindow.Back()
        {
            if (_cancelable)
            {
                Cancel();
            }
            return true;
        }
    }
}
