// Stand-in of android.widget.TextView (Mono.Android): holds its text, hint, input type, colours and
// compound drawables, and raises the text-changed and editor-action events as Android does.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Text.Method;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        private string _text = string.Empty;
        private readonly Drawable[] _compoundDrawables = new Drawable[4];
        private IOnEditorActionListener _onEditorActionListener;

        public TextView(Context context) : base(context)
        {
        }

        public virtual string Text
        {
            get { return _text; }
            set
            {
                var before = _text;
                var after = value ?? string.Empty;
                BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(before, 0, before.Length, after.Length));
                _text = after;
                TextChanged?.Invoke(this, new TextChangedEventArgs(after, 0, before.Length, after.Length));
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new SpannableStringBuilder(after)));
            }
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        public float TextSize { get; set; } = 14f;

        public Typeface Typeface { get; set; }

        public ITransformationMethod TransformationMethod { get; set; }

        public Color CurrentTextColor { get; private set; }

        public event EventHandler<TextChangedEventArgs> BeforeTextChanged;

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public event EventHandler<EditorActionEventArgs> EditorAction;

        public void SetText(int resid)
        {
            Text = Context.Resources.GetString(resid);
        }

        public void SetTextColor(Color color)
        {
            CurrentTextColor = color;
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom)
        {
            var ids = new[] { left, top, right, bottom };
            for (var i = 0; i < ids.Length; i++)
            {
                _compoundDrawables[i] = ids[i] == 0 ? null : Drawable.FromResourceId(ids[i]);
            }
        }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
        {
            _compoundDrawables[0] = left;
            _compoundDrawables[1] = top;
            _compoundDrawables[2] = right;
            _compoundDrawables[3] = bottom;
        }

        public Drawable[] GetCompoundDrawables()
        {
            return (Drawable[])_compoundDrawables.Clone();
        }

        public void SetOnEditorActionListener(IOnEditorActionListener listener)
        {
            _onEditorActionListener = listener;
        }

        /// <summary>What the soft keyboard's action key does: the listener first, then the EditorAction handlers.</summary>
        public bool OnEditorAction(ImeAction actionCode)
        {
            if (_onEditorActionListener != null && _onEditorActionListener.OnEditorAction(this, actionCode, null))
            {
                return true;
            }
            if (EditorAction != null)
            {
                var args = new EditorActionEventArgs(true, actionCode, null);
                EditorAction(this, args);
                return args.Handled;
            }
            return false;
        }

        public interface IOnEditorActionListener
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }

            public ImeAction ActionId { get; }

            public KeyEvent Event { get; }
        }
    }
}
