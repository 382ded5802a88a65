// Stand-in for Android.Runtime.JavaArray<T>, JavaList, JavaList<T> and JavaDictionary (Mono.Android):
// managed views of Java arrays, java.util lists and maps. Java lists are ArrayLists and Java maps
// Hashtables (see Java/Interop/Jni.cs): the non-generic views are those Java objects themselves, so
// changes reach Java; the generic views are copies with each element made managed.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Java.Interop;

namespace Android.Runtime
{
    public static class JavaArray<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            return (T[])JNIEnv.GetArray(handle, transfer, typeof(T));
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            return value == null ? IntPtr.Zero : Jni.NewRef(value.ToArray());
        }
    }

    public static class JavaList
    {
        public static IList FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (IList)Jni.Get(handle);
            JNIEnv.Release(handle, transfer);
            return list;
        }

        public static IntPtr ToLocalJniHandle(IList value)
        {
            return value == null ? IntPtr.Zero : Jni.NewRef(value as ArrayList ?? new ArrayList(value.Cast<object>().Select(Jni.ToJava).ToList()));
        }
    }

    public static class JavaList<T>
    {
        public static IList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var list = (IList)Jni.Get(handle);
            JNIEnv.Release(handle, transfer);
            return list?.Cast<object>().Select(e => (T)Jni.FromJava(e, typeof(T))).ToList();
        }

        public static IntPtr ToLocalJniHandle(IList<T> value)
        {
            return value == null ? IntPtr.Zero : Jni.NewRef(new ArrayList(value.Select(e => Jni.ToJava(e)).ToList()));
        }
    }

    public static class JavaDictionary
    {
        public static IDictionary FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            var map = (IDictionary)Jni.Get(handle);
            JNIEnv.Release(handle, transfer);
            return map;
        }

        public static IntPtr ToLocalJniHandle(IDictionary value)
        {
            if (value == null)
                return IntPtr.Zero;
            var map = value as Hashtable;
            if (map == null)
            {
                map = new Hashtable();
                foreach (DictionaryEntry entry in value)
                    map[Jni.ToJava(entry.Key)] = Jni.ToJava(entry.Value);
            }
            return Jni.NewRef(map);
        }
    }
}
