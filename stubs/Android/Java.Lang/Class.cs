// Stand-in of java.lang.Class's managed peer (Mono.Android) and of java.lang.reflect.Method: a Java class of the
// stand-in Java VM, found for a managed type (Class.FromType) or by name, and its methods called by reflection.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        internal JavaClass JavaClass => ((JavaClassObject)JavaVM.Dereference(Handle)).Of;

        /// <summary>The managed type this class was made for (an app's activity, say), or null for a Java class.</summary>
        internal Type ManagedType => JavaClass.Managed;

        /// <summary>The binary name, as Class.getName gives it ("com.example.Outer$Inner").</summary>
        public string Name => JavaClass.Name.Replace('/', '.');

        public static Class FromType(Type type)
        {
            return GetObject<Class>(JavaVM.ClassReference(JavaVM.ClassOfManaged(type)), JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>The public method of that name whose parameters are of exactly these classes.</summary>
        public Reflect.Method GetMethod(string name, params Class[] parameterTypes)
        {
            var parameters = "(" + string.Concat(parameterTypes.Select(p => "L" + p.JavaClass.Name + ";")) + ")";
            var method = JavaClass.StandIn?.GetMethods(BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance)
                .FirstOrDefault(m => m.GetCustomAttribute<JavaMemberAttribute>() is JavaMemberAttribute a && a.Name == name && a.Signature.StartsWith(parameters));
            if (method == null)
                throw (System.Exception)JavaVM.PeerOf(new JavaExceptionObject("java.lang.NoSuchMethodException: " + Name + "." + name), typeof(Throwable));
            return new Reflect.Method(JavaVM.FindMethod(JavaClass, name, method.GetCustomAttribute<JavaMemberAttribute>().Signature, method.IsStatic));
        }
    }
}

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Method", DoNotGenerateAcw = true)]
    public sealed class Method : Object
    {
        readonly JavaMember method;

        internal Method(JavaMember method)
        {
            this.method = method;
        }

        /// <summary>Calls the method on the receiver (ignored for a static method); a Java result comes back as its peer.</summary>
        public Object Invoke(Object receiver, params Object[] args)
        {
            var target = method.IsStatic ? null : JavaVM.Dereference(receiver.Handle);
            var values = args.Select(a => (object)JavaVM.Dereference(a?.Handle ?? IntPtr.Zero)).ToArray();
            var result = JavaVM.Invoke(target, method, values, !method.IsStatic);
            return result is JavaObject javaObject ? (Object)JavaVM.PeerOf(javaObject, typeof(Object)) : null;
        }
    }
}
