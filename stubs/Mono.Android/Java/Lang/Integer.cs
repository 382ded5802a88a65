// Stand-in for java.lang.Integer (Mono.Android): a boxed int on the Java side.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public sealed class Integer : Object
    {
        Integer(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int IntValue()
        {
            return (int)Jni.Get(Handle);
        }
    }
}
