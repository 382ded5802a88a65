// Stand-in for java.lang.Object's JNI members (Mono.Android): the handle of a peer and finding peers.
// A binding's peer gets its Java object from the JNI stand-in (Java/Interop/Jni.cs) through the
// (IntPtr, JniHandleOwnership) constructor and SetHandle; any other object (Context, Intent ...) is
// its own Java object and gets a handle when one is first asked for.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers members = new XAPeerMembers("java/lang/Object", typeof(Object));

        IntPtr handle;
        readonly bool peer;

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            peer = true;
            SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                if (handle == IntPtr.Zero && !peer)
                    handle = Jni.NewRef(this);
                return handle;
            }
        }

        public JniObjectReference PeerReference => new JniObjectReference(Handle, JniObjectReferenceType.Global);

        public virtual JniPeerMembers JniPeerMembers => members;

        protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

        /// <summary>Binds this peer to the Java object of the handle: takes the handle over, or makes its own
        /// reference when told not to.</summary>
        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero)
                return;
            handle = transfer == JniHandleOwnership.DoNotTransfer ? Jni.NewRef(Jni.Get(value)) : value;
            Jni.Bind(Jni.Get(handle), this);
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            if (handle == IntPtr.Zero)
                return null;
            var value = (T)(object)Jni.Peer(Jni.Get(handle), typeof(T));
            JNIEnv.Release(handle, transfer);
            return value;
        }

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer)
            where T : class, IJavaObject
        {
            return GetObject<T>(handle, transfer);
        }
    }
}
