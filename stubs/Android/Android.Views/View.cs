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

        /// <summary>Width of the stand-in's screen unless the layout gives a fixed width in pixels.</summary>
        public int Width => LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : (Context?.Resources?.DisplayMetrics ?? new Android.Util.DisplayMetrics()).WidthPixels;

        public int Right => Width;

        public int MeasuredHeight => _measuredHeight;

        private EventHandler _click;
        private EventHandler<LongClickEventArgs> _longClick;

        /// <summary>As on Android, a view with a click handler is clickable.</summary>
        public event EventHandler Click
        {
            add
            {
                _click += value;
                Clickable = true;
            }
            remove { _click -= value; }
        }

        public event EventHandler<LongClickEventArgs> LongClick
        {
            add { _longClick += value; }
            remove { _longClick -= value; }
        }

        public void SetOnClickListener(IOnClickListener listener)
        {
            _onClickListener = listener;
            Clickable = true;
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
            if (_click != null)
            {
                _click(this, EventArgs.Empty);
                handled = true;
            }
            return handled;
        }

        public virtual bool PerformLongClick()
        {
            if (_longClick == null)
            {
                return false;
            }
            var args = new LongClickEventArgs(true);
            _longClick(this, args);
            return args.Handled;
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
            if (Visibility != ViewStates.Visible)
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

        public void RequestLayout()
        {
        }

        public void RefreshDrawableState()
        {
        }

        /// <summary>Nothing is laid out or drawn: padding and background do not show on the Device's screen.</summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        public void SetBackgroundResource(int resid)
        {
        }

        public void SetBackgroundColor(Color color)
        {
        }

        /// <summary>Runs the animation to its last frame at once (nothing is drawn in between).</summary>
        public void StartAnimation(Animation animation)
        {
            animation.RunToEnd();
        }

        public interface IOnClickListener
        {
            void OnClick(View v);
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
    }
}
