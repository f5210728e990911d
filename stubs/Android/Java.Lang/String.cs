// Stand-in of java.lang.String's managed peer (Mono.Android): a Java string of the stand-in Java VM.
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/String", DoNotGenerateAcw = true)]
    public sealed class String : Object, ICharSequence
    {
        public String(string value) : base(JNIEnv.NewString(value), JniHandleOwnership.TransferLocalRef)
        {
        }

        internal String(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public char CharAt(int index) => ToString()[index];

        public int Length() => ToString().Length;

        public override string ToString() => JNIEnv.GetString(Handle, JniHandleOwnership.DoNotTransfer);
    }
}
