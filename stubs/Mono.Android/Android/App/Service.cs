// Stand-in for android.app.Service (Mono.Android): the base of the SDK's bound services. Android's Service
// is a ContextWrapper; the binding uses it only as a peer with OnBind, so this one is a plain Java object.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.App
{
    public abstract partial class Service : Java.Lang.Object
    {
        protected Service(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract IBinder OnBind(Intent intent);
    }
}
