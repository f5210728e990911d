// Stand-in of android.view.MotionEvent (Mono.Android): one touch of the Device's finger.
namespace Android.Views
{
    /// <summary>
    /// Obtain drops y, times and meta state; Android keeps them.
    /// </summary>
    public sealed class MotionEvent : Java.Lang.Object
    {
        private MotionEvent(MotionEventActions action, float x)
        {
            Action = action;
            RawX = x;
        }

        public MotionEventActions Action { get; }

        public float RawX { get; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            return new MotionEvent(action, x);
        }
    }
}
