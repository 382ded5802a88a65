/*
 * Wraps a Java class that holds an activation result: a success flag, five strings, an error-code
 * object, a UUID-type object and a boxed integer length. All access goes through one static JNI
 * member table, which the static constructor builds from the Java class name. The field accessors
 * (Success/SetSuccess and the rest) read and write Java instance fields directly by
 * name-and-signature strings. The Get* and ComponentN methods instead call Java methods. Each
 * method creates and frees its own JNI local references, and the constructor and Copy pass nine
 * arguments in one fixed order that must match the Java signature.
 */
using System;
using Android.Runtime;
using Java.Interop;
namespace SymeriaMobileCommunication;

/// <summary>
/// DoNotGenerateAcw = true binds this type to an existing Java class instead of generating a Java
/// wrapper, so that class must be present in the app at run time.
/// </summary>
[global::Android.Runtime.RegisterAttribute("fi/symeria/mobilecommunication/ActivateStatus", DoNotGenerateAcw = true)]
public sealed class ActivateStatus : global::Java.Lang.Object
{
    /// <summary>
    /// Shared per-type cache of the JNI class reference and of member lookups by signature string;
    /// every accessor below depends on it, and the static constructor fills it before any instance
    /// can be used.
    /// </summary>
    private static readonly JniPeerMembers members;
    public override JniPeerMembers JniPeerMembers => members;

    static ActivateStatus()
    {
        // The Java class name passed here must match the RegisterAttribute name; all later field
        // and method lookups resolve against this class.
        members = new XAPeerMembers("fi/symeria/mobilecommunication/ActivateStatus", typeof(ActivateStatus));
    }

    public bool Success()
    {
        // The key is the field name, a dot, then the JNI type signature; Z means boolean. This
        // reads the Java field directly, so any logic in the Java getter is bypassed.
        return members.InstanceFields.GetBooleanValue("a.Z", this);
    }
    
    public void SetSuccess(bool value)
    {
        // Writes straight into the Java field; no Java setter code runs, and the value is visible
        // to Java code at once.
        members.InstanceFields.SetValue("a.Z", this, value);
    }
    
    public string ApplicationId()
    {
        // GetObjectValue returns a local reference; TransferLocalRef hands it to GetString, which
        // copies the characters into a managed string and releases the reference.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("b.Ljava/lang/String;", this);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetApplicationId(string value)
    {
        // NewString creates a local reference owned by this method; the finally block deletes it
        // so repeated calls do not fill the JNI local reference table.
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString(value);
        try
        {
            // The wrapper only carries the raw handle for the call; once SetValue stores the
            // string, the Java field keeps the object reachable, so deleting the local reference
            // afterwards does not clear the field.
            members.InstanceFields.SetValue("b.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            // Runs even when SetValue throws, so the local reference is released on every path.
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public string EncryptionKey()
    {
        // Same read pattern as ApplicationId, but for the next String field descriptor; the value
        // arrives as a fresh managed string on each call.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("c.Ljava/lang/String;", this);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetEncryptionKey(string value)
    {
        // Same ownership rule as SetApplicationId: the local string reference lives only for the
        // duration of the field write.
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString(value);
        try
        {
            members.InstanceFields.SetValue("c.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public string HostName()
    {
        // Each call does a fresh JNI read, so a value written on the Java side is seen
        // immediately, with no managed caching.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("d.Ljava/lang/String;", this);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetHostName(string value)
    {
        // A managed null is passed through NewString and stored as whatever handle it yields; the
        // finally block runs either way.
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString(value);
        try
        {
            members.InstanceFields.SetValue("d.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public string Token()
    {
        // Reads the fourth String field descriptor in declaration order; the letter before the dot
        // selects the Java field.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("e.Ljava/lang/String;", this);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetToken(string value)
    {
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString(value);
        try
        {
            // Only the descriptor string differs from the other string setters; a wrong letter or
            // signature makes the field lookup fail at run time, not at compile time.
            members.InstanceFields.SetValue("e.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public string UuidFromHost()
    {
        // Same read pattern as the other string getters.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("f.Ljava/lang/String;", this);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetUuidFromHost(string value)
    {
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.NewString(value);
        try
        {
            // Writes the last of the five String fields.
            members.InstanceFields.SetValue("f.Ljava/lang/String;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public global::SymeriaMobileCommunication.ActivateErrorCode ErrorCode()
    {
        // GetObject wraps the Java object in a managed ActivateErrorCode peer and takes ownership
        // of the local reference.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("g.Lfi/symeria/mobilecommunication/ActivateErrorCode;", this);
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.ActivateErrorCode>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetErrorCode(global::SymeriaMobileCommunication.ActivateErrorCode value)
    {
        // ToLocalJniHandle creates a new local reference to the Java peer of the managed value;
        // that reference must be freed here, so the delete sits in finally.
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
        try
        {
            members.InstanceFields.SetValue("g.Lfi/symeria/mobilecommunication/ActivateErrorCode;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public global::SymeriaMobileCommunication.UuidType UuidType()
    {
        JniObjectReference jo = members.InstanceFields.GetObjectValue("h.Lfi/symeria/mobilecommunication/UuidType;", this);
        // Returns a managed UuidType peer for the object stored in the field, using the same
        // ownership transfer as ErrorCode.
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.UuidType>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetUuidType(global::SymeriaMobileCommunication.UuidType value)
    {
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
        try
        {
            // The stored value is the Java object behind the managed wrapper, so later reads
            // return a peer for that same Java object.
            members.InstanceFields.SetValue("h.Lfi/symeria/mobilecommunication/UuidType;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    public global::Java.Lang.Integer UuidLengthInBits()
    {
        // The field is a boxed java.lang.Integer rather than a primitive int, so it can hold null;
        // callers must check before unboxing.
        JniObjectReference jo = members.InstanceFields.GetObjectValue("i.Ljava/lang/Integer;", this);
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    public void SetUuidLengthInBits(global::Java.Lang.Integer value)
    {
        // The managed Integer is converted to a local JNI handle and released after the write, as
        // in the other object setters.
        IntPtr nativeValue = global::Android.Runtime.JNIEnv.ToLocalJniHandle(value);
        try
        {
            members.InstanceFields.SetValue("i.Ljava/lang/Integer;", this, new JniObjectReference(nativeValue, JniObjectReferenceType.Invalid));
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeValue);
        }
    }
    
    /// <summary>
    /// Returns the class reference cached in members, the same value ThresholdClass reports.
    /// </summary>
    internal static IntPtr GetPeerHandle()
    {
        return members.JniPeerType.PeerReference.Handle;
    }
    
    /// <summary>
    /// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and managed
    /// type this binding covers; both come from members and must stay consistent with it.
    /// </summary>
    protected override IntPtr ThresholdClass
    {
        get
        {
            return members.JniPeerType.PeerReference.Handle;
        }
    }
    
    protected override global::System.Type ThresholdType
    {
        get
        {
            return members.ManagedPeerType;
        }
    }
    
    /// <summary>
    /// Wraps a Java instance that already exists, such as one returned by Copy, without
    /// constructing a new one; transfer says whether this peer takes ownership of the handle.
    /// </summary>
    internal ActivateStatus(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
    {
    }
    
    /// <summary>
    /// The JNI signature must match the Java constructor exactly: Z, then five Strings, then the
    /// error code, UUID type and Integer classes, returning void (V).
    /// </summary>
    [global::Android.Runtime.RegisterAttribute(".ctor", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)V", "")]
    public unsafe ActivateStatus(bool success, string applicationId, string encryptionKey, string hostName, string token, string uuidFromHost, global::SymeriaMobileCommunication.ActivateErrorCode errorCode, global::SymeriaMobileCommunication.UuidType uuidType, global::Java.Lang.Integer uuidLengthInBits) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
    {
        // A nonzero handle means a Java instance is already attached to this peer, so creating a
        // second one would replace it; construction is skipped.
        if (Handle != IntPtr.Zero)
            return;
        
        // All five strings become local references before the try, and the finally block deletes
        // each one.
        IntPtr nativeApplicationId = global::Android.Runtime.JNIEnv.NewString(applicationId);
        IntPtr nativeEncryptionKey = global::Android.Runtime.JNIEnv.NewString(encryptionKey);
        IntPtr nativeHostName = global::Android.Runtime.JNIEnv.NewString(hostName);
        IntPtr nativeToken = global::Android.Runtime.JNIEnv.NewString(token);
        IntPtr nativeUuidFromHost = global::Android.Runtime.JNIEnv.NewString(uuidFromHost);
        try
        {
            // Nine stack slots, one per constructor parameter. The index order must mirror the
            // signature; since slots 1 to 5 all hold strings, swapping two of them would compile
            // and run but store the values in the wrong fields.
            JniArgumentValue* __b = stackalloc JniArgumentValue[9];
            __b[0] = new JniArgumentValue(success);
            __b[1] = new JniArgumentValue(nativeApplicationId);
            __b[2] = new JniArgumentValue(nativeEncryptionKey);
            __b[3] = new JniArgumentValue(nativeHostName);
            __b[4] = new JniArgumentValue(nativeToken);
            __b[5] = new JniArgumentValue(nativeUuidFromHost);
            // A null managed argument is passed as a zero handle, which Java receives as null.
            __b[6] = new JniArgumentValue(errorCode == null ? IntPtr.Zero : errorCode.Handle);
            __b[7] = new JniArgumentValue(uuidType == null ? IntPtr.Zero : uuidType.Handle);
            __b[8] = new JniArgumentValue(uuidLengthInBits == null ? IntPtr.Zero : uuidLengthInBits.Handle);
            // Creation happens in two steps around SetHandle: the Java object is created first,
            // then its handle is bound to this managed peer, then FinishCreateInstance completes
            // the call against this. That order must be kept.
            var __o = members.InstanceMethods.StartCreateInstance("(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)V", GetType(), __b);
            // TransferLocalRef lets this peer take over the local reference returned from
            // creation.
            SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
            members.InstanceMethods.FinishCreateInstance("(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)V", this, __b);
        }
        finally
        {
        // The new Java object holds its own references to the strings, so these local references
        // can be freed once construction returns or fails.
        global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeApplicationId);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeEncryptionKey);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeHostName);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeToken);
        global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeUuidFromHost);
        // Only the raw handles of the three wrappers were copied into the argument block, so
        // KeepAlive keeps those wrappers, and the Java references they hold, reachable until the
        // JNI call has finished.
        GC.KeepAlive(errorCode);
        GC.KeepAlive(uuidType);
        GC.KeepAlive(uuidLengthInBits);
        }
    }
    
    /// <summary>
    /// Unlike the field accessors above, the Get* methods call Java getter methods nonvirtually, so
    /// the implementation declared on this Java class runs.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("getApplicationId", "()Ljava/lang/String;", "")]
    public unsafe string GetApplicationId()
    {
        // The null argument pointer matches the empty parameter list in the signature.
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getApplicationId.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getEncryptionKey", "()Ljava/lang/String;", "")]
    public unsafe string GetEncryptionKey()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getEncryptionKey.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }

    [global::Android.Runtime.RegisterAttribute("getErrorCode", "()Lfi/symeria/mobilecommunication/ActivateErrorCode;", "")]
    public unsafe global::SymeriaMobileCommunication.ActivateErrorCode GetErrorCode()
    {
        // The returned local reference is wrapped as an ActivateErrorCode peer, which takes
        // ownership of it.
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getErrorCode.()Lfi/symeria/mobilecommunication/ActivateErrorCode;", this, null);
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.ActivateErrorCode>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getHostName", "()Ljava/lang/String;", "")]
    public unsafe string GetHostName()
    {
        // Reached through the Java getter rather than a direct field read, so any logic the getter
        // contains is applied.
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getHostName.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getSuccess", "()Z", "")]
    public unsafe bool GetSuccess()
    {
        // Boolean results come back as a value, so no reference handling is needed here.
        return members.InstanceMethods.InvokeNonvirtualBooleanMethod("getSuccess.()Z", this, null);
    }
    
    [global::Android.Runtime.RegisterAttribute("getToken", "()Ljava/lang/String;", "")]
    public unsafe string GetToken()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getToken.()Ljava/lang/String;", this, null);
        // The result is converted through GetString, which copies the characters and releases the
        // reference.
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getUuidFromHost", "()Ljava/lang/String;", "")]
    public unsafe string GetUuidFromHost()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getUuidFromHost.()Ljava/lang/String;", this, null);
        // Same call and conversion pattern as the other string getters.
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getUuidLengthInBits", "()Ljava/lang/Integer;", "")]
    public unsafe global::Java.Lang.Integer GetUuidLengthInBits()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getUuidLengthInBits.()Ljava/lang/Integer;", this, null);
        // The Java getter may return null for the boxed Integer, so callers must allow for a null
        // result.
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("getUuidType", "()Lfi/symeria/mobilecommunication/UuidType;", "")]
    public unsafe global::SymeriaMobileCommunication.UuidType GetUuidType()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("getUuidType.()Lfi/symeria/mobilecommunication/UuidType;", this, null);
        // Wraps the returned object as a UuidType peer.
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.UuidType>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    /// <summary>
    /// The ComponentN methods return the object's values by position. Their return types follow the
    /// constructor parameter order: Z, five Strings, error code, UUID type, Integer.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("component1", "()Z", "")]
    public unsafe bool Component1()
    {
        return members.InstanceMethods.InvokeNonvirtualBooleanMethod("component1.()Z", this, null);
    }
    
    [global::Android.Runtime.RegisterAttribute("component2", "()Ljava/lang/String;", "")]
    public unsafe string Component2()
    {
        // Returns a string from the first String position; which field it reflects is decided by
        // the Java method.
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component3", "()Ljava/lang/String;", "")]
    public unsafe string Component3()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component4", "()Ljava/lang/String;", "")]
    public unsafe string Component4()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component4.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component5", "()Ljava/lang/String;", "")]
    public unsafe string Component5()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component5.()Ljava/lang/String;", this, null);
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component6", "()Ljava/lang/String;", "")]
    public unsafe string Component6()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component6.()Ljava/lang/String;", this, null);
        // The last string component, sixth in the constructor order.
        return global::Android.Runtime.JNIEnv.GetString(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component7", "()Lfi/symeria/mobilecommunication/ActivateErrorCode;", "")]
    public unsafe global::SymeriaMobileCommunication.ActivateErrorCode Component7()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component7.()Lfi/symeria/mobilecommunication/ActivateErrorCode;", this, null);
        // Position seven carries the error-code type, as in the constructor signature.
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.ActivateErrorCode>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component8", "()Lfi/symeria/mobilecommunication/UuidType;", "")]
    public unsafe global::SymeriaMobileCommunication.UuidType Component8()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component8.()Lfi/symeria/mobilecommunication/UuidType;", this, null);
        return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.UuidType>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    [global::Android.Runtime.RegisterAttribute("component9", "()Ljava/lang/Integer;", "")]
    public unsafe global::Java.Lang.Integer Component9()
    {
        JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("component9.()Ljava/lang/Integer;", this, null);
        // Position nine is the boxed Integer, so it may be null like UuidLengthInBits.
        return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer>(jo.Handle, JniHandleOwnership.TransferLocalRef);
    }
    
    /// <summary>
    /// Calls the Java copy method with all nine values passed explicitly; the managed side supplies
    /// no defaults, so callers must pass the current values for any they want to keep.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("copy", "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)Lfi/symeria/mobilecommunication/ActivateStatus;", "")]
    public unsafe global::SymeriaMobileCommunication.ActivateStatus Copy(bool success, string applicationId, string encryptionKey, string hostName, string token, string uuidFromHost, global::SymeriaMobileCommunication.ActivateErrorCode errorCode, global::SymeriaMobileCommunication.UuidType uuidType, global::Java.Lang.Integer uuidLengthInBits)
    {
        // Same marshalling as the constructor: five local string references, freed in finally.
        IntPtr nativeApplicationId = global::Android.Runtime.JNIEnv.NewString(applicationId);
        IntPtr nativeEncryptionKey = global::Android.Runtime.JNIEnv.NewString(encryptionKey);
        IntPtr nativeHostName = global::Android.Runtime.JNIEnv.NewString(hostName);
        IntPtr nativeToken = global::Android.Runtime.JNIEnv.NewString(token);
        IntPtr nativeUuidFromHost = global::Android.Runtime.JNIEnv.NewString(uuidFromHost);
        try
        {
            // Argument order must match the copy signature exactly, as in the constructor.
            JniArgumentValue* __b = stackalloc JniArgumentValue[9];
            __b[0] = new JniArgumentValue(success);
            __b[1] = new JniArgumentValue(nativeApplicationId);
            __b[2] = new JniArgumentValue(nativeEncryptionKey);
            __b[3] = new JniArgumentValue(nativeHostName);
            __b[4] = new JniArgumentValue(nativeToken);
            __b[5] = new JniArgumentValue(nativeUuidFromHost);
            __b[6] = new JniArgumentValue(errorCode == null ? IntPtr.Zero : errorCode.Handle);
            __b[7] = new JniArgumentValue(uuidType == null ? IntPtr.Zero : uuidType.Handle);
            __b[8] = new JniArgumentValue(uuidLengthInBits == null ? IntPtr.Zero : uuidLengthInBits.Handle);
            // Runs on this instance but returns a different Java object.
            JniObjectReference jo = members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)Lfi/symeria/mobilecommunication/ActivateStatus;", this, __b);
            // The result is wrapped through the internal handle constructor, not the nine-argument
            // one, so no second Java object is created.
            return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.ActivateStatus>(jo.Handle, JniHandleOwnership.TransferLocalRef);
        }
        finally
        {
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeApplicationId);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeEncryptionKey);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeHostName);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeToken);
            global::Android.Runtime.JNIEnv.DeleteLocalRef(nativeUuidFromHost);
            // Keeps the wrapper arguments alive until the Java copy call has returned, for the
            // same reason as in the constructor.
            GC.KeepAlive(errorCode);
            GC.KeepAlive(uuidType);
            GC.KeepAlive(uuidLengthInBits);
        }
    }
}
