// Stand-in of Mono.Android's JNI plumbing (Android.Runtime): how a peer takes a Java handle.
namespace Android.Runtime
{
    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }
}
