// Stand-in of the Java VM behind Mono.Android's JNI: the Java heap (objects, classes, references), method and
// field ids, and the peers that tie Java objects to managed objects. Java classes here are C# classes marked
// [JavaClass] (java.lang basics below, the navigation app's SDK and sidebar library under Navi/); a managed
// Java.Lang.Object that is not a bound class gets a Java object of its own class (as an Android Callable
// Wrapper would), whose interface methods Java calls back by their [Register] name and signature.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Android.Runtime
{
    /// <summary>Marks a C# class as the stand-in of a Java class.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    internal sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name, string super = "java/lang/Object")
        {
            Name = name;
            Super = super;
        }

        public string Name { get; }

        public string Super { get; }
    }

    /// <summary>Marks a constructor ("&lt;init&gt;"), method or static field/property as a Java member.</summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Field | AttributeTargets.Property)]
    internal sealed class JavaMemberAttribute : Attribute
    {
        public JavaMemberAttribute(string name, string signature)
        {
            Name = name;
            Signature = signature;
        }

        public string Name { get; }

        public string Signature { get; }
    }

    internal sealed class JavaClass
    {
        public JavaClass(string name, JavaClass super, Type standIn, Type managed)
        {
            Name = name;
            Super = super;
            StandIn = standIn;
            Managed = managed;
        }

        public string Name { get; }

        public JavaClass Super { get; }

        /// <summary>The C# class that implements it, for the stand-in Java classes.</summary>
        public Type StandIn { get; }

        /// <summary>The managed type it was made for, for a managed object's own class.</summary>
        public Type Managed { get; }

        public List<string> Interfaces { get; } = new List<string>();

        public bool Implements(string name)
        {
            for (var c = this; c != null; c = c.Super)
            {
                if (c.Name == name || c.Interfaces.Contains(name))
                    return true;
            }
            return false;
        }
    }

    internal sealed class JavaMember
    {
        public JavaClass Declaring;
        public string Name;
        public string Signature;
        public bool IsStatic;
        public MemberInfo Member;
    }

    /// <summary>An object on the Java heap.</summary>
    [JavaClass("java/lang/Object")]
    internal class JavaObject
    {
        public JavaObject()
        {
            Class = JavaVM.ClassOfStandIn(GetType());
        }

        internal JavaObject(JavaClass javaClass)
        {
            Class = javaClass;
        }

        public JavaClass Class { get; }

        /// <summary>The managed object that wraps it (or implements it, for a managed object's own class).</summary>
        public IJavaObject Peer { get; set; }

        /// <summary>For a managed object's own Java object: the managed object's identity hash (its hashCode).</summary>
        public int? IdentityHash { get; set; }

        public override int GetHashCode() => IdentityHash ?? base.GetHashCode();

        /// <summary>Calls a Java method of this object, as Java code does (virtual dispatch).</summary>
        public object Call(string name, string signature, params object[] args)
        {
            var method = JavaVM.FindMethod(Class, name, signature, false);
            return JavaVM.Invoke(this, method, args.Select(JavaVM.ToJava).ToArray(), true);
        }
    }

    [JavaClass("java/lang/String")]
    internal sealed class JavaString : JavaObject
    {
        public JavaString(string value)
        {
            Value = value;
        }

        public string Value { get; }

        public override string ToString() => Value;

        public override bool Equals(object obj) => obj is JavaString other && other.Value == Value;

        public override int GetHashCode() => Value.GetHashCode();
    }

    [JavaClass("java/lang/Class")]
    internal sealed class JavaClassObject : JavaObject
    {
        public JavaClassObject(JavaClass of)
        {
            Of = of;
        }

        public JavaClass Of { get; }
    }

    /// <summary>A Java array; its items are Java values (primitives or JavaObject).</summary>
    [JavaClass("[")]
    internal sealed class JavaArray : JavaObject
    {
        public JavaArray(object[] items)
        {
            Items = items;
        }

        public object[] Items { get; }
    }

    [JavaClass("java/util/ArrayList")]
    internal sealed class JavaArrayList : JavaObject
    {
        /// <summary>
        /// Only the items are kept and no Java method is declared, so a JNI call of size, get or
        /// add on it fails as a NoSuchMethodError, unlike java.util.ArrayList.
        /// </summary>
        public List<object> Items { get; } = new List<object>();
    }

    /// <summary>A constant of a Java enum.</summary>
    [JavaClass("java/lang/Enum")]
    internal abstract class JavaEnum : JavaObject
    {
        protected JavaEnum(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public override string ToString() => Name;
    }

    [JavaClass("java/lang/Throwable")]
    internal class JavaThrowable : JavaObject
    {
        public JavaThrowable(string message)
        {
            Message = message;
        }

        public string Message { get; }

        [JavaMember("getMessage", "()Ljava/lang/String;")]
        public string GetMessage() => Message;
    }

    [JavaClass("java/lang/Exception", "java/lang/Throwable")]
    internal class JavaExceptionObject : JavaThrowable
    {
        public JavaExceptionObject(string message) : base(message)
        {
        }
    }

    [JavaClass("java/lang/Error", "java/lang/Throwable")]
    internal class JavaError : JavaThrowable
    {
        public JavaError(string message) : base(message)
        {
        }
    }

    /// <summary>Carries a thrown Java throwable through the stand-in Java code up to the JNI call.</summary>
    internal sealed class JavaThrow : System.Exception
    {
        public JavaThrow(JavaThrowable thrown) : base(thrown.Message)
        {
            Thrown = thrown;
        }

        public JavaThrowable Thrown { get; }
    }

    internal static class JavaVM
    {
        static readonly object Gate = new object();
        static readonly Dictionary<IntPtr, JavaObject> References = new Dictionary<IntPtr, JavaObject>();
        static readonly Dictionary<string, JavaClass> Classes = new Dictionary<string, JavaClass>();
        static readonly Dictionary<Type, JavaClass> ManagedClasses = new Dictionary<Type, JavaClass>();
        static readonly Dictionary<string, Type> StandIns;
        static readonly List<JavaMember> Members = new List<JavaMember>();
        static readonly Dictionary<string, List<Type>> BoundTypes = new Dictionary<string, List<Type>>();
        static readonly HashSet<Assembly> Scanned = new HashSet<Assembly>();
        static long lastReference = 0x1000;

        static JavaVM()
        {
            StandIns = typeof(JavaVM).Assembly.GetTypes()
                .Select(t => new { Type = t, Attribute = t.GetCustomAttribute<JavaClassAttribute>() })
                .Where(x => x.Attribute != null)
                .ToDictionary(x => x.Attribute.Name, x => x.Type);
        }

        // ---- references ----

        public static IntPtr NewReference(JavaObject value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (Gate)
            {
                // Handles count up by 8 from 0x1000 and are never reused; a handle missing from
                // the table makes Dereference throw ArgumentException, where JNI leaves the result
                // undefined.
                var handle = new IntPtr(lastReference += 8);
                References[handle] = value;
                return handle;
            }
        }

        public static JavaObject Dereference(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (Gate)
            {
                if (References.TryGetValue(handle, out var value))
                    return value;
            }
            throw new ArgumentException("JNI reference 0x" + handle.ToString("x") + " is not valid.", nameof(handle));
        }

        public static void DeleteReference(IntPtr handle)
        {
            lock (Gate)
                References.Remove(handle);
        }

        static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteReference(handle);
        }

        // ---- classes ----

        public static JavaClass FindClass(string name)
        {
            lock (Gate)
            {
                if (Classes.TryGetValue(name, out var found))
                    return found;
            }
            // Every array type shares the one class named "[" here, so int[] and String[] are the
            // same class and IsInstanceOf cannot tell them apart, unlike a real VM.
            if (name.StartsWith("["))
                return ClassOfStandIn(typeof(JavaArray));
            if (!StandIns.TryGetValue(name, out var standIn))
                throw new JavaThrow(new JavaError("java.lang.NoClassDefFoundError: " + name));
            return ClassOfStandIn(standIn);
        }

        public static JavaClass ClassOfStandIn(Type standIn)
        {
            var attribute = standIn.GetCustomAttribute<JavaClassAttribute>();
            lock (Gate)
            {
                if (Classes.TryGetValue(attribute.Name, out var found))
                    return found;
            }
            var super = attribute.Name == "java/lang/Object" ? null : FindClass(attribute.Super);
            var javaClass = new JavaClass(attribute.Name, super, standIn, null);
            lock (Gate)
            {
                if (!Classes.ContainsKey(javaClass.Name))
                    Classes[javaClass.Name] = javaClass;
                return Classes[javaClass.Name];
            }
        }

        /// <summary>The Java class of a managed type: its bound class, or a class of its own.</summary>
        public static JavaClass ClassOfManaged(Type type)
        {
            lock (Gate)
            {
                if (ManagedClasses.TryGetValue(type, out var found))
                    return found;
            }
            var register = type.GetCustomAttribute<RegisterAttribute>(false);
            JavaClass javaClass;
            bool known;
            lock (Gate)
                known = register != null && (Classes.ContainsKey(register.Name) || StandIns.ContainsKey(register.Name));
            if (known && register.DoNotGenerateAcw)
            {
                javaClass = FindClass(register.Name);
            }
            else
            {
                var name = register?.Name ?? ((type.Namespace ?? string.Empty).ToLowerInvariant().Replace('.', '/') + "/" + type.Name);
                var super = typeof(IJavaObject).IsAssignableFrom(type.BaseType) ? ClassOfManaged(type.BaseType) : FindClass("java/lang/Object");
                javaClass = new JavaClass(name, super, null, type);
                javaClass.Interfaces.AddRange(type.GetInterfaces()
                    .Select(i => i.GetCustomAttribute<RegisterAttribute>(false)?.Name).Where(n => n != null));
                lock (Gate)
                    Classes[name] = javaClass;
            }
            lock (Gate)
                ManagedClasses[type] = javaClass;
            return javaClass;
        }

        public static IntPtr ClassReference(JavaClass javaClass)
        {
            return NewReference(new JavaClassObject(javaClass));
        }

        public static JavaClass ClassFromReference(IntPtr handle)
        {
            return ((JavaClassObject)Dereference(handle)).Of;
        }

        // ---- members ----

        public static IntPtr MemberId(JavaClass javaClass, string name, string signature, bool isStatic, bool isField)
        {
            var member = isField ? FindField(javaClass, name, signature, isStatic) : FindMethod(javaClass, name, signature, isStatic);
            lock (Gate)
            {
                Members.Add(member);
                return new IntPtr(Members.Count);
            }
        }

        public static JavaMember Member(IntPtr id)
        {
            lock (Gate)
                return Members[(int)id - 1];
        }

        public static JavaMember FindMethod(JavaClass javaClass, string name, string signature, bool isStatic)
        {
            for (var c = javaClass; c != null; c = c.Super)
            {
                if (c.StandIn == null)
                    continue;
                var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly | (isStatic ? BindingFlags.Static : BindingFlags.Instance);
                IEnumerable<MethodBase> candidates = name == "<init>"
                    ? c.StandIn.GetConstructors(flags)
                    : c.StandIn.GetMethods(flags);
                var found = candidates.FirstOrDefault(m => IsJavaMember(m, name, signature));
                if (found != null)
                    return new JavaMember { Declaring = c, Name = name, Signature = signature, IsStatic = isStatic, Member = found };
                if (name == "<init>")
                    break;
            }
            // A managed object's own class answers only methods of its registered interfaces, not
            // overrides of its bound base class's virtual methods, which a real Android Callable
            // Wrapper also routes to managed code.
            if (javaClass.Managed != null && !isStatic && ManagedMethod(javaClass.Managed, name, signature) != null)
                return new JavaMember { Declaring = javaClass, Name = name, Signature = signature };
            throw new JavaThrow(new JavaError("java.lang.NoSuchMethodError: " + javaClass.Name + "." + name + signature));
        }

        static JavaMember FindField(JavaClass javaClass, string name, string signature, bool isStatic)
        {
            for (var c = javaClass; c != null; c = c.Super)
            {
                var found = c.StandIn?.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static : BindingFlags.Instance))
                    .FirstOrDefault(m => (m is FieldInfo || m is PropertyInfo) && IsJavaMember(m, name, signature));
                if (found != null)
                    return new JavaMember { Declaring = c, Name = name, Signature = signature, IsStatic = isStatic, Member = found };
            }
            throw new JavaThrow(new JavaError("java.lang.NoSuchFieldError: " + javaClass.Name + "." + name));
        }

        static bool IsJavaMember(MemberInfo member, string name, string signature)
        {
            var attribute = member.GetCustomAttribute<JavaMemberAttribute>();
            return attribute != null && attribute.Name == name && attribute.Signature == signature;
        }

        /// <summary>The managed interface method a Java call on a managed object's own class goes to.</summary>
        static MethodInfo ManagedMethod(Type type, string name, string signature)
        {
            return type.GetInterfaces().SelectMany(i => i.GetMethods())
                .FirstOrDefault(m => m.GetCustomAttribute<RegisterAttribute>() is RegisterAttribute r && r.Name == name && r.Signature == signature);
        }

        /// <summary>The JNI type letters of a method's parameters ('L' for objects and arrays) and of its result.</summary>
        public static char[] ParameterTypes(string signature, out char returnType)
        {
            var types = new List<char>();
            int i = 1;
            while (signature[i] != ')')
                types.Add(SkipType(signature, ref i));
            i++;
            returnType = SkipType(signature, ref i);
            return types.ToArray();
        }

        static char SkipType(string signature, ref int i)
        {
            char type = signature[i];
            while (signature[i] == '[')
                i++;
            if (signature[i] == 'L')
                i = signature.IndexOf(';', i);
            i++;
            return type == '[' ? 'L' : type;
        }

        public static object[] Arguments(string signature, JValue[] args)
        {
            var types = ParameterTypes(signature, out _);
            var values = new object[types.Length];
            for (int i = 0; i < types.Length; i++)
            {
                var value = args[i].Read(types[i]);
                values[i] = types[i] == 'L' ? Dereference((IntPtr)value) : value;
            }
            return values;
        }

        // ---- calls ----

        /// <summary>Runs a Java method with Java values as arguments; returns a Java value.</summary>
        public static object Invoke(JavaObject target, JavaMember method, object[] args, bool isVirtual)
        {
            if (target == null && !method.IsStatic && !(method.Member is ConstructorInfo))
                throw new JavaThrow(new JavaExceptionObject("java.lang.NullPointerException: " + method.Name));
            if (isVirtual && target.Class.Managed != null)
            {
                var managed = ManagedMethod(target.Class.Managed, method.Name, method.Signature);
                if (managed != null)
                    return ToJava(Run(managed, target.Peer, ToManaged(args, managed.GetParameters())));
            }
            var member = isVirtual ? FindMethod(target.Class, method.Name, method.Signature, false) : method;
            var parameters = ((MethodBase)member.Member).GetParameters();
            return ToJava(Run((MethodBase)member.Member, target, ToManaged(args, parameters)));
        }

        static object Run(MethodBase method, object target, object[] args)
        {
            try
            {
                return method is ConstructorInfo constructor ? constructor.Invoke(args) : method.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static object GetField(JavaObject target, JavaMember field)
        {
            object value = field.Member is FieldInfo f ? f.GetValue(target) : ((PropertyInfo)field.Member).GetValue(target);
            return ToJava(value);
        }

        public static void SetField(JavaObject target, JavaMember field, object value)
        {
            // The value is stored as given, so a Java object for a member typed string or as a
            // peer makes SetValue throw ArgumentException, where JNI would store the object.
            if (field.Member is FieldInfo f)
                f.SetValue(target, value);
            else
                ((PropertyInfo)field.Member).SetValue(target, value);
        }

        /// <summary>A C# value as a Java value: strings become java.lang.String, managed peers their Java object.</summary>
        public static object ToJava(object value)
        {
            switch (value)
            {
                case string s:
                    return new JavaString(s);
                case IJavaObject peer:
                    return Dereference(peer.Handle);
                default:
                    return value;
            }
        }

        static object[] ToManaged(object[] args, ParameterInfo[] parameters)
        {
            var values = new object[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
                values[i] = ToManaged(args[i], parameters[i].ParameterType);
            return values;
        }

        public static object ToManaged(object value, Type type)
        {
            if (value is JavaObject javaObject && !type.IsInstanceOfType(value))
            {
                if (type == typeof(string))
                    return javaObject.ToString();
                return PeerOf(javaObject, type);
            }
            return value;
        }

        // ---- peers ----

        /// <summary>Gives a managed object that has no Java object yet a Java object of its own class.</summary>
        public static IntPtr NewPeerObject(IJavaObject peer)
        {
            return NewReference(new JavaObject(ClassOfManaged(peer.GetType())) { Peer = peer, IdentityHash = RuntimeHelpers.GetHashCode(peer) });
        }

        /// <summary>What a peer's SetHandle does: keeps its own reference and becomes the object's peer.</summary>
        public static IntPtr TakeHandle(IJavaObject peer, IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return IntPtr.Zero;
            var value = Dereference(handle);
            if (value.Peer == null)
                value.Peer = peer;
            var own = NewReference(value);
            Release(handle, transfer);
            return own;
        }

        public static void ReleaseHandle(IJavaObject peer, IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (Gate)
            {
                if (References.TryGetValue(handle, out var value) && value.Peer == peer)
                    value.Peer = null;
                References.Remove(handle);
            }
        }

        public static object GetObject(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            if (handle == IntPtr.Zero)
                return null;
            var value = Dereference(handle);
            if (value.Peer != null && type.IsInstanceOfType(value.Peer))
            {
                Release(handle, transfer);
                return value.Peer;
            }
            var peerType = PeerType(value.Class, type);
            if (peerType == null)
                throw new InvalidCastException(string.Format("Unable to convert instance of type '{0}' to type '{1}'.", value.Class.Name, type.FullName));
            return Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new object[] { handle, transfer }, null);
        }

        public static object PeerOf(JavaObject value, Type type)
        {
            return GetObject(NewReference(value), JniHandleOwnership.TransferLocalRef, type);
        }

        /// <summary>The managed type bound to the Java class or its nearest superclass that fits the wanted type.</summary>
        static Type PeerType(JavaClass javaClass, Type wanted)
        {
            ScanAssemblies();
            for (var c = javaClass; c != null; c = c.Super)
            {
                if (c.Managed != null && wanted.IsAssignableFrom(c.Managed) && !c.Managed.IsAbstract)
                    return c.Managed;
                List<Type> bound;
                lock (Gate)
                    BoundTypes.TryGetValue(c.Name, out bound);
                var registered = Java.Interop.TypeManager.Lookup(c.Name);
                if (registered != null && wanted.IsAssignableFrom(registered) && !registered.IsAbstract)
                    return registered;
                var type = bound?.FirstOrDefault(t => wanted.IsAssignableFrom(t) && !t.IsAbstract && !t.IsInterface);
                if (type != null)
                    return type;
            }
            var register = wanted.GetCustomAttribute<RegisterAttribute>(false);
            if (wanted.IsInterface && register != null && javaClass.Implements(register.Name))
                return wanted.Assembly.GetType(register.Connector ?? string.Empty);
            return null;
        }

        static void ScanAssemblies()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                lock (Gate)
                {
                    if (!Scanned.Add(assembly))
                        continue;
                }
                if (assembly != typeof(JavaVM).Assembly && !assembly.GetReferencedAssemblies().Any(a => a.Name == typeof(JavaVM).Assembly.GetName().Name))
                    continue;
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types)
                {
                    var register = type.IsClass ? type.GetCustomAttribute<RegisterAttribute>(false) : null;
                    if (register == null || !typeof(IJavaObject).IsAssignableFrom(type))
                        continue;
                    lock (Gate)
                    {
                        if (!BoundTypes.TryGetValue(register.Name, out var list))
                            BoundTypes[register.Name] = list = new List<Type>();
                        list.Add(type);
                    }
                }
            }
        }
    }
}
