// Stand-in of android.os.IBinder / Binder / IInterface / Parcel (Mono.Android): a service's binder is handed to its
// clients in-process, as a local Binder is on Android.
using System;
using Android.Runtime;

namespace Android.OS
{
    public interface IBinder : IJavaObject
    {
        bool IsBinderAlive { get; }
    }

    public interface IInterface : IJavaObject
    {
        IBinder AsBinder();
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }

        protected Binder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public bool IsBinderAlive => true;
    }

    public sealed class Parcel : Java.Lang.Object
    {
        private Parcel(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
