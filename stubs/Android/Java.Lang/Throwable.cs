// Stand-in of java.lang.Throwable's managed peer (Mono.Android): a System.Exception that is also a Java peer,
// so that a Java exception thrown through JNI can be caught in C# and cast to its bound type.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Throwable", DoNotGenerateAcw = true)]
    public class Throwable : System.Exception, IJavaObject
    {
        static IntPtr java_class_handle;
        IntPtr handle;

        public Throwable(IntPtr handle, JniHandleOwnership transfer)
        {
            SetHandle(handle, transfer);
        }

        public IntPtr Handle => handle;

        public override string Message => (JavaVM.Dereference(handle) as JavaThrowable)?.Message ?? base.Message;

        protected virtual IntPtr ThresholdClass
        {
            get { return JNIEnv.FindClass("java/lang/Throwable", ref java_class_handle); }
        }

        protected virtual Type ThresholdType
        {
            get { return typeof(Throwable); }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            handle = JavaVM.TakeHandle(this, value, transfer);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            JavaVM.ReleaseHandle(this, handle);
            handle = IntPtr.Zero;
        }
    }
}
