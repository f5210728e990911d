// Stand-in of android.widget.Toast (Mono.Android): a short message; the Device's screen shows the
// toasts shown since it last looked.
using System.Collections.Generic;
using Android.Content;

namespace Android.Widget
{
    public class Toast : Java.Lang.Object
    {
        private static readonly List<string> Shown = new List<string>();

        private Toast(Context context, string text, ToastLength duration)
        {
            Text = text;
            Duration = duration;
        }

        public string Text { get; }

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context, text, duration);
        }

        public void Show()
        {
            lock (Shown)
            {
                Shown.Add(Text);
            }
        }

        /// <summary>Stand-in only: the toasts shown since the last call, oldest first.</summary>
        public static IList<string> TakeShown()
        {
            lock (Shown)
            {
                var shown = new List<string>(Shown);
                Shown.Clear();
                return shown;
            }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
