// Stand-in of java.lang.Object's managed peer (Mono.Android): the base of every Android class. A peer holds a
// JNI reference (Handle) to its Java object in the stand-in Java VM; an object made in C# gets a Java object
// of its own class the first time its Handle is needed.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        static IntPtr java_class_handle;
        IntPtr handle;
        bool handleGiven;

        public Object()
        {
        }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && !handleGiven)
                {
                    handleGiven = true;
                    handle = JavaVM.NewPeerObject(this);
                }
                return handle;
            }
        }

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Object", ref java_class_handle); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Object); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handleGiven = true;
            handle = JavaVM.TakeHandle(this, value, transfer);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaVM.GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            JavaVM.ReleaseHandle(this, handle);
            handle = IntPtr.Zero;
        }
    }
}
