// Stand-in of java.lang.ClassLoader (Mono.Android): finds a class of the stand-in Java VM by its binary name.
using Android.Runtime;

namespace Java.Lang
{
    public class ClassLoader : Object
    {
        internal static readonly ClassLoader SystemClassLoader = new ClassLoader();

        /// <summary>The class of that name ("android.os.SystemProperties"); the VM throws ClassNotFoundException for an unknown one.</summary>
        public Class LoadClass(string name)
        {
            return GetObject<Class>(JNIEnv.FindClass(name.Replace('.', '/')), JniHandleOwnership.TransferLocalRef);
        }
    }
}
