// Stand-in of android.os.PowerManager and its WakeLock (Mono.Android): reference-counted locks, as Android's are by
// default; releasing one that is not held throws "WakeLock under-locked".
using System;

namespace Android.OS
{
    public class PowerManager : Java.Lang.Object
    {
        internal PowerManager()
        {
        }

        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag)
        {
            // This stub checks neither the level nor the tag, while Android throws
            // IllegalArgumentException for an invalid level or a null tag.
            return new WakeLock(tag);
        }

        public sealed class WakeLock : Java.Lang.Object
        {
            private readonly string _tag;
            private int _count;

            internal WakeLock(string tag)
            {
                _tag = tag;
            }

            public bool IsHeld
            {
                get { lock (this) return _count > 0; }
            }

            public void Acquire()
            {
                lock (this) _count++;
            }

            public void Release()
            {
                lock (this)
                {
                    if (_count == 0)
                    {
                        throw new InvalidOperationException("WakeLock under-locked " + _tag);
                    }
                    _count--;
                }
            }
        }
    }

    [Flags]
    public enum WakeLockFlags
    {
        Partial = 1,
        ScreenDim = 6,
        ScreenBright = 10,
        Full = 26,
    }
}
