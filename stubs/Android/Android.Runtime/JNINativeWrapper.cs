// Stand-in of Mono.Android's JNINativeWrapper: wraps the n_* callback a connector hands to Java.
using System;

namespace Android.Runtime
{
    public static class JNINativeWrapper
    {
        // Java calls reach managed code by reflection in this stand-in (see JavaVM), so the
        // delegate needs no exception-marshalling wrapper and is returned as it is.
        public static Delegate CreateDelegate(Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException(nameof(dlg));
            return dlg;
        }
    }
}
