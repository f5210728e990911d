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
                _text = value ?? string.Empty;
                AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new SpannableStringBuilder(_text)));
            }
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        /// <summary>
        /// Android's TextSize reads back in pixels, the 14sp default scaled by screen density; this
        /// stub keeps the bare number as set, with no unit conversion.
        /// </summary>
        public float TextSize { get; set; } = 14f;

        public Typeface Typeface { get; set; }

        public ITransformationMethod TransformationMethod { get; set; }

        public Color CurrentTextColor { get; private set; }

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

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

        public Drawable[] GetCompoundDrawables()
        {
            return (Drawable[])_compoundDrawables.Clone();
        }

        public void SetOnEditorActionListener(IOnEditorActionListener listener)
        {
            _onEditorActionListener = listener;
        }

        /// <summary>What the soft keyboard's action key does: it tells the editor-action listener.</summary>
        public bool OnEditorAction(ImeAction actionCode)
        {
            return _onEditorActionListener != null && _onEditorActionListener.OnEditorAction(this, actionCode, null);
        }

        public interface IOnEditorActionListener
        {
            bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
        }
    }
}
