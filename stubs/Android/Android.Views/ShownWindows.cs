// Part of the Android stand-in (Android's window manager keeps the windows shown over an activity):
// the dialogs that are showing, newest last. A Dialog adds itself when shown and removes itself when
// dismissed; the Device's screen lists them and its `dialog` and `back` commands act on the newest.
using System.Collections.Generic;
using System.Linq;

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

        public static IList<IShownWindow> All
        {
            get { lock (Windows) return Windows.ToList(); }
        }

        public static IShownWindow Top
        {
            get { lock (Windows) return Windows.LastOrDefault(); }
        }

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
    }
}
