// Part of the Android stand-in (Android's window manager keeps the windows shown over an activity):
// the dialogs that are showing, newest last. A Dialog adds itself when shown and removes itself when
// dismissed; the Device's screen lists those of the activity in front (a dialog of an activity in the
// back is hidden with it) and its `dialog` and `back` commands act on the newest of them.
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;

namespace Android.Views
{
    public interface IShownWindow
    {
        /// <summary>The window's content view (a dialog's own views), or null; its views are listed and can be tapped.</summary>
        View ContentView { get; }

        /// <summary>The lines the screen shows for the window: title, message, items, buttons.</summary>
        IEnumerable<string> Describe();

        /// <summary>The user presses a button or an item by its text, number or name; false when there is none such.</summary>
        bool Press(string choice);

        /// <summary>The Back key while the window is in front; true when the window took it.</summary>
        bool Back();
    }

    public static class ShownWindows
    {
        private static readonly List<IShownWindow> Windows = new List<IShownWindow>();

        /// <summary>Every shown window, of whichever activity.</summary>
        public static IList<IShownWindow> All
        {
            get { lock (Windows) return Windows.ToList(); }
        }

        /// <summary>The windows over the activity in front (and those of no activity), newest last.</summary>
        public static IList<IShownWindow> InFront
        {
            get
            {
                var front = AndroidHost.CurrentActivity;
                return All.Where(window => !(Owner(window) is Activity owner) || owner == front).ToList();
            }
        }

        /// <summary>The newest window over the activity in front, or null.</summary>
        public static IShownWindow Top => InFront.LastOrDefault();

        public static void Add(IShownWindow window)
        {
            lock (Windows)
            {
                Windows.Remove(window);
                Windows.Add(window);
            }
        }

        public static void Remove(IShownWindow window)
        {
            lock (Windows) Windows.Remove(window);
        }

        private static Context Owner(IShownWindow window)
        {
            switch (window)
            {
                case Dialog dialog:
                    return dialog.Context;
                default:
                    return (window as Widget.Spinner.DropDown)?.Owner;
            }
        }
    }
}
