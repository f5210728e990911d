// Stand-in of Mono.Android's Android.Runtime.Extensions: JavaCast, the cast of a peer to another Java type.
using System;

namespace Android.Runtime
{
    public static class Extensions
    {
        /// <summary>The peer itself when it is already a TResult; else a TResult peer of the same Java object,
        /// if its Java class is or extends TResult's Java type (InvalidCastException otherwise).</summary>
        public static TResult JavaCast<TResult>(this IJavaObject instance) where TResult : class, IJavaObject
        {
            if (instance == null)
                return null;
            if (instance is TResult result)
                return result;
            return (TResult)JavaVM.GetObject(instance.Handle, JniHandleOwnership.DoNotTransfer, typeof(TResult));
        }
    }
}
