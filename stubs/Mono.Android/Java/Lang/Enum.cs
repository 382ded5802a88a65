// Stand-in for java.lang.Enum (Mono.Android): the base of bound Java enums.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public abstract class Enum : Object
    {
        static readonly JniPeerMembers members = new XAPeerMembers("java/lang/Enum", typeof(Enum));

        protected Enum(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public string Name()
        {
            return JNIEnv.GetString(members.InstanceMethods.InvokeVirtualObjectMethod("name.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
        }

        public int Ordinal()
        {
            return members.InstanceMethods.InvokeVirtualInt32Method("ordinal.()I", this, null);
        }
    }
}
