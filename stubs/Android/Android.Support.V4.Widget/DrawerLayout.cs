// Stand-in of android.support.v4.widget.DrawerLayout (Xamarin.Android.Support.v4): its first child
// is the content, the others are drawers, shown only while open; opening or closing tells the
// drawer listener.
using Android.Content;
using Android.Views;

namespace Android.Support.V4.Widget
{
    public class DrawerLayout : ViewGroup
    {
        private IDrawerListener _drawerListener;

        public DrawerLayout(Context context) : base(context)
        {
        }

        public void SetDrawerListener(IDrawerListener listener)
        {
            _drawerListener = listener;
        }

        public bool IsDrawerOpen(Android.Views.View drawer)
        {
            return IsDrawer(drawer) && drawer.Visibility == ViewStates.Visible;
        }

        public bool IsDrawerOpen(int gravity)
        {
            // The gravity is ignored and the second child is taken; the library looks for the
            // drawer whose layout gravity matches, and OpenDrawer and CloseDrawer throw when there
            // is none, while here they do nothing.
            return Drawer() != null && IsDrawerOpen(Drawer());
        }

        public void OpenDrawer(Android.Views.View drawer)
        {
            if (IsDrawer(drawer) && drawer.Visibility != ViewStates.Visible)
            {
                drawer.Visibility = ViewStates.Visible;
                // The library slides the drawer in and reports OnDrawerStateChanged along the way;
                // here it opens at once and OnDrawerStateChanged is never called.
                _drawerListener?.OnDrawerSlide(drawer, 1f);
                _drawerListener?.OnDrawerOpened(drawer);
            }
        }

        public void OpenDrawer(int gravity)
        {
            OpenDrawer(Drawer());
        }

        public void CloseDrawer(Android.Views.View drawer)
        {
            if (IsDrawer(drawer) && drawer.Visibility == ViewStates.Visible)
            {
                drawer.Visibility = ViewStates.Gone;
                _drawerListener?.OnDrawerSlide(drawer, 0f);
                _drawerListener?.OnDrawerClosed(drawer);
            }
        }

        public void CloseDrawer(int gravity)
        {
            CloseDrawer(Drawer());
        }

        public override void AddView(Android.Views.View child, int index)
        {
            base.AddView(child, index);
            if (IsDrawer(child))
            {
                child.Visibility = ViewStates.Gone;
            }
        }

        private bool IsDrawer(Android.Views.View view)
        {
            var index = view == null ? -1 : IndexOfChild(view);
            return index > 0;
        }

        private Android.Views.View Drawer()
        {
            return ChildCount > 1 ? GetChildAt(1) : null;
        }

        public interface IDrawerListener
        {
            void OnDrawerClosed(Android.Views.View drawerView);

            void OnDrawerOpened(Android.Views.View drawerView);

            void OnDrawerSlide(Android.Views.View drawerView, float slideOffset);

            void OnDrawerStateChanged(int newState);
        }
    }
}
