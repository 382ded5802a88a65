/*
 * Exposes a Java Android service class and its nested binder to C#, so managed code can call the
 * service's methods and read or write its fields through JNI. Each wrapper looks up its Java
 * member by a "name.signature" string in the static _members table, turns managed arguments into
 * JNI local references, makes the call, and frees those references in a finally block. Methods
 * that Java may route back into managed overrides pair a Register connector name with a lazily
 * cached delegate and an n_ static method. That n_ method unwraps the JNI arguments, calls the
 * virtual managed method, and writes array changes back. Field getters and setters go straight to
 * the Java instance each time, so the wrapper holds no per-instance copy of any field.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;
namespace SymeriaMobileCommunication;

/// <summary>
/// Ties this managed type to the Java class named here, even though the two names differ.
/// DoNotGenerateAcw=true means no Java wrapper class is produced for it, so that Java class must
/// already exist in the app package.
/// </summary>
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/DeviceControlActivity", DoNotGenerateAcw=true)]
public class DeviceControlService : global::Android.App.Service {

	/// <summary>
	/// Peer for the Java nested class; the '$' in the name is how JNI spells a nested class. It
	/// holds a reference back to its outer service in a Java field.
	/// </summary>
	[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/DeviceControlActivity$LocalBinder", DoNotGenerateAcw=true)]
	public class LocalBinder : global::Android.OS.Binder {

		/// <summary>
		/// One lookup table per Java class, shared by all binder instances. It resolves field and
		/// method IDs from the "name.signature" strings below and caches them.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/DeviceControlActivity$LocalBinder", typeof (LocalBinder));

		/// <summary>
		/// Reads Java field "a", whose declared type is the outer Java class, and returns the
		/// managed peer for it.
		/// </summary>
		public global::SymeriaMobileCommunication.DeviceControlService GetService ()
		{
			// Field IDs use the form "fieldName.JNI type signature"; the part after the dot must
			// match the Java field's declared type exactly or the lookup fails.
			const string __id = "a.Lfi/symeria/mobilecommunication/DeviceControlActivity;";
			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// GetObjectValue hands back a local reference. TransferLocalRef gives it to GetObject,
			// which releases it after finding or creating the managed peer, so nothing is left to
			// delete here.
			return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (__v.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Stores value into the same Java field "a" that GetService reads.
		/// </summary>
		public void SetService (global::SymeriaMobileCommunication.DeviceControlService value)
		{
			const string __id = "a.Lfi/symeria/mobilecommunication/DeviceControlActivity;";
			// This local reference only exists for the SetValue call. The Java field keeps its own
			// reference to the object, so deleting the local one in finally does not clear the
			// field.
			IntPtr native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Returns the JNI class reference owned by _members, not an instance handle. Callers must
		/// not delete it.
		/// </summary>
		internal static IntPtr GetPeerHandle ()
		{
			return _members.JniPeerType.PeerReference.Handle;
		}

		/// <summary>
		/// Makes base-class member lookups on this object use the binder's Java class instead of
		/// android.os.Binder's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the Java.Lang.Object base which Java class and
		/// managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java binder that already exists, such as one reached
		/// through GetObject, without creating a new Java object.
		/// </summary>
		protected LocalBinder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The Register attribute maps this constructor to the Java constructor that takes the
		/// outer service.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V", "")]
		public unsafe LocalBinder (global::SymeriaMobileCommunication.DeviceControlService service) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The signature is built at run time from the declaring type's JNI name. For
			// DeviceControlService that name comes from its Register attribute, so __id becomes
			// "(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V", the same as the
			// attribute above.
			string __id = "(L" + global::Android.Runtime.JNIEnv.GetJniName (GetType ().DeclaringType) + ";)V";
			// A non-zero Handle means a Java object is already attached to this peer. Creating
			// another here would leave two Java binders for one managed object.
			if (Handle != IntPtr.Zero)
				return;
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null service reaches Java as a null reference.
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
				// StartCreateInstance creates the Java object for GetType(), so a managed subclass
				// gets its own Java class. SetHandle takes ownership of the returned local
				// reference before FinishCreateInstance runs the Java constructor, which means the
				// peer is already registered while that constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps service reachable until JNI has used its handle, which is held only as a
				// raw pointer in __args.
				GC.KeepAlive (service);
			}
		}
	}

	/// <summary>
	/// Shared lookup table for the service's Java class, used by every instance and static wrapper
	/// below.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/DeviceControlActivity", typeof (DeviceControlService));

	/// <summary>
	/// Points base-class lookups on the service at this Java class instead of android.app.Service.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets the runtime wrap a service object created on the Java side, for example when an n_
	/// callback resolves native__this and no managed peer exists yet.
	/// </summary>
	protected DeviceControlService (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
	{
	}

	/// <summary>
	/// Creates a new Java service object through its no-argument constructor.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe DeviceControlService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		const string __id = "()V";
		// Skips creation when the peer was built for a Java object that already exists, so no
		// second Java service is created.
		if (Handle != IntPtr.Zero)
			return;
		// The same three-step order as the binder constructor: allocate, attach the handle, then
		// run the Java constructor.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Returns the Java class reference owned by _members; callers must not delete it.
	/// </summary>
	internal static IntPtr GetClassHandle ()
	{
		return _members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Holds the delegate that Java calls for Connect, created on first request and reused
	/// afterwards.
	/// </summary>
	static Delegate cb_Connect;
#pragma warning disable 0169
	static Delegate GetConnect_Lfi_symeria_mobilecommunication_MelriRix_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZZHandler ()
	{
		// Creates the delegate only once. JNINativeWrapper.CreateDelegate wraps n_Connect so that
		// managed exceptions are handled before control returns to Java.
		if (cb_Connect == null)
			cb_Connect = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_Connect);
		return cb_Connect;
	}

	/// <summary>
	/// Entry point when Java calls Connect. After the JNI environment and the target object, the
	/// parameters follow the Java signature in the same order.
	/// </summary>
	static void n_Connect (IntPtr jnienv, IntPtr native__this, IntPtr native_comm, IntPtr native_address, IntPtr native_uuids, IntPtr native_pair, IntPtr native_falseHmac, IntPtr native_unpairData, bool native_useFalseHmac, bool native_secureConnection)
	{
		// DoNotTransfer is used because the JNI arguments are local references owned by the Java
		// caller's frame and must not be freed here.
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::SymeriaMobileCommunication.MobileCommunication? comm = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.MobileCommunication> (native_comm, JniHandleOwnership.DoNotTransfer);
		string? address = Android.Runtime.JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
		// GetArray copies the Java array's elements into a new managed array, so the managed
		// override works on a copy.
		string[] uuids = (string[]) Android.Runtime.JNIEnv.GetArray (native_uuids, JniHandleOwnership.DoNotTransfer, typeof (string));
		byte[] pair = (byte[]) Android.Runtime.JNIEnv.GetArray (native_pair, JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[] falseHmac = (byte[]) Android.Runtime.JNIEnv.GetArray (native_falseHmac, JniHandleOwnership.DoNotTransfer, typeof (byte));
		int[] unpairData = (int[]) Android.Runtime.JNIEnv.GetArray (native_unpairData, JniHandleOwnership.DoNotTransfer, typeof (int));
		// comm is passed on with the null-forgiving operator even though GetObject may return null
		// for a Java null.
		__this.Connect (comm!, address, uuids, pair, falseHmac, unpairData, native_useFalseHmac, native_secureConnection);
		// After the managed call, each non-null managed array is copied back into its Java array,
		// so the Java caller sees any in-place edits. A null array has nothing to copy back.
		if (uuids != null)
			Android.Runtime.JNIEnv.CopyArray (uuids, native_uuids);
		if (pair != null)
			Android.Runtime.JNIEnv.CopyArray (pair, native_pair);
		if (falseHmac != null)
			Android.Runtime.JNIEnv.CopyArray (falseHmac, native_falseHmac);
		if (unpairData != null)
			Android.Runtime.JNIEnv.CopyArray (unpairData, native_unpairData);
	}
#pragma warning restore 0169

	/// <summary>
	/// Maps Connect to a Java method with this name and signature. The third argument names the
	/// handler method that supplies the callback for Java-side calls.
	/// </summary>
	[global::Android.Runtime.Register ("Connect", "(Lfi/symeria/mobilecommunication/MelriRix;Ljava/lang/String;[Ljava/lang/String;[B[B[IZZ)V", "GetConnect_Lfi_symeria_mobilecommunication_MelriRix_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZZHandler")]
	public virtual unsafe void Connect (global::SymeriaMobileCommunication.MobileCommunication comm, string address, string[] uuids, byte[] pair, byte[] falseHmac, int[] unpairData, bool useFalseHmac, bool secureConnection)
	{
		const string __id = "Connect.(Lfi/symeria/mobilecommunication/MelriRix;Ljava/lang/String;[Ljava/lang/String;[B[B[IZZ)V";
		// Creates a Java string as a local reference; it is deleted in the finally block whether
		// or not the call throws.
		IntPtr native_address = JNIEnv.NewString (address);
		// NewArray copies each managed array into a fresh Java array. Those are the arrays the
		// Java method reads and may change.
		IntPtr native_uuids = global::Android.Runtime.JNIEnv.NewArray (uuids);
		IntPtr native_pair = global::Android.Runtime.JNIEnv.NewArray (pair);
		IntPtr native_falseHmac = global::Android.Runtime.JNIEnv.NewArray (falseHmac);
		IntPtr native_unpairData = global::Android.Runtime.JNIEnv.NewArray (unpairData);
		try {
			// The order of __args must match the Java signature exactly: MelriRix, String,
			// String[], byte[], byte[], int[], boolean, boolean. JNI checks neither count nor
			// type.
			JniArgumentValue* __args = stackalloc JniArgumentValue [8];
			__args [0] = new JniArgumentValue (comm == null ? IntPtr.Zero : comm.Handle);
			__args [1] = new JniArgumentValue (native_address);
			__args [2] = new JniArgumentValue (native_uuids);
			__args [3] = new JniArgumentValue (native_pair);
			__args [4] = new JniArgumentValue (native_falseHmac);
			__args [5] = new JniArgumentValue (native_unpairData);
			__args [6] = new JniArgumentValue (useFalseHmac);
			__args [7] = new JniArgumentValue (secureConnection);
			// Calls the Java method through virtual dispatch on this object.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// The string reference is always deleted, but array references are handled only when
			// the managed array was non-null.
			JNIEnv.DeleteLocalRef (native_address);
			if (uuids != null) {
				// Copy-back has to happen before DeleteLocalRef, because the handle is invalid
				// once deleted. This keeps the caller's array in step with any changes made on the
				// Java side.
				global::Android.Runtime.JNIEnv.CopyArray (native_uuids, uuids);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_uuids);
			}
			if (pair != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_pair, pair);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pair);
			}
			if (falseHmac != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_falseHmac, falseHmac);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_falseHmac);
			}
			if (unpairData != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_unpairData, unpairData);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_unpairData);
			}
			// Keeps comm and the arrays reachable until the JNI call and copy-back are done, since
			// only raw handles were passed.
			GC.KeepAlive (comm);
			GC.KeepAlive (uuids);
			GC.KeepAlive (pair);
			GC.KeepAlive (falseHmac);
			GC.KeepAlive (unpairData);
		}
	}

	/// <summary>
	/// Cached callback delegate for DefineDefaultParameters, created on first request in the same
	/// way as cb_Connect.
	/// </summary>
	static Delegate cb_DefineDefaultParameters;
#pragma warning disable 0169
	static Delegate GetDefineDefaultParameters_Ljava_lang_String_arrayBHandler ()
	{
		if (cb_DefineDefaultParameters == null)
			cb_DefineDefaultParameters = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_DefineDefaultParameters);
		return cb_DefineDefaultParameters;
	}

	/// <summary>
	/// Handles a Java call to DefineDefaultParameters by passing the string and a managed copy of
	/// the byte array to the virtual method.
	/// </summary>
	static void n_DefineDefaultParameters (IntPtr jnienv, IntPtr native__this, IntPtr native_address, IntPtr native_initParam)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? address = Android.Runtime.JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
		byte[] initParam = (byte[]) Android.Runtime.JNIEnv.GetArray (native_initParam, JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.DefineDefaultParameters (address, initParam);
		// Writes edits made by the managed override back into the Java caller's array.
		if (initParam != null)
			Android.Runtime.JNIEnv.CopyArray (initParam, native_initParam);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("DefineDefaultParameters", "(Ljava/lang/String;[B)V", "GetDefineDefaultParameters_Ljava_lang_String_arrayBHandler")]
	public virtual unsafe void DefineDefaultParameters (string address, byte[] initParam)
	{
		const string __id = "DefineDefaultParameters.(Ljava/lang/String;[B)V";
		IntPtr native_address = JNIEnv.NewString (address);
		// Copies initParam into a new Java array; it is copied back into initParam after the call.
		IntPtr native_initParam = global::Android.Runtime.JNIEnv.NewArray (initParam);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_address);
			__args [1] = new JniArgumentValue (native_initParam);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_address);
			// Copy back, then delete, only when the caller passed a non-null array.
			if (initParam != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_initParam, initParam);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_initParam);
			}
			GC.KeepAlive (initParam);
		}
	}

	static Delegate cb_DeviceBuffer;
#pragma warning disable 0169
	static Delegate GetDeviceBuffer_Ljava_lang_String_ZHandler ()
	{
		if (cb_DeviceBuffer == null)
			cb_DeviceBuffer = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_DeviceBuffer);
		return cb_DeviceBuffer;
	}

	/// <summary>
	/// Handles a Java call to DeviceBuffer. The boolean arrives by value, so only the string needs
	/// converting.
	/// </summary>
	static void n_DeviceBuffer (IntPtr jnienv, IntPtr native__this, IntPtr native_address, bool native_add)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? address = Android.Runtime.JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
		__this.DeviceBuffer (address, native_add);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("DeviceBuffer", "(Ljava/lang/String;Z)V", "GetDeviceBuffer_Ljava_lang_String_ZHandler")]
	public virtual unsafe void DeviceBuffer (string address, bool add)
	{
		const string __id = "DeviceBuffer.(Ljava/lang/String;Z)V";
		// The only reference this wrapper creates is this string, freed in finally; the boolean
		// goes into __args directly.
		IntPtr native_address = JNIEnv.NewString (address);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_address);
			__args [1] = new JniArgumentValue (add);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_address);
		}
	}

	static Delegate cb_GetCustomParameters;
#pragma warning disable 0169
	static Delegate GetGetCustomParameters_Ljava_lang_String_Handler ()
	{
		if (cb_GetCustomParameters == null)
			cb_GetCustomParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetCustomParameters);
		return cb_GetCustomParameters;
	}

	/// <summary>
	/// Handles a Java call to GetCustomParameters. It converts the managed result into a new Java
	/// array whose local reference becomes the Java return value.
	/// </summary>
	static IntPtr n_GetCustomParameters (IntPtr jnienv, IntPtr native__this, IntPtr native_address)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		string? address = Android.Runtime.JNIEnv.GetString (native_address, JniHandleOwnership.DoNotTransfer);
		return Android.Runtime.JNIEnv.NewArray (__this.GetCustomParameters (address));
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("GetCustomParameters", "(Ljava/lang/String;)[B", "GetGetCustomParameters_Ljava_lang_String_Handler")]
	public virtual unsafe byte[] GetCustomParameters (string address)
	{
		const string __id = "GetCustomParameters.(Ljava/lang/String;)[B";
		IntPtr native_address = JNIEnv.NewString (address);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_address);
			// The returned object is a local reference. GetArray with TransferLocalRef copies its
			// bytes into a managed array and releases that reference.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			JNIEnv.DeleteLocalRef (native_address);
		}
	}

	static Delegate cb_SendPtr;
#pragma warning disable 0169
	static Delegate GetSendPtr_IHandler ()
	{
		if (cb_SendPtr == null)
			cb_SendPtr = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SendPtr);
		return cb_SendPtr;
	}

	/// <summary>
	/// Handles a Java call to SendPtr. The Java int arrives as a plain int and needs no cleanup.
	/// </summary>
	static void n_SendPtr (IntPtr jnienv, IntPtr native__this, int native_ptr)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SendPtr (native_ptr);
	}
#pragma warning restore 0169

	/// <summary>
	/// Passes a 32-bit int to the Java method with signature (I)V; SendPtr64 passes a 64-bit long
	/// through (J)V.
	/// </summary>
	[global::Android.Runtime.Register ("SendPtr", "(I)V", "GetSendPtr_IHandler")]
	public virtual unsafe void SendPtr (int ptr)
	{
		const string __id = "SendPtr.(I)V";
		// Primitive arguments create no references, so unlike the other wrappers this one needs no
		// try/finally.
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (ptr);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	static Delegate cb_SendPtr64;
#pragma warning disable 0169
	static Delegate GetSendPtr64_JHandler ()
	{
		if (cb_SendPtr64 == null)
			cb_SendPtr64 = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SendPtr64);
		return cb_SendPtr64;
	}

	/// <summary>
	/// Handles a Java call to SendPtr64, passing the Java long through unchanged.
	/// </summary>
	static void n_SendPtr64 (IntPtr jnienv, IntPtr native__this, long native_ptr64)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		__this.SendPtr64 (native_ptr64);
	}
#pragma warning restore 0169

	[global::Android.Runtime.Register ("SendPtr64", "(J)V", "GetSendPtr64_JHandler")]
	public virtual unsafe void SendPtr64 (long ptr64)
	{
		const string __id = "SendPtr64.(J)V";
		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
		__args [0] = new JniArgumentValue (ptr64);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=1 and parameter[1][@type='byte[]']]"
	[global::Android.Runtime.Register ("a", "([B)[B", "")]
	public unsafe byte[] TransformBytes (byte[] param0)
	{
		const string __id = "a.([B)[B";
		IntPtr native_param0 = global::Android.Runtime.JNIEnv.NewArray (param0);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_param0);
			// The nonvirtual call always runs this Java class's own "a" implementation, even when
			// the object's runtime class overrides it.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			// param0 is copied back after the call, so the caller's array shows any changes the
			// Java method made to it.
			if (param0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param0, param0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param0);
			}
			GC.KeepAlive (param0);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register ("a", "([B[B)[B", "")]
	public unsafe byte[] MergeBytes (byte[] param0, byte[] param1)
	{
		const string __id = "a.([B[B)[B";
		IntPtr native_param0 = global::Android.Runtime.JNIEnv.NewArray (param0);
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_param0);
			__args [1] = new JniArgumentValue (native_param1);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (param0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param0, param0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param0);
			}
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			GC.KeepAlive (param0);
			GC.KeepAlive (param1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=4 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='boolean']]"
	[global::Android.Runtime.Register ("a", "([B[B[BZ)[B", "")]
	public unsafe byte[] TransformBytesWithFlag (byte[] param0, byte[] param1, byte[] param2, bool param3)
	{
		const string __id = "a.([B[B[BZ)[B";
		IntPtr native_param0 = global::Android.Runtime.JNIEnv.NewArray (param0);
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		IntPtr native_param2 = global::Android.Runtime.JNIEnv.NewArray (param2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (native_param0);
			__args [1] = new JniArgumentValue (native_param1);
			__args [2] = new JniArgumentValue (native_param2);
			__args [3] = new JniArgumentValue (param3);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (param0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param0, param0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param0);
			}
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			if (param2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param2, param2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param2);
			}
			GC.KeepAlive (param0);
			GC.KeepAlive (param1);
			GC.KeepAlive (param2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=1 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V", "")]
	public static unsafe void Start (global::SymeriaMobileCommunication.DeviceControlService service)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			// There is no array to copy back, so the finally block only keeps service alive until
			// the call returns.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			GC.KeepAlive (service);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=2 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B)[I", "")]
	public static unsafe int[] ConvertToIntArray (global::SymeriaMobileCommunication.DeviceControlService service, byte[] param1)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B)[I";
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			__args [1] = new JniArgumentValue (native_param1);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (int[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (int));
		} finally {
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			GC.KeepAlive (service);
			GC.KeepAlive (param1);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=4 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='boolean']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BZ)[B", "")]
	public static unsafe byte[] TransformServiceBytes (global::SymeriaMobileCommunication.DeviceControlService service, byte[] param1, byte[] param2, bool param3)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BZ)[B";
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		IntPtr native_param2 = global::Android.Runtime.JNIEnv.NewArray (param2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			__args [1] = new JniArgumentValue (native_param1);
			__args [2] = new JniArgumentValue (native_param2);
			__args [3] = new JniArgumentValue (param3);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			if (param2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param2, param2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param2);
			}
			GC.KeepAlive (service);
			GC.KeepAlive (param1);
			GC.KeepAlive (param2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=4 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity'] and parameter[2][@type='byte[]'] and parameter[3][@type='byte[]'] and parameter[4][@type='int']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BI)[B", "")]
	public static unsafe byte[] TransformServiceBytesWithIndex (global::SymeriaMobileCommunication.DeviceControlService service, byte[] param1, byte[] param2, int param3)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BI)[B";
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		IntPtr native_param2 = global::Android.Runtime.JNIEnv.NewArray (param2);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			__args [1] = new JniArgumentValue (native_param1);
			__args [2] = new JniArgumentValue (native_param2);
			__args [3] = new JniArgumentValue (param3);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			if (param2 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param2, param2);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param2);
			}
			GC.KeepAlive (service);
			GC.KeepAlive (param1);
			GC.KeepAlive (param2);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=5 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='boolean'] and parameter[5][@type='byte[]']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;IIZ[B)V", "")]
	public static unsafe void SendServiceData (global::SymeriaMobileCommunication.DeviceControlService service, int param1, int param2, bool param3, byte[] param4)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;IIZ[B)V";
		IntPtr native_param4 = global::Android.Runtime.JNIEnv.NewArray (param4);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [5];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			__args [1] = new JniArgumentValue (param1);
			__args [2] = new JniArgumentValue (param2);
			__args [3] = new JniArgumentValue (param3);
			__args [4] = new JniArgumentValue (native_param4);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			if (param4 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param4, param4);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param4);
			}
			GC.KeepAlive (service);
			GC.KeepAlive (param4);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='a' and count(parameter)=2 and parameter[1][@type='fi.symeria.mobilecommunication.DeviceControlActivity'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register ("a", "(Lfi/symeria/mobilecommunication/DeviceControlActivity;Ljava/lang/String;)V", "")]
	public static unsafe void SetServiceLabel (global::SymeriaMobileCommunication.DeviceControlService service, string? param1)
	{
		const string __id = "a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;Ljava/lang/String;)V";
		IntPtr native_param1 = JNIEnv.NewString (param1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : service.Handle);
			__args [1] = new JniArgumentValue (native_param1);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_param1);
			GC.KeepAlive (service);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='DeviceControlActivity']/method[@name='b' and count(parameter)=2 and parameter[1][@type='byte[]'] and parameter[2][@type='byte[]']]"
	[global::Android.Runtime.Register ("b", "([B[B)I", "")]
	public static unsafe int ComputeDifference (byte[] param0, byte[] param1)
	{
		const string __id = "b.([B[B)I";
		IntPtr native_param0 = global::Android.Runtime.JNIEnv.NewArray (param0);
		IntPtr native_param1 = global::Android.Runtime.JNIEnv.NewArray (param1);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_param0);
			__args [1] = new JniArgumentValue (native_param1);
			return _members.StaticMethods.InvokeInt32Method (__id, __args);
		} finally {
			if (param0 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param0, param0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param0);
			}
			if (param1 != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_param1, param1);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_param1);
			}
			GC.KeepAlive (param0);
			GC.KeepAlive (param1);
		}
	}

	/// <summary>
	/// Cached callback delegate for onBind, so Java's onBind can reach a managed override of
	/// OnBind.
	/// </summary>
	static Delegate cb_OnBind_Landroid_content_Intent_;
#pragma warning disable 0169
	static Delegate GetOnBind_Landroid_content_Intent_Handler ()
	{
		if (cb_OnBind_Landroid_content_Intent_ == null)
			cb_OnBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
		return cb_OnBind_Landroid_content_Intent_;
	}

	/// <summary>
	/// Handles Android's onBind call on the Java service. The intent may be null; GetObject returns
	/// null for it.
	/// </summary>
	static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_intent)
	{
		global::SymeriaMobileCommunication.DeviceControlService __this = global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.DeviceControlService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Intent? intent = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_intent, JniHandleOwnership.DoNotTransfer);
		// ToLocalJniHandle makes a new local reference to the returned binder, which becomes
		// onBind's Java return value.
		return JNIEnv.ToLocalJniHandle (__this.OnBind (intent));
	}
#pragma warning restore 0169

	/// <summary>
	/// Overrides Android.App.Service.OnBind but forwards to the Java class's onBind. A managed
	/// subclass that overrides it again would be called through n_OnBind.
	/// </summary>
	[global::Android.Runtime.Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
	public override unsafe global::Android.OS.IBinder? OnBind (global::Android.Content.Intent? intent)
	{
		const string __id = "onBind.(Landroid/content/Intent;)Landroid/os/IBinder;";
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (intent == null ? IntPtr.Zero : intent.Handle);
			// The result is a local reference, and TransferLocalRef lets GetObject release it once
			// the IBinder peer is found.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			GC.KeepAlive (intent);
		}
	}

	/// <summary>
	/// Reads the Java boolean field isBusy directly on each call; the value is not cached.
	/// </summary>
	public bool GetBusy ()
	{
		return _members.InstanceFields.GetBooleanValue ("isBusy.Z", this);
	}

	public void SetBusy (bool value)
	{
		_members.InstanceFields.SetValue ("isBusy.Z", this, value);
	}

	/// <summary>
	/// Reads Java field "c", whose Java type MelriRix is treated here as the managed type
	/// MobileCommunication.
	/// </summary>
	public global::SymeriaMobileCommunication.MobileCommunication GetCommunication ()
	{
		const string __id = "c.Lfi/symeria/mobilecommunication/MelriRix;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.MobileCommunication> (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// The temporary local reference is freed after SetValue; the Java field keeps its own
	/// reference.
	/// </summary>
	public void SetCommunication (global::SymeriaMobileCommunication.MobileCommunication value)
	{
		const string __id = "c.Lfi/symeria/mobilecommunication/MelriRix;";
		IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// GetString copies the Java string into a managed string and frees the local reference.
	/// </summary>
	public string GetLabel ()
	{
		const string __id = "d.Ljava/lang/String;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetLabel (string value)
	{
		const string __id = "d.Ljava/lang/String;";
		// NewString creates a Java string copy of value for the field; only the temporary local
		// reference is deleted afterwards.
		IntPtr native_value = JNIEnv.NewString (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// JavaArray&lt;string&gt;.FromJniHandle turns the Java String[] field into a managed
	/// IList&lt;string&gt; and takes ownership of the local reference.
	/// </summary>
	public IList<string> GetTags ()
	{
		const string __id = "e.[Ljava/lang/String;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<string>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetTags (IList<string> value)
	{
		const string __id = "e.[Ljava/lang/String;";
		// Builds a Java String[] from value and stores it in field "e"; the local reference is
		// released once the field holds the array.
		IntPtr native_value = global::Android.Runtime.JavaArray<string>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// Each byte-array field from here down to "p" uses the same read pattern through
	/// JavaArray&lt;byte&gt;, differing only in the field ID.
	/// </summary>
	public IList<byte> GetPayload ()
	{
		const string __id = "f.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetPayload (IList<byte> value)
	{
		const string __id = "f.[B";
		// Converts value into a new Java byte[] that replaces whatever array field "f" held
		// before.
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetResponse ()
	{
		const string __id = "g.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetResponse (IList<byte> value)
	{
		const string __id = "g.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetSignature ()
	{
		const string __id = "h.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetSignature (IList<byte> value)
	{
		const string __id = "h.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetChecksum ()
	{
		const string __id = "i.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetChecksum (IList<byte> value)
	{
		const string __id = "i.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// Same array pattern with int elements, matching the "[I" signature of field "j".
	/// </summary>
	public IList<int> GetCounts ()
	{
		const string __id = "j.[I";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<int>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetCounts (IList<int> value)
	{
		const string __id = "j.[I";
		IntPtr native_value = global::Android.Runtime.JavaArray<int>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// Reads a static Java int field, so no instance is involved.
	/// </summary>
	public static int GetVersion ()
	{
		return _members.StaticFields.GetInt32Value ("K.I");
	}

	/// <summary>
	/// JavaDictionary.FromJniHandle exposes the Java HashMap field as a non-generic IDictionary.
	/// </summary>
	public System.Collections.IDictionary GetOptions ()
	{
		const string __id = "l.Ljava/util/HashMap;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaDictionary.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetOptions (System.Collections.IDictionary value)
	{
		const string __id = "l.Ljava/util/HashMap;";
		// Converts value into a Java map handle for the HashMap field.
		IntPtr native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetNonce ()
	{
		const string __id = "m.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetNonce (IList<byte> value)
	{
		const string __id = "m.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public string GetAddress ()
	{
		const string __id = "n.Ljava/lang/String;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetAddress (string value)
	{
		const string __id = "n.Ljava/lang/String;";
		IntPtr native_value = JNIEnv.NewString (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetKeyMaterial ()
	{
		const string __id = "o.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetKeyMaterial (IList<byte> value)
	{
		const string __id = "o.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	public IList<byte> GetSalt ()
	{
		const string __id = "p.[B";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetSalt (IList<byte> value)
	{
		const string __id = "p.[B";
		IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// Boolean field pairs such as this one read and write the Java field in place, with no
	/// references to manage.
	/// </summary>
	public bool GetActive ()
	{
		return _members.InstanceFields.GetBooleanValue ("q.Z", this);
	}

	public void SetActive (bool value)
	{
		_members.InstanceFields.SetValue ("q.Z", this, value);
	}

	public bool GetPaired ()
	{
		return _members.InstanceFields.GetBooleanValue ("r.Z", this);
	}

	public void SetPaired (bool value)
	{
		_members.InstanceFields.SetValue ("r.Z", this, value);
	}

	/// <summary>
	/// Int field pairs use GetInt32Value and SetValue with the "I" signature; no references are
	/// created.
	/// </summary>
	public int GetRetryCount ()
	{
		return _members.InstanceFields.GetInt32Value ("s.I", this);
	}

	public void SetRetryCount (int value)
	{
		_members.InstanceFields.SetValue ("s.I", this, value);
	}

	public int GetTimeout ()
	{
		return _members.InstanceFields.GetInt32Value ("t.I", this);
	}

	public void SetTimeout (int value)
	{
		_members.InstanceFields.SetValue ("t.I", this, value);
	}

	public int GetPort ()
	{
		return _members.InstanceFields.GetInt32Value ("u.I", this);
	}

	public void SetPort (int value)
	{
		_members.InstanceFields.SetValue ("u.I", this, value);
	}

	/// <summary>
	/// JavaList.FromJniHandle exposes the Java ArrayList field unusableMACs as a non-generic IList.
	/// </summary>
	public System.Collections.IList GetUnusableMacs ()
	{
		const string __id = "unusableMACs.Ljava/util/ArrayList;";
		var __v = _members.InstanceFields.GetObjectValue (__id, this);
		return global::Android.Runtime.JavaList.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
	}

	public void SetUnusableMacs (System.Collections.IList value)
	{
		const string __id = "unusableMACs.Ljava/util/ArrayList;";
		// Converts value into a Java list handle; the field keeps the list after the temporary
		// local reference is deleted.
		IntPtr native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
		try {
			_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
		} finally {
			JNIEnv.DeleteLocalRef (native_value);
		}
	}

	/// <summary>
	/// A 64-bit field with signature "J", read through GetInt64Value.
	/// </summary>
	public long GetTimestamp ()
	{
		return _members.InstanceFields.GetInt64Value ("v.J", this);
	}

	public void SetTimestamp (long value)
	{
		_members.InstanceFields.SetValue ("v.J", this, value);
	}

	public bool GetVerified ()
	{
		return _members.InstanceFields.GetBooleanValue ("w.Z", this);
	}

	public void SetVerified (bool value)
	{
		_members.InstanceFields.SetValue ("w.Z", this, value);
	}

	public int GetLimit ()
	{
		return _members.InstanceFields.GetInt32Value ("x.I", this);
	}

	public void SetLimit (int value)
	{
		_members.InstanceFields.SetValue ("x.I", this, value);
	}

	public bool GetConnected ()
	{
		return _members.InstanceFields.GetBooleanValue ("y.Z", this);
	}

	public void SetConnected (bool value)
	{
		_members.InstanceFields.SetValue ("y.Z", this, value);
	}

	/// <summary>
	/// Last boolean field pair. Like the others, each call goes straight to the Java field "z".
	/// </summary>
	public bool GetSecure ()
	{
		return _members.InstanceFields.GetBooleanValue ("z.Z", this);
	}

	public void SetSecure (bool value)
	{
		_members.InstanceFields.SetValue ("z.Z", this, value);
	}
}
