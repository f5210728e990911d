// Stand-in of android.app.AlertDialog and its Builder (Mono.Android): title, message, up to three buttons, a list of
// items from an adapter, or a view of the app's. A button or an item pressed on the Device calls the app's handler,
// then the dialog closes, as on Android.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class AlertDialog : Dialog
    {
        private readonly Dictionary<DialogButtonType, (string Text, EventHandler<DialogClickEventArgs> Handler)> _buttons =
            new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();
        private string _message;
        private IListAdapter _adapter;
        private IDialogInterfaceOnClickListener _itemListener;
        private View _view;
        private int _icon;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            _message = message;
        }

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            _buttons[(DialogButtonType)whichButton] = (text, handler);
        }

        protected override void OnCreate(Android.OS.Bundle savedInstanceState)
        {
            // In this stub only a custom view from the builder goes into the window. Title,
            // message, buttons and items stay in fields that Describe and Press read. Android
            // instead lays them all out as views in the dialog's own layout.
            if (_view != null)
            {
                SetContentView(_view);
            }
        }

        public override IEnumerable<string> Describe()
        {
            foreach (var line in base.Describe())
            {
                yield return line;
            }
            if (_icon != 0)
            {
                yield return "icon: " + Context.Resources.GetResourceEntryName(_icon);
            }
            if (!string.IsNullOrEmpty(_message))
            {
                yield return "message: " + _message;
            }
            if (_adapter != null)
            {
                for (var i = 0; i < _adapter.Count; i++)
                {
                    yield return string.Format(CultureInfo.InvariantCulture, "item {0}: {1}", i, ItemText(i));
                }
            }
            foreach (var type in new[] { DialogButtonType.Negative, DialogButtonType.Neutral, DialogButtonType.Positive })
            {
                if (_buttons.TryGetValue(type, out var button))
                {
                    yield return "button " + type.ToString().ToLowerInvariant() + ": " + button.Text;
                }
            }
        }

        private string ItemText(int position)
        {
            var view = _adapter.GetView(position, null, Window.ContentParent);
            var texts = ViewTree.All(view).OfType<TextView>().Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t));
            return string.Join(" | ", texts);
        }

        /// <summary>A button by its text or role (positive, negative, neutral), or an item by its position or text.</summary>
        public override bool Press(string choice)
        {
            foreach (var button in _buttons)
            {
                if (string.Equals(button.Value.Text, choice, StringComparison.OrdinalIgnoreCase)
                    || string.Equals(button.Key.ToString(), choice, StringComparison.OrdinalIgnoreCase))
                {
                    PressButton(button.Key);
                    return true;
                }
            }
            if (_adapter != null)
            {
                var position = int.TryParse(choice, NumberStyles.None, CultureInfo.InvariantCulture, out var number) && number < _adapter.Count
                    ? number
                    : Enumerable.Range(0, _adapter.Count).FirstOrDefault(i => string.Equals(ItemText(i), choice, StringComparison.OrdinalIgnoreCase), -1);
                if (position >= 0)
                {
                    _itemListener?.OnClick(this, position);
                    Dismiss();
                    return true;
                }
            }
            return false;
        }

        /// <summary>Runs the button's handler, then closes the dialog.</summary>
        protected virtual void PressButton(DialogButtonType type)
        {
            _buttons[type].Handler?.Invoke(this, new DialogClickEventArgs((int)type));
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            private readonly Context _context;
            private string _title;
            private string _message;
            private bool _cancelable = true;
            private int _icon;
            private View _view;
            private IListAdapter _adapter;
            private IDialogInterfaceOnClickListener _itemListener;
            private readonly Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)> _buttons =
                new Dictionary<DialogButtonType, (string, EventHandler<DialogClickEventArgs>)>();

            public Builder(Context context)
            {
                _context = context;
            }

            public Builder SetTitle(string title) { _title = title; return this; }
            public Builder SetTitle(int titleId) => SetTitle(_context.Resources.GetString(titleId));
            public Builder SetMessage(string message) { _message = message; return this; }
            public Builder SetMessage(int messageId) => SetMessage(_context.Resources.GetString(messageId));
            /// <summary>
            /// Only the sequence's ToString text is kept, so any styling is dropped. On Android, a
            /// CharSequence message keeps its spans.
            /// </summary>
            public Builder SetMessage(Java.Lang.ICharSequence message) => SetMessage(message?.ToString());
            public Builder SetCancelable(bool cancelable) { _cancelable = cancelable; return this; }
            public Builder SetIcon(int iconId) { _icon = iconId; return this; }
            public Builder SetView(View view) { _view = view; return this; }

            public Builder SetAdapter(IListAdapter adapter, IDialogInterfaceOnClickListener listener)
            {
                _adapter = adapter;
                _itemListener = listener;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, handler);
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, _context.Resources.GetString(textId), handler);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, handler);
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, _context.Resources.GetString(textId), handler);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Neutral, text, handler);

            private Builder Button(DialogButtonType type, string text, EventHandler<DialogClickEventArgs> handler)
            {
                _buttons[type] = (text, handler);
                return this;
            }

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(_context);
                if (_title != null)
                {
                    dialog.SetTitle(_title);
                }
                dialog._message = _message;
                dialog.SetCancelable(_cancelable);
                dialog._icon = _icon;
                dialog._view = _view;
                dialog._adapter = _adapter;
                dialog._itemListener = _itemListener;
                foreach (var button in _buttons)
                {
                    dialog._buttons[button.Key] = button.Value;
                }
                return dialog;
            }

            public AlertDialog Show()
            {
                var dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }
}
