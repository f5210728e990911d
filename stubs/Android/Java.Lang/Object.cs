// Stand-in of java.lang.Object's managed peer (Mono.Android): the base of every Android class. A peer holds a
// JNI reference (Handle) to its Java object in the stand-in Java VM; an object made in C# gets a Java object
// of its own class the first time its Handle is needed.
using System;
using System.Runtime.CompilerServices;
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

        /// <summary>Java's equals: peers of equal Java objects (the same object, or strings of the same text) are equal.</summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
                return true;
            var other = obj as Object;
            return handle != IntPtr.Zero && other != null && other.handle != IntPtr.Zero
                && JavaVM.Dereference(handle).Equals(JavaVM.Dereference(other.handle));
        }

        /// <summary>Java's hashCode, which for a managed object's own Java object is the managed object's identity.</summary>
        public override int GetHashCode()
        {
            return handle == IntPtr.Zero ? RuntimeHelpers.GetHashCode(this) : JavaVM.Dereference(handle).GetHashCode();
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return (T)JavaVM.GetObject(handle, transfer, typeof(T));
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }

        /// <summary>A string passed where Java takes an object (a view's Tag, a cache key) becomes a java.lang.String.</summary>
        public static implicit operator Object(string value)
        {
            return value == null ? null : new String(value);
        }

        /// <summary>A long passed where Java takes an object is boxed as a java.lang.Long.</summary>
        public static implicit operator Object(long value)
        {
            return new Long(value);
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
