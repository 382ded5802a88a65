/*
 * Exposes an existing Java Android service class to managed code as a bound peer, forwarding every
 * field access, constructor and method call through JNI via one shared JniPeerMembers table.
 * Getters and setters read and write Java instance fields by name and signature string. Each
 * method registered with a connector name has a lazily cached static delegate; when a managed
 * subclass overrides that method, Java calls the matching n_ marshaler, which rebuilds managed
 * wrappers from raw handles and runs the override. The nested binder wraps a Java inner class
 * whose constructor takes the outer service instance. Local references made for arguments are
 * deleted in finally blocks, and GC.KeepAlive holds argument wrappers until each JNI call returns.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Java.Interop;
namespace SymeriaMobileCommunication;

/// <summary>
/// DoNotGenerateAcw = true tells the build not to emit a Java callable wrapper, because the named
/// Java class already exists; the managed type only binds to it.
/// </summary>
[Register("fi/symeria/mobilecommunication/BluetoothLeService", DoNotGenerateAcw = true)]
public class BluetoothLeService : Service
{
    /// <summary>
    /// Each Register attribute maps a constant to the Java static field of that name, but as C#
    /// constants these values are fixed at compile time and are never read from the Java class at
    /// run time.
    /// </summary>
    [Register("ACTION_DATA_AVAILABLE")]
    public const string ActionDataAvailable = "com.example.bluetooth.le.ACTION_DATA_AVAILABLE";
    [Register("ACTION_GATT_CONNECTED")]
    public const string ActionGattConnected = "com.example.bluetooth.le.ACTION_GATT_CONNECTED";
    [Register("ACTION_GATT_DISCONNECTED")]
    public const string ActionGattDisconnected = "com.example.bluetooth.le.ACTION_GATT_DISCONNECTED";
    [Register("ACTION_GATT_SERVICES_DISCOVERED")]
    public const string ActionGattServicesDiscovered = "com.example.bluetooth.le.ACTION_GATT_SERVICES_DISCOVERED";
    [Register("EXTRA_DATA")]
    public const string ExtraData = "com.example.bluetooth.le.EXTRA_DATA";
    [Register("SEND_MESSAGE_TO_LOG")]
    public const string SendMessageToLog = "com.example.bluetooth.le.LOG_MESSAGE";

    /// <summary>
    /// Resolves the Java class once by its JNI name; every field and method lookup below keys into
    /// this table with a "name.signature" string, which must match the Java declaration exactly or
    /// the lookup fails when first called.
    /// </summary>
    private static readonly JniPeerMembers _members = new XAPeerMembers("fi/symeria/mobilecommunication/BluetoothLeService", typeof(BluetoothLeService));

    /// <summary>
    /// Each cache starts null and is filled on first request by its Get...Handler method, which the
    /// runtime finds through the third argument of a Register attribute when registering natives
    /// for a managed subclass; the static field keeps the delegate alive while the JVM may call it.
    /// </summary>
    private static Delegate cb_getSupportedGattServices;
    private static Delegate cb_close;
    private static Delegate cb_connect;
    private static Delegate cb_disconnect;
    private static Delegate cb_initialize;
    private static Delegate cb_onBind;
    private static Delegate cb_readCharacteristic;
    private static Delegate cb_setCharacteristicNotification;
    private static Delegate cb_writeCharacteristic;

    public BluetoothAdapter GetBluetoothAdapter()
    {
        // Reads Java field b by its full signature; TransferLocalRef gives the returned wrapper
        // ownership of the local reference, so no separate delete is needed.
        JniObjectReference value = _members.InstanceFields.GetObjectValue("b.Landroid/bluetooth/BluetoothAdapter;", this);
        return Java.Lang.Object.GetObject<BluetoothAdapter>(value.Handle, JniHandleOwnership.TransferLocalRef);
    }

    public void SetBluetoothAdapter(BluetoothAdapter value)
    {
        // Creates a local JNI reference for the value; the JVM keeps its own reference once the
        // field is stored, so this local one is only needed for the SetValue call.
        IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
        try
        {
            // The Invalid reference type only wraps the raw pointer for the API call, so ownership
            // stays here rather than passing to the JniObjectReference.
            _members.InstanceFields.SetValue("b.Landroid/bluetooth/BluetoothAdapter;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            // Runs even if SetValue throws, so the local reference table does not grow with each
            // failed or repeated store.
            JNIEnv.DeleteLocalRef(nativeValue);
        }
    }

    public string GetAddress()
    {
        JniObjectReference value = _members.InstanceFields.GetObjectValue("c.Ljava/lang/String;", this);
        // Copies the Java string into a managed string and releases the local reference in the
        // same step.
        return JNIEnv.GetString(value.Handle, JniHandleOwnership.TransferLocalRef);
    }

    public void SetAddress(string value)
    {
        // Copies the managed string into a new Java string held by a local reference, which the
        // finally block frees after the store.
        IntPtr nativeValue = JNIEnv.NewString(value);
        try
        {
            _members.InstanceFields.SetValue("c.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeValue);
        }
    }

    public BluetoothGatt GetBluetoothGatt()
    {
        JniObjectReference value = _members.InstanceFields.GetObjectValue("d.Landroid/bluetooth/BluetoothGatt;", this);
        return Java.Lang.Object.GetObject<BluetoothGatt>(value.Handle, JniHandleOwnership.TransferLocalRef);
    }

    public void SetBluetoothGatt(BluetoothGatt value)
    {
        IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
        try
        {
            _members.InstanceFields.SetValue("d.Landroid/bluetooth/BluetoothGatt;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeValue);
        }
    }

    public BluetoothGattCallback GetBluetoothGattCallback()
    {
        JniObjectReference value = _members.InstanceFields.GetObjectValue("e.Landroid/bluetooth/BluetoothGattCallback;", this);
        return Java.Lang.Object.GetObject<BluetoothGattCallback>(value.Handle, JniHandleOwnership.TransferLocalRef);
    }

    public void SetBluetoothGattCallback(BluetoothGattCallback value)
    {
        IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
        try
        {
            _members.InstanceFields.SetValue("e.Landroid/bluetooth/BluetoothGattCallback;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeValue);
        }
    }

    public IBinder GetBinder()
    {
        JniObjectReference value = _members.InstanceFields.GetObjectValue("f.Landroid/os/IBinder;", this);
        return Java.Lang.Object.GetObject<IBinder>(value.Handle, JniHandleOwnership.TransferLocalRef);
    }

    public void SetBinder(IBinder value)
    {
        IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
        try
        {
            _members.InstanceFields.SetValue("f.Landroid/os/IBinder;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeValue);
        }
    }

    /// <summary>
    /// Returns the JNI class reference held by the shared table, visible only within this assembly.
    /// </summary>
    internal static IntPtr GetJniClassHandle()
    {
        return _members.JniPeerType.PeerReference.Handle;
    }

    public override JniPeerMembers JniPeerMembers
    {
        get { return _members; }
    }

    /// <summary>
    /// ThresholdClass and ThresholdType tell the base object which class is the binding's own; the
    /// runtime uses them to choose between a direct call to the Java implementation and virtual
    /// dispatch that can reach a subclass override.
    /// </summary>
    protected override IntPtr ThresholdClass
    {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    protected override Type ThresholdType
    {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Activation constructor for wrapping an existing Java instance; transfer states whether the
    /// wrapper takes ownership of javaReference.
    /// </summary>
    protected BluetoothLeService(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }

    [Register(".ctor", "()V", "")]
    public BluetoothLeService() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A nonzero handle means the Java object already exists and the runtime is building its
        // managed peer, so creating another Java instance here would duplicate it.
        if (Handle != IntPtr.Zero)
            return;

        // Passing GetType() makes the runtime allocate the Java class matching the actual managed
        // type, so a managed subclass gets its own Java counterpart rather than the base class.
        JniObjectReference reference = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
        // The wrapper takes ownership of the new local reference; FinishCreateInstance then runs
        // the Java no-argument constructor on that allocated object.
        SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
        _members.InstanceMethods.FinishCreateInstance("()V", this, null);
    }

    /// <summary>
    /// Wraps n_GetSupportedGattServices through the runtime's native wrapper on the first request,
    /// then reuses the cached delegate.
    /// </summary>
    private static Delegate GetGetSupportedGattServicesHandler()
    {
        if (cb_getSupportedGattServices == null)
            cb_getSupportedGattServices = JNINativeWrapper.CreateDelegate(new NativeHandleFactory(n_GetSupportedGattServices));
        return cb_getSupportedGattServices;
    }

    /// <summary>
    /// Java calls this with its environment pointer and the receiver handle; DoNotTransfer is used
    /// because that reference belongs to the JVM call frame, not to the wrapper.
    /// </summary>
    private static IntPtr n_GetSupportedGattServices(IntPtr jnienv, IntPtr nativeThis)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        // Converts the override's managed list into a new Java list local reference that is
        // returned to Java.
        return JavaList<BluetoothGattService>.ToLocalJniHandle(service.GetSupportedGattServices());
    }

    [Register("getSupportedGattServices", "()Ljava/util/List;", "GetGetSupportedGattServicesHandler")]
    public virtual IList<BluetoothGattService> GetSupportedGattServices()
    {
        // With no arguments null is passed; the returned Java list is wrapped as an IList that
        // takes over the local reference.
        JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("getSupportedGattServices.()Ljava/util/List;", this, null);
        return JavaList<BluetoothGattService>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
    }

    /// <summary>
    /// Static method with an empty connector, so a managed subclass cannot override it; it invokes
    /// the Java static method a selected by this exact two-parameter signature.
    /// </summary>
    [Register("a", "(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;)V", "")]
    public static unsafe void LogMessage(BluetoothLeService service, string message)
    {
        IntPtr nativeMessage = JNIEnv.NewString(message);
        try
        {
            // Stack-allocated argument array sized to the parameter count of the JNI signature; it
            // lives only for this call.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            // A null service is sent to Java as a null reference, not as an error.
            args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : service.Handle);
            args[1] = new JniArgumentValue(nativeMessage);
            _members.StaticMethods.InvokeVoidMethod("a.(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;)V", args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeMessage);
            // Keeps the service wrapper reachable until the JNI call has returned, so its handle
            // is not released while Java is still using it.
            GC.KeepAlive(service);
        }
    }

    /// <summary>
    /// Shares the Java name a with the two-argument overload; JNI tells them apart only by the full
    /// signature string, so each call must use its own descriptor.
    /// </summary>
    [Register("a", "(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;Landroid/bluetooth/BluetoothGattCharacteristic;)V", "")]
    public static unsafe void LogCharacteristicMessage(BluetoothLeService service, string message, BluetoothGattCharacteristic characteristic)
    {
        IntPtr nativeMessage = JNIEnv.NewString(message);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[3];
            args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : service.Handle);
            args[1] = new JniArgumentValue(nativeMessage);
            args[2] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : characteristic.Handle);
            _members.StaticMethods.InvokeVoidMethod("a.(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;Landroid/bluetooth/BluetoothGattCharacteristic;)V", args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeMessage);
            GC.KeepAlive(service);
            GC.KeepAlive(characteristic);
        }
    }

    [Register("a", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
    public unsafe void LogMessagePair(string first, string second)
    {
        IntPtr nativeFirst = JNIEnv.NewString(first);
        IntPtr nativeSecond = JNIEnv.NewString(second);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(nativeFirst);
            args[1] = new JniArgumentValue(nativeSecond);
            // Nonvirtual invocation always runs this Java class's own implementation, even on a
            // subclass instance, and with no connector there is no managed override hook.
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("a.(Ljava/lang/String;Ljava/lang/String;)V", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeFirst);
            // Both Java strings are freed even when the invocation throws.
            JNIEnv.DeleteLocalRef(nativeSecond);
        }
    }

    private static Delegate GetCloseHandler()
    {
        if (cb_close == null)
            cb_close = JNINativeWrapper.CreateDelegate(new NativeHandleAction(n_Close));
        return cb_close;
    }

    /// <summary>
    /// Marshaler for Java calls to close on a managed subclass: it finds the existing managed peer
    /// for the handle and calls the virtual Close, so an override runs.
    /// </summary>
    private static void n_Close(IntPtr jnienv, IntPtr nativeThis)
    {
        Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer).Close();
    }

    [Register("close", "()V", "GetCloseHandler")]
    public virtual void Close()
    {
        // On this exact binding type the call goes to the Java implementation; on a managed
        // subclass it dispatches virtually through JNI.
        _members.InstanceMethods.InvokeVirtualVoidMethod("close.()V", this, null);
    }

    private static Delegate GetConnect_Ljava_lang_String_Handler()
    {
        if (cb_connect == null)
            cb_connect = JNINativeWrapper.CreateDelegate(new NativeHandlePredicate3(n_Connect));
        return cb_connect;
    }

    /// <summary>
    /// The boolean result of the managed Connect is returned to Java as the method's result.
    /// </summary>
    private static bool n_Connect(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeAddress)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        // DoNotTransfer because the caller owns the argument reference; the address is copied into
        // a managed string.
        string address = JNIEnv.GetString(nativeAddress, JniHandleOwnership.DoNotTransfer);
        return service.Connect(address);
    }

    [Register("connect", "(Ljava/lang/String;)Z", "GetConnect_Ljava_lang_String_Handler")]
    public virtual unsafe bool Connect(string address)
    {
        IntPtr nativeAddress = JNIEnv.NewString(address);
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(nativeAddress);
            // The boolean is computed inside the try, so the finally block frees the address
            // reference only after the call has completed.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod("connect.(Ljava/lang/String;)Z", this, args);
        }
        finally
        {
            JNIEnv.DeleteLocalRef(nativeAddress);
        }
    }

    private static Delegate GetDisconnectHandler()
    {
        if (cb_disconnect == null)
            cb_disconnect = JNINativeWrapper.CreateDelegate(new NativeHandleAction(n_Disconnect));
        return cb_disconnect;
    }

    private static void n_Disconnect(IntPtr jnienv, IntPtr nativeThis)
    {
        Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer).Disconnect();
    }

    [Register("disconnect", "()V", "GetDisconnectHandler")]
    public virtual void Disconnect()
    {
        _members.InstanceMethods.InvokeVirtualVoidMethod("disconnect.()V", this, null);
    }

    private static Delegate GetInitializeHandler()
    {
        if (cb_initialize == null)
            cb_initialize = JNINativeWrapper.CreateDelegate(new NativeHandlePredicate(n_Initialize));
        return cb_initialize;
    }

    private static bool n_Initialize(IntPtr jnienv, IntPtr nativeThis)
    {
        // Returns the managed Initialize result directly to the Java caller.
        return Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer).Initialize();
    }

    [Register("initialize", "()Z", "GetInitializeHandler")]
    public virtual bool Initialize()
    {
        return _members.InstanceMethods.InvokeVirtualBooleanMethod("initialize.()Z", this, null);
    }

    private static Delegate GetOnBind_Landroid_content_Intent_Handler()
    {
        if (cb_onBind == null)
            cb_onBind = JNINativeWrapper.CreateDelegate(new NativeHandleFactory3(n_OnBind));
        return cb_onBind;
    }

    private static IntPtr n_OnBind(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeIntent)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        Intent intent = Java.Lang.Object.GetObject<Intent>(nativeIntent, JniHandleOwnership.DoNotTransfer);
        // The override's binder is turned into a new local reference that Java receives as the
        // onBind result.
        return JNIEnv.ToLocalJniHandle(service.OnBind(intent));
    }

    /// <summary>
    /// Overrides Service.OnBind by forwarding to the Java onBind; the intent's existing handle is
    /// passed as is, so no local reference is created and only GC.KeepAlive is needed.
    /// </summary>
    [Register("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
    public override unsafe IBinder OnBind(Intent intent)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(intent == null ? IntPtr.Zero : intent.Handle);
            JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;", this, args);
            // Wraps the returned binder and takes over the local reference from the call result.
            return Java.Lang.Object.GetObject<IBinder>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            GC.KeepAlive(intent);
        }
    }

    private static Delegate GetReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler()
    {
        if (cb_readCharacteristic == null)
            cb_readCharacteristic = JNINativeWrapper.CreateDelegate(new NativeHandleAction3(n_ReadCharacteristic));
        return cb_readCharacteristic;
    }

    private static void n_ReadCharacteristic(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeCharacteristic)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        // DoNotTransfer is used for the characteristic too, since its reference is only borrowed
        // for the duration of the Java call.
        BluetoothGattCharacteristic characteristic = Java.Lang.Object.GetObject<BluetoothGattCharacteristic>(nativeCharacteristic, JniHandleOwnership.DoNotTransfer);
        service.ReadCharacteristic(characteristic);
    }

    [Register("readCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetReadCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
    public virtual unsafe void ReadCharacteristic(BluetoothGattCharacteristic characteristic)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : characteristic.Handle);
            _members.InstanceMethods.InvokeVirtualVoidMethod("readCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(characteristic);
        }
    }

    private static Delegate GetSetCharacteristicNotification_Landroid_bluetooth_BluetoothGattCharacteristic_ZHandler()
    {
        if (cb_setCharacteristicNotification == null)
            cb_setCharacteristicNotification = JNINativeWrapper.CreateDelegate(new NativeHandleFlagAction3(n_SetCharacteristicNotification));
        return cb_setCharacteristicNotification;
    }

    /// <summary>
    /// The enabled flag arrives already converted to a managed bool and is passed unchanged to the
    /// override.
    /// </summary>
    private static void n_SetCharacteristicNotification(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeCharacteristic, bool enabled)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        BluetoothGattCharacteristic characteristic = Java.Lang.Object.GetObject<BluetoothGattCharacteristic>(nativeCharacteristic, JniHandleOwnership.DoNotTransfer);
        service.SetCharacteristicNotification(characteristic, enabled);
    }

    [Register("setCharacteristicNotification", "(Landroid/bluetooth/BluetoothGattCharacteristic;Z)V", "GetSetCharacteristicNotification_Landroid_bluetooth_BluetoothGattCharacteristic_ZHandler")]
    public virtual unsafe void SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enabled)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : characteristic.Handle);
            // The bool argument is packed to match the Z parameter in the JNI signature.
            args[1] = new JniArgumentValue(enabled);
            _members.InstanceMethods.InvokeVirtualVoidMethod("setCharacteristicNotification.(Landroid/bluetooth/BluetoothGattCharacteristic;Z)V", this, args);
        }
        finally
        {
            GC.KeepAlive(characteristic);
        }
    }

    private static Delegate GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler()
    {
        if (cb_writeCharacteristic == null)
            cb_writeCharacteristic = JNINativeWrapper.CreateDelegate(new NativeHandleAction3(n_WriteCharacteristic));
        return cb_writeCharacteristic;
    }

    private static void n_WriteCharacteristic(IntPtr jnienv, IntPtr nativeThis, IntPtr nativeCharacteristic)
    {
        BluetoothLeService service = Java.Lang.Object.GetObject<BluetoothLeService>(jnienv, nativeThis, JniHandleOwnership.DoNotTransfer);
        BluetoothGattCharacteristic characteristic = Java.Lang.Object.GetObject<BluetoothGattCharacteristic>(nativeCharacteristic, JniHandleOwnership.DoNotTransfer);
        service.WriteCharacteristic(characteristic);
    }

    [Register("writeCharacteristic", "(Landroid/bluetooth/BluetoothGattCharacteristic;)V", "GetWriteCharacteristic_Landroid_bluetooth_BluetoothGattCharacteristic_Handler")]
    public virtual unsafe void WriteCharacteristic(BluetoothGattCharacteristic characteristic)
    {
        try
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(characteristic == null ? IntPtr.Zero : characteristic.Handle);
            // A null characteristic is passed to Java as a null reference, the same as in
            // ReadCharacteristic.
            _members.InstanceMethods.InvokeVirtualVoidMethod("writeCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;)V", this, args);
        }
        finally
        {
            GC.KeepAlive(characteristic);
        }
    }

    /// <summary>
    /// Binds the Java inner class LocalBinder; the $ in the JNI name separates the inner class from
    /// its outer class.
    /// </summary>
    [Register("fi/symeria/mobilecommunication/BluetoothLeService$LocalBinder", DoNotGenerateAcw = true)]
    public class LocalBinder : Binder
    {
        /// <summary>
        /// Separate peer table for the inner class; its field and constructor lookups resolve
        /// against this table, not the outer service's table.
        /// </summary>
        private static readonly JniPeerMembers _binderMembers = new XAPeerMembers("fi/symeria/mobilecommunication/BluetoothLeService$LocalBinder", typeof(LocalBinder));

        public BluetoothLeService GetService()
        {
            // Reads Java field a, whose signature types it as the outer service class, and gives
            // the local reference to the returned wrapper.
            JniObjectReference value = _binderMembers.InstanceFields.GetObjectValue("a.Lfi/symeria/mobilecommunication/BluetoothLeService;", this);
            return Java.Lang.Object.GetObject<BluetoothLeService>(value.Handle, JniHandleOwnership.TransferLocalRef);
        }

        public void SetService(BluetoothLeService value)
        {
            // Same local-reference pattern as the outer class setters: created for the store, then
            // freed in the finally block.
            IntPtr nativeValue = JNIEnv.ToLocalJniHandle(value);
            try
            {
                _binderMembers.InstanceFields.SetValue("a.Lfi/symeria/mobilecommunication/BluetoothLeService;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeValue);
            }
        }

        internal static IntPtr GetJniClassHandle()
        {
            return _binderMembers.JniPeerType.PeerReference.Handle;
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _binderMembers; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _binderMembers.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _binderMembers.ManagedPeerType; }
        }

        protected LocalBinder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Java inner class constructors take the outer instance as their first parameter, which is
        /// why this constructor's JNI signature has the service argument.
        /// </summary>
        [Register(".ctor", "(Lfi/symeria/mobilecommunication/BluetoothLeService;)V", "")]
        public unsafe LocalBinder(BluetoothLeService service) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Builds the descriptor from the JNI name of the declaring type; for an outer class
            // named n it yields "(Ln;)V", matching the registered constructor signature.
            string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";)V";
            // Skips creation when the runtime is activating a peer for a Java object that already
            // exists.
            if (Handle != IntPtr.Zero)
                return;

            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(service == null ? IntPtr.Zero : service.Handle);
                // Allocates the Java object for the actual managed type; SetHandle then takes the
                // local reference, and FinishCreateInstance runs the Java constructor with the
                // same service argument.
                JniObjectReference reference = _binderMembers.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _binderMembers.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                // Keeps the service wrapper alive until both creation calls have used its handle.
                GC.KeepAlive(service);
            }
        }
    }
}
