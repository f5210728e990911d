// Stand-in of java.lang.Exception's managed peer (Mono.Android).
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Exception", DoNotGenerateAcw = true)]
    public class Exception : Throwable
    {
        /// <summary>
        /// Only constructor; Mono.Android's also takes messages.
        /// </summary>
        public Exception(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
