// Stand-in of Mono.Android's JNIEnv: the JNI calls the generated bindings make, served by the stand-in Java VM
// (JavaVM.cs). A Java exception thrown by a call comes out as its managed peer (a Java.Lang.Throwable).
using System;
using System.Linq;

namespace Android.Runtime
{
    public static unsafe class JNIEnv
    {
        public static IntPtr FindClass(string classname)
        {
            return Guard(() => JavaVM.ClassReference(JavaVM.FindClass(classname)));
        }

        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle)
        {
            if (cachedJniClassHandle == IntPtr.Zero)
                cachedJniClassHandle = FindClass(classname);
            return cachedJniClassHandle;
        }

        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => MemberId(kls, name, signature, false, false);

        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => MemberId(kls, name, signature, true, false);

        public static IntPtr GetFieldID(IntPtr kls, string name, string signature) => MemberId(kls, name, signature, false, true);

        public static IntPtr GetStaticFieldID(IntPtr kls, string name, string signature) => MemberId(kls, name, signature, true, true);

        static IntPtr MemberId(IntPtr kls, string name, string signature, bool isStatic, bool isField)
        {
            return Guard(() => JavaVM.MemberId(JavaVM.ClassFromReference(kls), name, signature, isStatic, isField));
        }

        // ---- calls: virtual, non-virtual and static, with stack-allocated or array arguments ----

        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, Copy(jmethod, parms), true);
        public static void CallVoidMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, true);
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Reference(Call(jobject, jmethod, Copy(jmethod, parms), true));
        public static IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Reference(Call(jobject, jmethod, parms, true));
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, Copy(jmethod, parms), true);
        public static bool CallBooleanMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool)Call(jobject, jmethod, parms, true);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, Copy(jmethod, parms), true);
        public static int CallIntMethod(IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int)Call(jobject, jmethod, parms, true);

        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(jobject, jmethod, Copy(jmethod, parms), false);
        public static void CallNonvirtualVoidMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(jobject, jmethod, parms, false);
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Reference(Call(jobject, jmethod, Copy(jmethod, parms), false));
        public static IntPtr CallNonvirtualObjectMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Reference(Call(jobject, jmethod, parms, false));
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Call(jobject, jmethod, Copy(jmethod, parms), false);
        public static bool CallNonvirtualBooleanMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool)Call(jobject, jmethod, parms, false);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => (int)Call(jobject, jmethod, Copy(jmethod, parms), false);
        public static int CallNonvirtualIntMethod(IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (int)Call(jobject, jmethod, parms, false);

        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Call(IntPtr.Zero, jmethod, Copy(jmethod, parms), false);
        public static void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call(IntPtr.Zero, jmethod, parms, false);
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => Reference(Call(IntPtr.Zero, jmethod, Copy(jmethod, parms), false));
        public static IntPtr CallStaticObjectMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Reference(Call(IntPtr.Zero, jmethod, parms, false));
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, JValue* parms) => (bool)Call(IntPtr.Zero, jmethod, Copy(jmethod, parms), false);
        public static bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms) => (bool)Call(IntPtr.Zero, jmethod, parms, false);

        static JValue[] Copy(IntPtr jmethod, JValue* parms)
        {
            var count = JavaVM.ParameterTypes(JavaVM.Member(jmethod).Signature, out _).Length;
            var copy = new JValue[count];
            for (int i = 0; i < count; i++)
                copy[i] = parms[i];
            return copy;
        }

        static object Call(IntPtr jobject, IntPtr jmethod, JValue[] parms, bool isVirtual)
        {
            var method = JavaVM.Member(jmethod);
            return Guard(() => JavaVM.Invoke(JavaVM.Dereference(jobject), method, JavaVM.Arguments(method.Signature, parms), isVirtual && !method.IsStatic));
        }

        static IntPtr Reference(object value) => JavaVM.NewReference((JavaObject)value);

        /// <summary>A Java exception thrown by the call is raised as its managed peer.</summary>
        static T Guard<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (JavaThrow thrown)
            {
                throw (Exception)JavaVM.PeerOf(thrown.Thrown, typeof(Java.Lang.Throwable));
            }
        }

        // ---- creating objects ----

        /// <summary>Allocates the Java object of a managed subclass (its own Java class has no constructor body).</summary>
        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, JValue* constructorParameters)
        {
            // No Java constructor runs, neither here nor in FinishCreateInstance, unlike
            // Mono.Android, which runs the constructor given by the signature.
            return JavaVM.NewReference(new JavaObject(JavaVM.ClassOfManaged(type)));
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] constructorParameters)
        {
            return JavaVM.NewReference(new JavaObject(JavaVM.ClassOfManaged(type)));
        }

        /// <summary>Creates an object of a Java class by one of its constructors.</summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
            return StartCreateInstance(jclass, constructorId, Copy(constructorId, constructorParameters));
        }

        /// <summary>
        /// The constructor runs here; Mono.Android, where the runtime supports it, only allocates
        /// the object here and runs the constructor in FinishCreateInstance, which this stub leaves
        /// empty.
        /// </summary>
        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
            var constructor = JavaVM.Member(constructorId);
            return Reference(Guard(() => JavaVM.Invoke(null, constructor, JavaVM.Arguments(constructor.Signature, constructorParameters), false)));
        }

        // The constructor ran in StartCreateInstance; nothing is left to do once the peer holds the handle.
        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, JValue* constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
        {
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
        {
        }

        // ---- fields ----

        public static int GetIntField(IntPtr jobject, IntPtr jfieldID) => (int)JavaVM.GetField(JavaVM.Dereference(jobject), JavaVM.Member(jfieldID));

        public static IntPtr GetObjectField(IntPtr jobject, IntPtr jfieldID) => Reference(JavaVM.GetField(JavaVM.Dereference(jobject), JavaVM.Member(jfieldID)));

        public static IntPtr GetStaticObjectField(IntPtr jclass, IntPtr jfieldID) => Reference(JavaVM.GetField(null, JavaVM.Member(jfieldID)));

        public static void SetField(IntPtr jobject, IntPtr jfieldID, int val) => JavaVM.SetField(JavaVM.Dereference(jobject), JavaVM.Member(jfieldID), val);

        public static void SetField(IntPtr jobject, IntPtr jfieldID, IntPtr val) => JavaVM.SetField(JavaVM.Dereference(jobject), JavaVM.Member(jfieldID), JavaVM.Dereference(val));

        // ---- references, strings, classes ----

        public static IntPtr NewGlobalRef(IntPtr jobject) => JavaVM.NewReference(JavaVM.Dereference(jobject));

        public static void DeleteGlobalRef(IntPtr jobject) => JavaVM.DeleteReference(jobject);

        /// <summary>
        /// Local and global references share one table, and a local one lasts until deleted,
        /// whereas JNI frees local references when the native call returns.
        /// </summary>
        public static void DeleteLocalRef(IntPtr jobject) => JavaVM.DeleteReference(jobject);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : NewGlobalRef(value.Handle);

        public static IntPtr NewString(string text) => text == null ? IntPtr.Zero : JavaVM.NewReference(new JavaString(text));

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            var text = JavaVM.Dereference(value)?.ToString();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(value);
            return text;
        }

        public static IntPtr GetObjectClass(IntPtr jobject) => JavaVM.ClassReference(JavaVM.Dereference(jobject).Class);

        public static bool IsInstanceOf(IntPtr jobject, IntPtr jclass) => JavaVM.Dereference(jobject).Class.Implements(JavaVM.ClassFromReference(jclass).Name);

        public static string GetClassNameFromInstance(IntPtr jobject) => JavaVM.Dereference(jobject).Class.Name.Replace('/', '.');

        // ---- arrays ----

        public static IntPtr NewArray(int[] array) => NewArray<int>(array);

        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : JavaVM.NewReference(new JavaArray(array.Select(item => JavaVM.ToJava(item)).ToArray()));
        }

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
        {
            if (array_ptr == IntPtr.Zero)
                return null;
            var items = ((JavaArray)JavaVM.Dereference(array_ptr)).Items;
            var array = Array.CreateInstance(element_type, items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(JavaVM.ToManaged(items[i], element_type), i);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteLocalRef(array_ptr);
            return array;
        }

        public static void CopyArray(int[] src, IntPtr dest) => CopyArray<int>(src, dest);

        public static void CopyArray(IntPtr src, int[] dest) => CopyArray<int>(src, dest);

        public static void CopyArray<T>(T[] src, IntPtr dest)
        {
            var items = ((JavaArray)JavaVM.Dereference(dest)).Items;
            for (int i = 0; i < src.Length; i++)
                items[i] = JavaVM.ToJava(src[i]);
        }

        public static void CopyArray<T>(IntPtr src, T[] dest)
        {
            var items = ((JavaArray)JavaVM.Dereference(src)).Items;
            for (int i = 0; i < dest.Length; i++)
                dest[i] = (T)JavaVM.ToManaged(items[i], typeof(T));
        }
    }
}
