// Stand-in of android.view.Window (Mono.Android): the decor of an activity or dialog, holding its
// action bar's custom view and its content view; FindViewById searches both, as on Android.
using Android.Content;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        private readonly LinearLayout _decor;
        private readonly FrameLayout _actionBar;
        private readonly FrameLayout _content;

        public Window(Context context)
        {
            Context = context;
            _decor = new LinearLayout(context);
            _actionBar = new FrameLayout(context);
            _content = new FrameLayout(context) { Id = Android.Resource.Id.Content };
            _decor.AddView(_actionBar);
            _decor.AddView(_content);
        }

        public Context Context { get; }

        public View DecorView => _decor;

        /// <summary>The views the activity or dialog set as its content (the decor without its action bar).</summary>
        public ViewGroup ContentParent => _content;

        internal FrameLayout ActionBarContainer => _actionBar;

        public WindowManagerFlags Flags { get; private set; }

        public SoftInput SoftInputMode { get; private set; }

        public bool HasTitle { get; private set; } = true;

        public void SetContentView(View view)
        {
            _content.RemoveAllViews();
            _content.AddView(view);
        }

        public void SetContentView(int layoutResId)
        {
            _content.RemoveAllViews();
            LayoutInflater.From(Context).Inflate(layoutResId, _content, true);
        }

        public View FindViewById(int id)
        {
            return _decor.FindViewById(id);
        }

        public bool RequestFeature(WindowFeatures featureId)
        {
            if (featureId == WindowFeatures.NoTitle)
            {
                HasTitle = false;
            }
            return true;
        }

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask)
        {
            Flags = (Flags & ~mask) | (flags & mask);
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            SoftInputMode = mode;
        }
    }
}
