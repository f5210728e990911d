// Stand-in of android.os.Handler (Mono.Android): posts work to a looper's thread (the UI thread here).
using System;

namespace Android.OS
{
    public class Handler : Java.Lang.Object
    {
        private readonly Looper _looper;

        public Handler(Looper looper)
        {
            _looper = looper ?? throw new ArgumentNullException(nameof(looper));
        }

        public bool Post(Action action)
        {
            _looper.Post(action);
            return true;
        }
    }
}
