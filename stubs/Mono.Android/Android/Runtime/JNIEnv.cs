// Stand-in for Android.Runtime.JNIEnv, XAPeerMembers and JNINativeWrapper (Mono.Android): strings,
// arrays and references handed across the JNI stand-in (Java/Interop/Jni.cs).
using System;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    public static class JNIEnv
    {
        public static IntPtr NewString(string text)
        {
            return Jni.NewRef(text);
        }

        public static string GetString(IntPtr handle, JniHandleOwnership transfer)
        {
            var text = (string)Jni.Get(handle);
            Release(handle, transfer);
            return text;
        }

        public static void DeleteLocalRef(IntPtr handle)
        {
            Jni.Delete(handle);
        }

        /// <summary>A new Java array holding a copy of the managed one (zero for null).</summary>
        public static IntPtr NewArray<T>(T[] array)
        {
            return array == null ? IntPtr.Zero : Jni.NewRef(array.Clone());
        }

        /// <summary>Copies the Java array into the managed one.</summary>
        public static void CopyArray(IntPtr source, Array destination)
        {
            Array.Copy((Array)Jni.Get(source), destination, destination.Length);
        }

        /// <summary>Copies the managed array into the Java one.</summary>
        public static void CopyArray(Array source, IntPtr destination)
        {
            Array.Copy(source, (Array)Jni.Get(destination), source.Length);
        }

        /// <summary>A new managed array of elementType holding the Java array's elements (null for zero).</summary>
        public static Array GetArray(IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (handle == IntPtr.Zero)
                return null;
            var java = (Array)Jni.Get(handle);
            var array = Array.CreateInstance(elementType, java.Length);
            for (int i = 0; i < java.Length; i++)
                array.SetValue(Jni.FromJava(java.GetValue(i), elementType), i);
            Release(handle, transfer);
            return array;
        }

        public static IntPtr ToLocalJniHandle(IJavaObject value)
        {
            return value == null ? IntPtr.Zero : Jni.NewRef(Jni.Get(value.Handle));
        }

        /// <summary>The Java class name a managed type is registered under.</summary>
        public static string GetJniName(Type type)
        {
            return type.GetCustomAttribute<RegisterAttribute>(false)?.Name;
        }

        internal static void Release(IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jni.Delete(handle);
        }
    }

    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, Type managedPeerType)
            : base(jniPeerTypeName, managedPeerType)
        {
        }
    }

    public static class JNINativeWrapper
    {
        /// <summary>Android wraps the delegate Java calls back through so that a managed exception reaches
        /// Java. The JNI stand-in's Java classes call no managed overrides back, so the delegate is kept as it is.</summary>
        public static Delegate CreateDelegate(Delegate dlg)
        {
            return dlg;
        }
    }
}
