// Stand-in of android.view.View (Mono.Android): a view that holds its state (id, tag, visibility,
// enabled, layout) and raises its click, long-click and touch events when the Device's finger taps it.
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views.Animations;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        public const int NoId = -1;

        private IOnClickListener _onClickListener;
        private IOnLongClickListener _onLongClickListener;
        private IOnTouchListener _onTouchListener;
        private ViewStates _visibility = ViewStates.Visible;
        private int _measuredHeight;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public virtual int Id { get; set; } = NoId;

        public Java.Lang.Object Tag { get; set; }

        public virtual ViewStates Visibility
        {
            get { return _visibility; }
            set { _visibility = value; }
        }

        public virtual bool Enabled { get; set; } = true;

        public bool Clickable { get; set; }

        public bool LongClickable { get; set; }

        public bool Focusable { get; set; } = true;

        public bool IsFocused { get; private set; }

        public IViewParent Parent { get; internal set; }

        public View RootView
        {
            get
            {
                var view = this;
                while (view.Parent is View parent)
                {
                    view = parent;
                }
                return view;
            }
        }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        /// <summary>The stand-in has no window manager: no view is attached to a window token.</summary>
        public IBinder WindowToken => null;

        public int Left { get; private set; }

        public int Top { get; private set; }

        /// <summary>Width of the stand-in's screen unless the layout gives a fixed width in pixels.</summary>
        public int Width => LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : (Context?.Resources?.DisplayMetrics ?? new Android.Util.DisplayMetrics()).WidthPixels;

        public int Right => Left + Width;

        public int MeasuredHeight => _measuredHeight;

        public int MeasuredWidth => Width;

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        /// <summary>Drawable resource id of the background (nothing is drawn).</summary>
        public int BackgroundResource { get; private set; }

        public Color BackgroundColor { get; private set; }

        public Animation Animation { get; private set; }

        public event EventHandler Click;

        public event EventHandler<LongClickEventArgs> LongClick;

        public event EventHandler<TouchEventArgs> Touch;

        public void SetOnClickListener(IOnClickListener listener)
        {
            _onClickListener = listener;
            Clickable = true;
        }

        public void SetOnLongClickListener(IOnLongClickListener listener)
        {
            _onLongClickListener = listener;
            LongClickable = true;
        }

        public void SetOnTouchListener(IOnTouchListener listener)
        {
            _onTouchListener = listener;
        }

        /// <summary>Calls the click listener and the Click handlers; false when there was none.</summary>
        public virtual bool PerformClick()
        {
            var handled = false;
            if (_onClickListener != null)
            {
                _onClickListener.OnClick(this);
                handled = true;
            }
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            var handled = false;
            if (_onLongClickListener != null)
            {
                handled = _onLongClickListener.OnLongClick(this);
            }
            if (LongClick != null)
            {
                var args = new LongClickEventArgs(true);
                LongClick(this, args);
                handled |= args.Handled;
            }
            return handled;
        }

        /// <summary>Gives a touch to the touch listener first; true when it consumed the touch.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (!Enabled)
            {
                return false;
            }
            if (_onTouchListener != null && _onTouchListener.OnTouch(this, e))
            {
                return true;
            }
            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }
            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            return false;
        }

        public View FindViewById(int id)
        {
            return id == NoId ? null : FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return Id == id ? this : null;
        }

        public bool RequestFocus()
        {
            if (!Focusable || Visibility != ViewStates.Visible)
            {
                return false;
            }
            foreach (var view in ViewTree.All(RootView))
            {
                view.IsFocused = false;
            }
            IsFocused = true;
            return true;
        }

        public void ClearFocus()
        {
            IsFocused = false;
        }

        /// <summary>Nothing is drawn: a view is one row of 48 pixels, a group the sum of its shown children.</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            _measuredHeight = MeasureHeight();
        }

        internal virtual int MeasureHeight()
        {
            return Visibility == ViewStates.Gone ? 0 : 48;
        }

        public void Layout(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
        }

        public void RequestLayout()
        {
        }

        public void Invalidate()
        {
        }

        public void RefreshDrawableState()
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void SetBackgroundResource(int resid)
        {
            BackgroundResource = resid;
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        /// <summary>Runs the animation to its last frame at once (nothing is drawn in between).</summary>
        public void StartAnimation(Animation animation)
        {
            Animation = animation;
            animation.RunToEnd();
        }

        public void ClearAnimation()
        {
            Animation = null;
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener
        {
            bool OnLongClick(View v);
        }

        public interface IOnTouchListener
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class LongClickEventArgs : EventArgs
        {
            public LongClickEventArgs(bool handled)
            {
                Handled = handled;
            }

            public bool Handled { get; set; }
        }

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }
}
