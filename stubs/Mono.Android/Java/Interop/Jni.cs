// Stand-in for JNI, the layer under Java.Interop (Mono.Android): the Java side of this process.
// Java objects live in a handle table (a handle is a JNI reference); member ids ("name.(signature)")
// are dispatched to the classes that stand in for Java classes, found by their Java class name.
//
// Registration of Java classes: a class standing in for a Java class carries [Jni("pkg/path/Class")],
// its methods [Jni("name.(signature)return")] and its constructors [Jni("(signature)V")]; fields are
// found by their Java name. Classes are looked up in the loaded assemblies that reference Mono.Android;
// a class not found there is looked for in the assembly named after its Java package
// ("fi/symeria/mobilecommunication/MelriRix" -> assembly fi.symeria.mobilecommunication).
//
// What a Java object is here: java.lang.String a string, java.lang.Integer a boxed int, arrays .NET
// arrays, java.util.ArrayList/List an ArrayList, java.util.HashMap a Hashtable, a stand-in class an
// instance of it, and an Android object (Context, Intent ...) the managed object itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Android.Stand;

namespace Android.Stand
{
    /// <summary>Names the Java class, method or constructor a member stands in for (see Jni.cs).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method | AttributeTargets.Constructor)]
    public sealed class JniAttribute : Attribute
    {
        public JniAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

namespace Java.Interop
{
    internal static class Jni
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

        static readonly object gate = new object();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object>();
        static readonly ConditionalWeakTable<object, Java.Lang.Object> peers = new ConditionalWeakTable<object, Java.Lang.Object>();
        static readonly Dictionary<string, Type> classes = new Dictionary<string, Type> { ["java/lang/Object"] = typeof(object) };
        static readonly Dictionary<string, Type> bound = new Dictionary<string, Type>();
        static readonly Dictionary<(Type, string), MethodBase> methods = new Dictionary<(Type, string), MethodBase>();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly>();
        static long next = 0x100;

        public static IntPtr NewRef(object value)
        {
            if (value == null)
                return IntPtr.Zero;
            lock (gate)
            {
                var handle = (IntPtr)(++next);
                refs[handle] = value;
                return handle;
            }
        }

        public static object Get(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (gate)
                return refs.TryGetValue(handle, out var value) ? value : throw new InvalidOperationException("JNI: invalid reference " + handle);
        }

        public static void Delete(IntPtr handle)
        {
            lock (gate)
                refs.Remove(handle);
        }

        public static void Bind(object value, Java.Lang.Object peer)
        {
            if (value != peer)
                peers.AddOrUpdate(value, peer);
        }

        /// <summary>The Java object of a managed value (the peer's object; strings and arrays are their own).</summary>
        public static object ToJava(object value)
        {
            return value is Java.Lang.Object peer ? Get(peer.Handle) : value;
        }

        /// <summary>The managed value of a Java object for a managed type.</summary>
        public static object FromJava(object value, Type type)
        {
            return value != null && typeof(IJavaObject).IsAssignableFrom(type) ? Peer(value, type) : value;
        }

        /// <summary>The managed peer of a Java object: the one bound to it, else a new one of the type
        /// registered for its Java class (or of the asked type), made with its (IntPtr, JniHandleOwnership) constructor.</summary>
        public static Java.Lang.Object Peer(object value, Type type)
        {
            if (value is Java.Lang.Object self)
                return self;
            if (peers.TryGetValue(value, out var peer))
                return peer;
            var name = value.GetType().GetCustomAttribute<JniAttribute>()?.Name;
            var registered = name == null ? null : Bound(name);
            var peerType = registered != null && type.IsAssignableFrom(registered) ? registered : type;
            return (Java.Lang.Object)Activator.CreateInstance(peerType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { NewRef(value), JniHandleOwnership.TransferLocalRef }, null);
        }

        /// <summary>The class standing in for a Java class.</summary>
        public static Type Class(string name)
        {
            lock (gate)
            {
                if (!classes.ContainsKey(name))
                    Scan();
                int slash = name.LastIndexOf('/');
                if (!classes.ContainsKey(name) && slash > 0)
                {
                    try
                    {
                        Assembly.Load(new AssemblyName(name.Substring(0, slash).Replace('/', '.')));
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                    }
                    Scan();
                }
                return classes.TryGetValue(name, out var type) ? type : throw new InvalidOperationException("java.lang.NoClassDefFoundError: " + name);
            }
        }

        /// <summary>The managed type bound to a Java class ([Register] name, or a package registered with TypeManager).</summary>
        static Type Bound(string name)
        {
            lock (gate)
            {
                if (!bound.ContainsKey(name))
                    Scan();
                if (bound.TryGetValue(name, out var type))
                    return type;
            }
            return TypeManager.Lookup(name);
        }

        static void Scan()
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (!scanned.Add(assembly) || !assembly.GetReferencedAssemblies().Any(r => r.Name == "Mono.Android"))
                    continue;
                foreach (var type in assembly.GetTypes())
                {
                    if (type.GetCustomAttribute<JniAttribute>() is JniAttribute jni)
                        classes[jni.Name] = type;
                    if (type.GetCustomAttribute<RegisterAttribute>(false) is RegisterAttribute register && register.Name.Contains('/'))
                        bound[register.Name] = type;
                }
            }
        }

        static MethodBase Member(Type type, string id)
        {
            lock (gate)
            {
                if (methods.TryGetValue((type, id), out var method))
                    return method;
                method = type.GetMethods(All).Cast<MethodBase>().Concat(type.GetConstructors(All))
                    .FirstOrDefault(m => m.GetCustomAttribute<JniAttribute>()?.Name == id)
                    ?? throw new InvalidOperationException("java.lang.NoSuchMethodError: " + type.Name + "." + id);
                return methods[(type, id)] = method;
            }
        }

        /// <summary>Calls a method (on target, null for static ones) or a constructor by its member id.</summary>
        public static object Call(object target, Type type, string id, JniArguments args)
        {
            var method = Member(type, id);
            var kinds = Parameters(id);
            var values = new object[kinds.Count];
            for (int i = 0; i < values.Length; i++)
            {
                long raw = args[i].Value;
                values[i] = kinds[i] switch
                {
                    'Z' => raw != 0,
                    'I' => (int)raw,
                    'J' => raw,
                    _ => Get((IntPtr)raw),
                };
            }
            try
            {
                return method is ConstructorInfo constructor ? constructor.Invoke(values) : method.Invoke(target, values);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>The JNI type letter of each parameter in "name.(signature)return" ('L' for objects, '[' for arrays).</summary>
        static List<char> Parameters(string id)
        {
            var kinds = new List<char>();
            int i = id.IndexOf('(') + 1;
            while (id[i] != ')')
            {
                kinds.Add(id[i]);
                while (id[i] == '[')
                    i++;
                i = id[i] == 'L' ? id.IndexOf(';', i) + 1 : i + 1;
            }
            return kinds;
        }

        static FieldInfo Field(Type type, string id)
        {
            return type.GetField(id.Substring(0, id.IndexOf('.')), All) ?? throw new InvalidOperationException("java.lang.NoSuchFieldError: " + type.Name + "." + id);
        }

        public static object GetField(object target, Type type, string id)
        {
            return Field(type, id).GetValue(target);
        }

        public static void SetField(object target, Type type, string id, object value)
        {
            Field(type, id).SetValue(target, value);
        }
    }
}
