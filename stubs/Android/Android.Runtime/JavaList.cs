// Stand-in of Mono.Android's JavaList: a java.util.List returned through JNI, here copied into a managed list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
    public class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return JavaList<object>.FromJniHandle(handle, transfer)?.ToList();
        }
    }

    public class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            // Any list but an ArrayList fails this cast; Mono.Android takes every java.util.List.
            var items = ((JavaArrayList)JavaVM.Dereference(handle)).Items;
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JNIEnv.DeleteLocalRef(handle);
            return items.Select(item => (T)JavaVM.ToManaged(item, typeof(T))).ToList();
        }
    }
}
