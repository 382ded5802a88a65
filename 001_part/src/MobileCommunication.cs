/*
 * Exposes a Java class to managed Android code and lets managed subclasses override its methods.
 * Each virtual method turns its arguments into JNI values and calls the Java method with the same
 * signature through the shared _members cache. It then frees any temporary local references in a
 * finally block, and copies array arguments back so that changes made by Java reach the caller's
 * arrays. The field-backed properties read and write Java instance fields directly in the same
 * way. In the other direction, the runtime asks the static Get...Handler methods for cached
 * delegates to the n_ methods; these unwrap the JNI arguments, call the managed method that may be
 * overridden, and convert its result back for Java.
 */
using System;
using Android.Runtime;
namespace SymeriaMobileCommunication;

/// <summary>
/// Binds this managed type to the Java class named here. DoNotGenerateAcw stops the build from
/// emitting a Java wrapper for it, because the Java class already exists. That is why the C# class
/// name and the Java name can differ.
/// </summary>
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/MelriRix", DoNotGenerateAcw=true)]
public class MobileCommunication : global::Java.Lang.Object {
	/// <summary>
	/// Caches the JNI class reference and the method and field IDs, resolved from the
	/// name-and-signature strings used below. Every invoke, field access and constructor call in
	/// this type goes through it, so the class name here must stay equal to the one in the Register
	/// attribute.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/MelriRix", typeof (MobileCommunication));
	/// <summary>
	/// Connector delegates, one per overridable Java method. Each stays null until its matching
	/// Get...Handler is first called, which builds it once and then returns the same delegate on
	/// every later call.
	/// </summary>
	unsafe static global::System.Delegate? cb_isBusy;
	unsafe static global::System.Delegate? cb_activateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_addToLog_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_close;
	unsafe static global::System.Delegate? cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ;
	unsafe static global::System.Delegate? cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ;
	unsafe static global::System.Delegate? cb_getCustomParameters_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_getDevicesInRange_I;
	unsafe static global::System.Delegate? cb_getSignalStrength_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_initialize_Landroid_content_Context_IZ;
	unsafe static global::System.Delegate? cb_initialize_Landroid_content_Context_IZLjava_lang_String_;
	unsafe static global::System.Delegate? cb_initializeKey_IIIILjava_lang_String_arrayB;
	unsafe static global::System.Delegate? cb_initializeKey64_JIIILjava_lang_String_arrayB;
	unsafe static global::System.Delegate? cb_isMACUnusable_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_registerId_Ljava_lang_String_Ljava_lang_String_;
	unsafe static global::System.Delegate? cb_startScan_Z;
	unsafe static global::System.Delegate? cb_startScan_ZLjava_lang_String_;

	/// <summary>
	/// Calls isBusy with no arguments, so null is passed instead of an argument buffer. _members
	/// resolves and caches the method ID from the id string, which must match the Java name and
	/// signature exactly. The call is virtual, so an override in a Java subclass runs instead of
	/// the base method.
	/// </summary>
	[global::Android.Runtime.Register ("isBusy", "()Z", "GetIsBusyHandler")]
	public virtual unsafe bool IsBusy () => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isBusy.()Z", this, null);

	[global::Android.Runtime.Register ("activateId", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;", "GetActivateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe ActivateStatus ActivateId (string? loginCode, string? mac1, string? loginId)
	{
		const string __id = "activateId.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;";
		// Each string becomes a new Java string held by a local reference, and a null argument
		// becomes a Java null. The finally block deletes all three references even when the Java
		// method throws, so repeated calls do not pile up entries in the JNI local reference
		// table.
		var native_loginCode = global::Android.Runtime.JNIEnv.NewString (loginCode);
		var native_mac1 = global::Android.Runtime.JNIEnv.NewString (mac1);
		var native_loginId = global::Android.Runtime.JNIEnv.NewString (loginId);
		try {
			// The arguments sit in a stack buffer sized to the Java parameter count. Their index
			// order must follow the JNI signature: loginCode, then mac1, then loginId.
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_loginCode);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_mac1);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_loginId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// GetObject takes ownership of the returned local reference through TransferLocalRef,
			// so nothing here deletes it. If a managed peer already exists for that Java object,
			// GetObject returns it instead of creating a new wrapper.
			return global::Java.Lang.Object.GetObject<ActivateStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_loginCode);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_loginId);
		}
	}

	[global::Android.Runtime.Register ("addToLog", "(Ljava/lang/String;)V", "GetAddToLog_Ljava_lang_String_Handler")]
	public virtual unsafe void AddToLog (string? text)
	{
		const string __id = "addToLog.(Ljava/lang/String;)V";
		// The single string argument is copied into a Java string, and its local reference is
		// released in finally after the call. The method returns nothing.
		var native_text = global::Android.Runtime.JNIEnv.NewString (text);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_text);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_text);
		}
	}

	[global::Android.Runtime.Register ("close", "()V", "GetCloseHandler")]
	public virtual unsafe void Close ()
	{
		// Close has no arguments and no result, so no references need creating or freeing.
		const string __id = "close.()V";
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
	}

	[global::Android.Runtime.Register ("connect", "(Ljava/lang/String;[Ljava/lang/String;[B[BZ)V", "GetConnect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZHandler")]
	public virtual unsafe void Connect (string? idString, string[]? selectionParameters, byte[]? certificatesBlob, byte[]? mBlob, bool protect)
	{
		// Binds the five-argument Java connect overload. NewArray copies each managed array into a
		// new Java array, so Java works on copies and never on the managed arrays themselves.
		const string __id = "connect.(Ljava/lang/String;[Ljava/lang/String;[B[BZ)V";
		var native_idString = global::Android.Runtime.JNIEnv.NewString (idString);
		var native_selectionParameters = global::Android.Runtime.JNIEnv.NewArray (selectionParameters);
		var native_certificatesBlob = global::Android.Runtime.JNIEnv.NewArray (certificatesBlob);
		var native_mBlob = global::Android.Runtime.JNIEnv.NewArray (mBlob);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [5];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_idString);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_selectionParameters);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_certificatesBlob);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_mBlob);
			// The bool goes in directly as a JNI boolean; primitive arguments need no local
			// reference and no cleanup.
			__args [4] = new global::Java.Interop.JniArgumentValue (protect);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idString);
			// Copy-back gives the arrays in-out behaviour. Example: if Java sets element 0 of a
			// 4-byte certificatesBlob to 7, the caller's certificatesBlob[0] is 7 afterwards. A
			// null argument was sent to Java as null, so there is no Java array to copy from or
			// delete.
			if (selectionParameters != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_selectionParameters, selectionParameters);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_selectionParameters);
			}
			if (certificatesBlob != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_certificatesBlob, certificatesBlob);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_certificatesBlob);
			}
			if (mBlob != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_mBlob, mBlob);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mBlob);
			}
			// Keeps the managed arrays reachable until every copy-back above has finished.
			GC.KeepAlive (selectionParameters);
			GC.KeepAlive (certificatesBlob);
			GC.KeepAlive (mBlob);
		}
	}

	[global::Android.Runtime.Register ("connect", "(Ljava/lang/String;[Ljava/lang/String;[B[B[IZ)V", "GetConnect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZHandler")]
	public virtual unsafe void ConnectWithInts (string? idString, string[]? selectionParameters, byte[]? certificatesBlob, byte[]? mBlob, int[]? bufferSizes, bool protect)
	{
		// Maps to the same Java name, connect, as Connect does. Only the signature in this id
		// string, which has an int array before the flag, selects this overload.
		const string __id = "connect.(Ljava/lang/String;[Ljava/lang/String;[B[B[IZ)V";
		var native_idString = global::Android.Runtime.JNIEnv.NewString (idString);
		var native_selectionParameters = global::Android.Runtime.JNIEnv.NewArray (selectionParameters);
		var native_certificatesBlob = global::Android.Runtime.JNIEnv.NewArray (certificatesBlob);
		var native_mBlob = global::Android.Runtime.JNIEnv.NewArray (mBlob);
		var native_bufferSizes = global::Android.Runtime.JNIEnv.NewArray (bufferSizes);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_idString);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_selectionParameters);
			__args [2] = new global::Java.Interop.JniArgumentValue (native_certificatesBlob);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_mBlob);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_bufferSizes);
			__args [5] = new global::Java.Interop.JniArgumentValue (protect);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idString);
			if (selectionParameters != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_selectionParameters, selectionParameters);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_selectionParameters);
			}
			if (certificatesBlob != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_certificatesBlob, certificatesBlob);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_certificatesBlob);
			}
			if (mBlob != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_mBlob, mBlob);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mBlob);
			}
			// bufferSizes is in-out like the other arrays. Example: pass {512, 1024}; if Java
			// replaces the second element with 2048, the caller's array holds {512, 2048} after
			// this block.
			if (bufferSizes != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_bufferSizes, bufferSizes);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_bufferSizes);
			}
			GC.KeepAlive (selectionParameters);
			GC.KeepAlive (certificatesBlob);
			GC.KeepAlive (mBlob);
			GC.KeepAlive (bufferSizes);
		}
	}

	[global::Android.Runtime.Register ("getCustomParameters", "(Ljava/lang/String;)[B", "GetGetCustomParameters_Ljava_lang_String_Handler")]
	public virtual unsafe byte[]? GetCustomParameters (string? key)
	{
		// GetArray reads the elements of the returned Java byte array into a new managed byte[]
		// and, with TransferLocalRef, releases the local reference. A null Java result comes back
		// as null.
		const string __id = "getCustomParameters.(Ljava/lang/String;)[B";
		var native_key = global::Android.Runtime.JNIEnv.NewString (key);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_key);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return (byte[]?) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef, typeof (byte));
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_key);
		}
	}

	[global::Android.Runtime.Register ("getDevicesInRange", "(I)Ljava/util/ArrayList;", "GetGetDevicesInRange_IHandler")]
	public virtual unsafe global::System.Collections.Generic.IList<string>? GetDevicesInRange (int timeToWait)
	{
		// timeToWait is passed to Java unchanged as an int. The Java ArrayList that comes back is
		// wrapped in a JavaList<string>, a view over the Java list rather than a copy, so its
		// elements are read through JNI.
		const string __id = "getDevicesInRange.(I)Ljava/util/ArrayList;";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (timeToWait);
		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
		return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::Android.Runtime.Register ("getSignalStrength", "(Ljava/lang/String;)I", "GetGetSignalStrength_Ljava_lang_String_Handler")]
	public virtual unsafe int GetSignalStrength (string? deviceAddress)
	{
		// The Java int result is returned as is. Only the address string needs a local reference,
		// and finally releases it after the value has been read.
		const string __id = "getSignalStrength.(Ljava/lang/String;)I";
		var native_deviceAddress = global::Android.Runtime.JNIEnv.NewString (deviceAddress);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_deviceAddress);
			return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceAddress);
		}
	}

	[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;IZ)V", "GetInitialize_Landroid_content_Context_IZHandler")]
	public virtual unsafe void Initialize (global::Android.Content.Context? context, int mode, bool verbose)
	{
		const string __id = "initialize.(Landroid/content/Context;IZ)V";
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// The context is passed by its existing handle rather than by a new local reference,
			// so there is nothing to delete afterwards. A null context reaches Java as null.
			__args [0] = new global::Java.Interop.JniArgumentValue (context is null ? IntPtr.Zero : context.Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (mode);
			__args [2] = new global::Java.Interop.JniArgumentValue (verbose);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			// Without this KeepAlive, the context wrapper could be collected during the call and
			// its handle released while Java is still using it.
			GC.KeepAlive (context);
		}
	}

	/// <summary>
	/// Same as Initialize, with the action that each scanned reader is broadcast with.
	/// </summary>
	[global::Android.Runtime.Register ("initialize", "(Landroid/content/Context;IZLjava/lang/String;)V", "GetInitialize_Landroid_content_Context_IZLjava_lang_String_Handler")]
	public virtual unsafe void InitializeWithScanAction (global::Android.Content.Context? context, int mode, bool verbose, string? scanAction)
	{
		const string __id = "initialize.(Landroid/content/Context;IZLjava/lang/String;)V";
		// Binds the four-argument initialize overload. Context, mode and verbose are handled as in
		// Initialize, and scanAction becomes a Java string. Its local reference is freed in
		// finally next to the context keep-alive.
		var native_scanAction = global::Android.Runtime.JNIEnv.NewString (scanAction);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [4];
			__args [0] = new global::Java.Interop.JniArgumentValue (context is null ? IntPtr.Zero : context.Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (mode);
			__args [2] = new global::Java.Interop.JniArgumentValue (verbose);
			__args [3] = new global::Java.Interop.JniArgumentValue (native_scanAction);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_scanAction);
			GC.KeepAlive (context);
		}
	}

	[global::Android.Runtime.Register ("initializeKey", "(IIIILjava/lang/String;[B)V", "GetInitializeKey_IIIILjava_lang_String_arrayBHandler")]
	public virtual unsafe void InitializeKey (int id, int context, int object_, int operation, string? pinValue, byte[]? wkValue)
	{
		// The four ints go in as JNI ints, followed by pinValue as a string and wkValue as a byte
		// array. The array is copied to Java before the call and back afterwards. The parameter
		// object_ carries an underscore because object is a C# keyword.
		const string __id = "initializeKey.(IIIILjava/lang/String;[B)V";
		var native_pinValue = global::Android.Runtime.JNIEnv.NewString (pinValue);
		var native_wkValue = global::Android.Runtime.JNIEnv.NewArray (wkValue);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (id);
			__args [1] = new global::Java.Interop.JniArgumentValue (context);
			__args [2] = new global::Java.Interop.JniArgumentValue (object_);
			__args [3] = new global::Java.Interop.JniArgumentValue (operation);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_pinValue);
			__args [5] = new global::Java.Interop.JniArgumentValue (native_wkValue);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pinValue);
			// wkValue is copied back and its reference freed only when it is non-null; a null
			// argument produced no Java array.
			if (wkValue != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_wkValue, wkValue);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_wkValue);
			}
			GC.KeepAlive (wkValue);
		}
	}

	[global::Android.Runtime.Register ("initializeKey64", "(JIIILjava/lang/String;[B)V", "GetInitializeKey64_JIIILjava_lang_String_arrayBHandler")]
	public virtual unsafe void InitializeKey64 (long id, int context, int object_, int operation, string? pinValue, byte[]? wkValue)
	{
		// Differs from InitializeKey only in id, which is a 64-bit long (JNI type J). Example: an
		// id of 5000000000 exceeds int's maximum of 2147483647, so only this method can pass it.
		const string __id = "initializeKey64.(JIIILjava/lang/String;[B)V";
		var native_pinValue = global::Android.Runtime.JNIEnv.NewString (pinValue);
		var native_wkValue = global::Android.Runtime.JNIEnv.NewArray (wkValue);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (id);
			__args [1] = new global::Java.Interop.JniArgumentValue (context);
			__args [2] = new global::Java.Interop.JniArgumentValue (object_);
			__args [3] = new global::Java.Interop.JniArgumentValue (operation);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_pinValue);
			__args [5] = new global::Java.Interop.JniArgumentValue (native_wkValue);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_pinValue);
			if (wkValue != null) {
				global::Android.Runtime.JNIEnv.CopyArray (native_wkValue, wkValue);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_wkValue);
			}
			GC.KeepAlive (wkValue);
		}
	}

	[global::Android.Runtime.Register ("isMACUnusable", "(Ljava/lang/String;)Z", "GetIsMACUnusable_Ljava_lang_String_Handler")]
	public virtual unsafe bool IsMacUnusable (string? macAddress)
	{
		// The C# name spells Mac, while the Java method is isMACUnusable. This id string, not the
		// C# name, decides which Java method is called.
		const string __id = "isMACUnusable.(Ljava/lang/String;)Z";
		var native_macAddress = global::Android.Runtime.JNIEnv.NewString (macAddress);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_macAddress);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_macAddress);
		}
	}

	[global::Android.Runtime.Register ("registerId", "(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;", "GetRegisterId_Ljava_lang_String_Ljava_lang_String_Handler")]
	public virtual unsafe RegisterStatus RegisterId (string? mac1, string? mac1LoginId)
	{
		// Follows the same steps as ActivateId with two strings. Both local references are
		// released in finally, and the RegisterStatus wrapper owns the reference that Java
		// returns.
		const string __id = "registerId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;";
		var native_mac1 = global::Android.Runtime.JNIEnv.NewString (mac1);
		var native_mac1LoginId = global::Android.Runtime.JNIEnv.NewString (mac1LoginId);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_mac1);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_mac1LoginId);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<RegisterStatus> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac1);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_mac1LoginId);
		}
	}

	[global::Android.Runtime.Register ("startScan", "(Z)V", "GetStartScan_ZHandler")]
	public virtual unsafe void StartScan (bool enabled)
	{
		// The only argument is a bool, so no local references or try/finally are needed.
		const string __id = "startScan.(Z)V";
		var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
		__args [0] = new global::Java.Interop.JniArgumentValue (enabled);
		_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
	}

	[global::Android.Runtime.Register ("startScan", "(ZLjava/lang/String;)V", "GetStartScan_ZLjava_lang_String_Handler")]
	public virtual unsafe void StartScanForReader (bool enabled, string? macAddress)
	{
		// Binds the Java overload startScan(boolean, String). macAddress is converted to a Java
		// string and released after the call.
		const string __id = "startScan.(ZLjava/lang/String;)V";
		var native_macAddress = global::Android.Runtime.JNIEnv.NewString (macAddress);
		try {
			var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (enabled);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_macAddress);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_macAddress);
		}
	}

	/// <summary>
	/// Reads and writes the Java instance field debugLog directly instead of calling a method.
	/// Every access goes through JNI, so the value is never cached on the managed side.
	/// </summary>
	public string? DebugLog
	{
		get {
			const string __id = "debugLog.Ljava/lang/String;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			// GetObjectValue returns a local reference. GetString copies the text into a managed
			// string and, with TransferLocalRef, deletes that reference.
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "debugLog.Ljava/lang/String;";

			// The field keeps its own reference to the new Java string, so the stored value
			// survives when finally deletes the local one.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// The getter wraps the Java HashMap in a JavaDictionary, so reads and writes through the
	/// returned IDictionary reach the Java map. The setter first turns the given dictionary into a
	/// Java map local reference and then stores it in the field.
	/// </summary>
	public global::System.Collections.IDictionary DynamicIdSupportMap
	{
		get {
			const string __id = "dynamicIDSupportHashMap.Ljava/util/HashMap;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "dynamicIDSupportHashMap.Ljava/util/HashMap;";

			var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Backed by a Java String field whose one-letter name appears only in the id strings. If the
	/// Java field is renamed, the id strings in both the getter and the setter must change
	/// together.
	/// </summary>
	public string Token
	{
		get {
			const string __id = "e.Ljava/lang/String;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "e.Ljava/lang/String;";

			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// The getter wraps the Java byte array field in a JavaArray&lt;byte&gt;. The setter turns the
	/// given list into a Java byte array local reference, stores it in the field and releases the
	/// local reference.
	/// </summary>
	public global::System.Collections.Generic.IList<byte> Payload
	{
		get {
			const string __id = "f.[B";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaArray<byte>.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "f.[B";

			var native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// A primitive int field, read with GetInt32Value and written with SetValue, so no references
	/// are created or released.
	/// </summary>
	public int RetryCount {
		get {
			const string __id = "g.I";

			return _members.InstanceFields.GetInt32Value (__id, this);
		}
		set {
			const string __id = "g.I";

			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	/// <summary>
	/// A 64-bit field (JNI type J) read through the Int64 accessor, so values beyond int's range,
	/// such as 3000000000, round-trip intact.
	/// </summary>
	public long Timestamp {
		get {
			const string __id = "h.J";

			return _members.InstanceFields.GetInt64Value (__id, this);
		}
		set {
			const string __id = "h.J";

			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	/// <summary>
	/// A boolean field (JNI type Z), handled as a primitive with no references to manage.
	/// </summary>
	public bool IsActive {
		get {
			const string __id = "i.Z";

			return _members.InstanceFields.GetBooleanValue (__id, this);
		}
		set {
			const string __id = "i.Z";

			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	/// <summary>
	/// A String field handled like DebugLog: a read copies the text out, and a write stores a new
	/// Java string.
	/// </summary>
	public string Endpoint {
		get {
			const string __id = "j.Ljava/lang/String;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "j.Ljava/lang/String;";

			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Assigning this property only writes the Java field; it calls no Java method, so no Java-side
	/// logic runs on assignment.
	/// </summary>
	public string LastConnectedReader {
		get {
			const string __id = "lastConnectedReader.Ljava/lang/String;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "lastConnectedReader.Ljava/lang/String;";

			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Reading wraps the referenced Java object and reuses its managed peer if one exists. Writing
	/// stores a reference to the given object's own Java instance, so the field and the caller
	/// share one object.
	/// </summary>
	public global::Android.Content.BroadcastReceiver Receiver {
		get {
			const string __id = "m.Landroid/content/BroadcastReceiver;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<global::Android.Content.BroadcastReceiver> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "m.Landroid/content/BroadcastReceiver;";
			var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// A non-generic IList over the Java ArrayList field. The JNI type names no element type, so
	/// elements come back as objects rather than strings.
	/// </summary>
	public global::System.Collections.IList UnknownAppIdMacs {
		get {
			const string __id = "unknownAppIDMACs.Ljava/util/ArrayList;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaList.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "unknownAppIDMACs.Ljava/util/ArrayList;";
			var native_value = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Assigning a Context stores a reference to that same Java object, not a copy; reading it back
	/// returns a wrapper for whatever the field currently holds.
	/// </summary>
	public global::Android.Content.Context AppContext {
		get {
			const string __id = "a.Landroid/content/Context;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<global::Android.Content.Context> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "a.Landroid/content/Context;";
			var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// The field's JNI type is written in the id strings; on a read, GetObject wraps the value as a
	/// DeviceControlService.
	/// </summary>
	public DeviceControlService ControlActivity {
		get {
			const string __id = "b.Lfi/symeria/mobilecommunication/DeviceControlActivity;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<DeviceControlService> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "b.Lfi/symeria/mobilecommunication/DeviceControlActivity;";
			var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Exposed as a live IDictionary view, like DynamicIdSupportMap. Assigning a dictionary
	/// replaces the Java field's map instead of merging into it.
	/// </summary>
	public global::System.Collections.IDictionary DeviceTable {
		get {
			const string __id = "c.Ljava/util/HashMap;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "c.Ljava/util/HashMap;";
			var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Each get builds a new wrapper around the field's current map. A dictionary obtained before a
	/// set therefore still points at the old Java map.
	/// </summary>
	public global::System.Collections.IDictionary SessionMap {
		get {
			const string __id = "d.Ljava/util/HashMap;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JavaDictionary.FromJniHandle (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "d.Ljava/util/HashMap;";
			var native_value = global::Android.Runtime.JavaDictionary.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// GetObject wraps the field's object as a MobileIdClient, and a Java null comes back as null.
	/// </summary>
	public MobileIdClient IdClient {
		get {
			const string __id = "k.Lfi/symeria/mobilecommunication/MobileIdClient;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<MobileIdClient> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "k.Lfi/symeria/mobilecommunication/MobileIdClient;";
			var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// The field has an interface type. GetObject returns an IServiceConnection wrapper for
	/// whichever Java object is stored, and the setter stores the given object's Java handle.
	/// </summary>
	public global::Android.Content.IServiceConnection ServiceConnection {
		get {
			const string __id = "l.Landroid/content/ServiceConnection;";

			var __rm = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Java.Lang.Object.GetObject<global::Android.Content.IServiceConnection> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}
		set {
			const string __id = "l.Landroid/content/ServiceConnection;";
			var native_value = global::Android.Runtime.JNIEnv.ToLocalJniHandle (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_value));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}

	/// <summary>
	/// Returns the cached JNI class reference for the bound Java class, so other code in the
	/// assembly can use it without a second lookup.
	/// </summary>
	internal static System.IntPtr GetPeerHandle ()
	{
		return _members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// Lets the base Java.Lang.Object make its own JNI calls through this class's member cache.
	/// </summary>
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Wraps an existing Java instance. GetObject calls it when a Java reference, such as
	/// native__this in the n_ methods, has no managed peer yet. transfer says whether the new
	/// wrapper takes over the passed reference.
	/// </summary>
	protected MobileCommunication (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
	{
	}
	/// <summary>
	/// The base Java.Lang.Object reads ThresholdClass and ThresholdType to learn which Java class
	/// and managed type this binding corresponds to.
	/// </summary>
	protected override System.IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Creates a new Java instance through its no-argument constructor. Passing IntPtr.Zero to the
	/// base leaves the handle unset, so this body can create the Java object itself.
	/// </summary>
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe MobileCommunication ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already set means a Java object is bound to this peer, so the
		// constructor returns early and no second Java object is created.
		if (Handle != IntPtr.Zero)
			return;

		const string __id = "()V";
		// Creation is split into two calls. StartCreateInstance gets a handle for the runtime
		// type, which may be a managed subclass; SetHandle binds it to this peer; only then does
		// FinishCreateInstance run the Java constructor. This order lets calls from that
		// constructor into overridden methods find this object.
		var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
		SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance (__id, this, null);
	}

	/// <summary>
	/// Named in the isBusy Register attribute. Returns the delegate that the runtime uses as the
	/// native implementation when a managed subclass overrides IsBusy.
	/// </summary>
	static Delegate GetIsBusyHandler ()
	{
		if (cb_isBusy == null)
			cb_isBusy = JNINativeWrapper.CreateDelegate ((NativeHandlePredicate) n_IsBusy);
		return cb_isBusy;
	}

	static bool n_IsBusy (System.IntPtr jnienv, System.IntPtr native__this)
	{
		// Looks up the managed peer of native__this with DoNotTransfer, since Java owns its
		// arguments for the whole call. The virtual call then runs the subclass override.
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		return __this.IsBusy ();
	}

	/// <summary>
	/// The cast to NativeHandleFactory5 compiles only because it matches n_ActivateId...'s
	/// signature of five IntPtr parameters and an IntPtr result; changing either side means
	/// changing both.
	/// </summary>
	static Delegate GetActivateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		if (cb_activateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
			cb_activateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleFactory5) n_ActivateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_);
		return cb_activateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
	}

	static System.IntPtr n_ActivateId_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_loginCode, System.IntPtr native_mac1, System.IntPtr native_loginId)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// Each Java string argument is copied into a managed string without taking over its
		// reference.
		string? loginCode = global::Android.Runtime.JNIEnv.GetString (native_loginCode, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? mac1 = global::Android.Runtime.JNIEnv.GetString (native_mac1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? loginId = global::Android.Runtime.JNIEnv.GetString (native_loginId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Returns a new local reference to the status object the override produced, and the
		// calling Java code owns that reference.
		return JNIEnv.ToLocalJniHandle (__this.ActivateId (loginCode, mac1, loginId));
	}

	static Delegate GetAddToLog_Ljava_lang_String_Handler ()
	{
		// Built once on the first call and cached in cb_addToLog_Ljava_lang_String_; n_AddToLog...
		// has the env, this and one string handle, with no result.
		if (cb_addToLog_Ljava_lang_String_ == null)
			cb_addToLog_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleAction3) n_AddToLog_Ljava_lang_String_);
		return cb_addToLog_Ljava_lang_String_;
	}

	private static void n_AddToLog_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_str)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication>(jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// A null Java string arrives as null, and the method passes it on to AddToLog unchanged.
		string? str = global::Android.Runtime.JNIEnv.GetString(native_str, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.AddToLog(str);
	}

	static Delegate GetCloseHandler ()
	{
		// The Close connector has only the env and this handles, since close takes no arguments
		// and returns nothing.
		if (cb_close == null)
			cb_close = JNINativeWrapper.CreateDelegate ((NativeHandleAction) n_Close);
		return cb_close;
	}

	static void n_Close (System.IntPtr jnienv, System.IntPtr native__this)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		__this.Close ();
	}

	static Delegate GetConnect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZHandler ()
	{
		// NativeSixHandleFlagAction fits the six handles of n_Connect... (env, this, idString and
		// three arrays) followed by the bool flag.
		if (cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ == null)
			cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ = JNINativeWrapper.CreateDelegate ((NativeSixHandleFlagAction) n_Connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ);
		return cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ;
	}

	private static void n_Connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBZ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_idString, System.IntPtr native_selectionParameters, System.IntPtr native_certificatesBlob, System.IntPtr native_mBlob, bool protect)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? idString = global::Android.Runtime.JNIEnv.GetString (native_idString, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// GetArray copies each Java array into a new managed array. DoNotTransfer leaves the
		// argument references owned by the Java caller.
		string[]? selectionParameters = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_selectionParameters, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
		byte[]? certificatesBlob = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_certificatesBlob, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? mBlob = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_mBlob, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.Connect (idString, selectionParameters, certificatesBlob, mBlob, protect);
		// This is the reverse of Connect's copy-back. After the override returns, the contents of
		// the managed arrays are written into the Java arrays the caller passed in. Arrays that
		// arrived as null are skipped.
		if (selectionParameters != null)
			global::Android.Runtime.JNIEnv.CopyArray (selectionParameters, native_selectionParameters);
		if (certificatesBlob != null)
			global::Android.Runtime.JNIEnv.CopyArray (certificatesBlob, native_certificatesBlob);
		if (mBlob != null)
			global::Android.Runtime.JNIEnv.CopyArray (mBlob, native_mBlob);
	}

	static Delegate GetConnect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZHandler ()
	{
		// Connector for the six-argument connect overload. NativeSevenHandleFlagAction fits env,
		// this and five handles plus the bool, and n_Connect... calls the overload by its C# name,
		// ConnectWithInts.
		if (cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ == null)
			cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ = JNINativeWrapper.CreateDelegate ((NativeSevenHandleFlagAction) n_Connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ);
		return cb_connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ;
	}

	private static void n_Connect_Ljava_lang_String_arrayLjava_lang_String_arrayBarrayBarrayIZ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_idString, System.IntPtr native_selectionParameters, System.IntPtr native_certificatesBlob, System.IntPtr native_mBlob, System.IntPtr native_bufferSizes, bool protect)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? idString = global::Android.Runtime.JNIEnv.GetString (native_idString, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string[]? selectionParameters = (string[]?) global::Android.Runtime.JNIEnv.GetArray (native_selectionParameters, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (string));
		byte[]? certificatesBlob = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_certificatesBlob, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		byte[]? mBlob = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_mBlob, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		int[]? bufferSizes = (int[]?) global::Android.Runtime.JNIEnv.GetArray (native_bufferSizes, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (int));
		__this.ConnectWithInts (idString, selectionParameters, certificatesBlob, mBlob, bufferSizes, protect);
		if (selectionParameters != null)
			global::Android.Runtime.JNIEnv.CopyArray (selectionParameters, native_selectionParameters);
		if (certificatesBlob != null)
			global::Android.Runtime.JNIEnv.CopyArray (certificatesBlob, native_certificatesBlob);
		if (mBlob != null)
			global::Android.Runtime.JNIEnv.CopyArray (mBlob, native_mBlob);
		// bufferSizes is written back like the other arrays. Example: an override that sets
		// bufferSizes[0] to 256 leaves 256 in the Java caller's array.
		if (bufferSizes != null)
			global::Android.Runtime.JNIEnv.CopyArray (bufferSizes, native_bufferSizes);
	}

	static Delegate GetGetCustomParameters_Ljava_lang_String_Handler ()
	{
		// The connector returns an IntPtr because the Java method returns a byte array reference.
		if (cb_getCustomParameters_Ljava_lang_String_ == null)
			cb_getCustomParameters_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleFactory3) n_GetCustomParameters_Ljava_lang_String_);
		return cb_getCustomParameters_Ljava_lang_String_;
	}

	private static System.IntPtr n_GetCustomParameters_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_key)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? key = global::Android.Runtime.JNIEnv.GetString (native_key, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// NewArray copies the override's byte[] into a new Java array and hands its local
		// reference to Java. A null result becomes a Java null.
		return JNIEnv.NewArray (__this.GetCustomParameters (key));
	}

	static Delegate GetGetDevicesInRange_IHandler ()
	{
		// NativeIntCallback fits n_GetDevicesInRange_I: env, this and an int parameter, with an
		// IntPtr result.
		if (cb_getDevicesInRange_I == null)
			cb_getDevicesInRange_I = JNINativeWrapper.CreateDelegate ((NativeIntCallback) n_GetDevicesInRange_I);
		return cb_getDevicesInRange_I;
	}

	private static System.IntPtr n_GetDevicesInRange_I (System.IntPtr jnienv, System.IntPtr native__this, int timeToWait)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The override's list is converted into a Java list local reference and returned to the
		// Java caller.
		return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.GetDevicesInRange (timeToWait));
	}

	static Delegate GetGetSignalStrength_Ljava_lang_String_Handler ()
	{
		// NativeHandleCompare fits n_GetSignalStrength...: three handles in and an int out.
		if (cb_getSignalStrength_Ljava_lang_String_ == null)
			cb_getSignalStrength_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleCompare) n_GetSignalStrength_Ljava_lang_String_);
		return cb_getSignalStrength_Ljava_lang_String_;
	}

	private static int n_GetSignalStrength_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_deviceAddress)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? deviceAddress = global::Android.Runtime.JNIEnv.GetString (native_deviceAddress, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// The int result goes straight back to Java with no reference conversion.
		return __this.GetSignalStrength (deviceAddress);
	}

	static Delegate GetInitialize_Landroid_content_Context_IZHandler ()
	{
		// Connector for the three-argument initialize; NativeHandleIntFlagAction fits three
		// handles, the int mode and the bool verbose.
		if (cb_initialize_Landroid_content_Context_IZ == null)
			cb_initialize_Landroid_content_Context_IZ = JNINativeWrapper.CreateDelegate ((NativeHandleIntFlagAction) n_Initialize_Landroid_content_Context_IZ);
		return cb_initialize_Landroid_content_Context_IZ;
	}

	private static void n_Initialize_Landroid_content_Context_IZ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, int mode, bool verbose)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The context is looked up as a managed Context peer without taking ownership of its
		// reference; mode and verbose arrive as plain primitives.
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.Initialize (context, mode, verbose);
	}

	static Delegate GetInitialize_Landroid_content_Context_IZLjava_lang_String_Handler ()
	{
		if (cb_initialize_Landroid_content_Context_IZLjava_lang_String_ == null)
			cb_initialize_Landroid_content_Context_IZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleIntFlagHandleAction) n_Initialize_Landroid_content_Context_IZLjava_lang_String_);
		// Connector for the four-argument initialize. It adds a trailing string handle to the
		// previous shape.
		return cb_initialize_Landroid_content_Context_IZLjava_lang_String_;
	}

	private static void n_Initialize_Landroid_content_Context_IZLjava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_context, int mode, bool verbose, System.IntPtr native_scanAction)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		global::Android.Content.Context? context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// scanAction is copied into a managed string before the call is routed to
		// InitializeWithScanAction.
		string? scanAction = global::Android.Runtime.JNIEnv.GetString (native_scanAction, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.InitializeWithScanAction (context, mode, verbose, scanAction);
	}

	static Delegate GetInitializeKey_IIIILjava_lang_String_arrayBHandler ()
	{
		// NativeFourIntTwoHandleAction fits env and this, the four ints, then the pin string and
		// byte array handles.
		if (cb_initializeKey_IIIILjava_lang_String_arrayB == null)
			cb_initializeKey_IIIILjava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((NativeFourIntTwoHandleAction) n_InitializeKey_IIIILjava_lang_String_arrayB);
		return cb_initializeKey_IIIILjava_lang_String_arrayB;
	}

	private static void n_InitializeKey_IIIILjava_lang_String_arrayB (System.IntPtr jnienv, System.IntPtr native__this, int id, int context, int object_, int operation, System.IntPtr native_pinValue, System.IntPtr native_wkValue)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? pinValue = global::Android.Runtime.JNIEnv.GetString (native_pinValue, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// wkValue is copied into a managed array and written back after the override, so the Java
		// caller sees any change the override makes to it.
		byte[]? wkValue = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_wkValue, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		__this.InitializeKey (id, context, object_, operation, pinValue, wkValue);
		if (wkValue != null)
			global::Android.Runtime.JNIEnv.CopyArray (wkValue, native_wkValue);
	}

	static Delegate GetInitializeKey64_JIIILjava_lang_String_arrayBHandler ()
	{
		// Same shape as the InitializeKey connector except that the first value is a long, as
		// NativeLongThreeIntTwoHandleAction reflects.
		if (cb_initializeKey64_JIIILjava_lang_String_arrayB == null)
			cb_initializeKey64_JIIILjava_lang_String_arrayB = JNINativeWrapper.CreateDelegate ((NativeLongThreeIntTwoHandleAction) n_InitializeKey64_JIIILjava_lang_String_arrayB);
		return cb_initializeKey64_JIIILjava_lang_String_arrayB;
	}

	private static void n_InitializeKey64_JIIILjava_lang_String_arrayB (System.IntPtr jnienv, System.IntPtr native__this, long id, int context, int object_, int operation, System.IntPtr native_pinValue, System.IntPtr native_wkValue)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? pinValue = global::Android.Runtime.JNIEnv.GetString (native_pinValue, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		byte[]? wkValue = (byte[]?) global::Android.Runtime.JNIEnv.GetArray (native_wkValue, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (byte));
		// The long id passes through unchanged, so 64-bit values reach InitializeKey64 without
		// being truncated.
		__this.InitializeKey64 (id, context, object_, operation, pinValue, wkValue);
		if (wkValue != null)
			global::Android.Runtime.JNIEnv.CopyArray (wkValue, native_wkValue);
	}

	static Delegate GetIsMACUnusable_Ljava_lang_String_Handler ()
	{
		// Connector for isMACUnusable; NativeHandlePredicate3 fits three handles with a bool
		// result.
		if (cb_isMACUnusable_Ljava_lang_String_ == null)
			cb_isMACUnusable_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandlePredicate3) n_IsMACUnusable_Ljava_lang_String_);
		return cb_isMACUnusable_Ljava_lang_String_;
	}

	private static bool n_IsMACUnusable_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_macAddress)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? macAddress = global::Android.Runtime.JNIEnv.GetString (native_macAddress, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Returns the override's bool; the Java call is routed to IsMacUnusable by its C# name.
		return __this.IsMacUnusable (macAddress);
	}

	static Delegate GetRegisterId_Ljava_lang_String_Ljava_lang_String_Handler ()
	{
		// NativeHandleFactory4 fits four handles in and an IntPtr out, matching n_RegisterId....
		if (cb_registerId_Ljava_lang_String_Ljava_lang_String_ == null)
			cb_registerId_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleFactory4) n_RegisterId_Ljava_lang_String_Ljava_lang_String_);
		return cb_registerId_Ljava_lang_String_Ljava_lang_String_;
	}

	private static System.IntPtr n_RegisterId_Ljava_lang_String_Ljava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, System.IntPtr native_mac1, System.IntPtr native_mac1LoginId)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		string? mac1 = global::Android.Runtime.JNIEnv.GetString (native_mac1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		string? mac1LoginId = global::Android.Runtime.JNIEnv.GetString (native_mac1LoginId, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		// Returns a new local reference to the RegisterStatus that the override produced; the Java
		// caller owns that reference.
		return JNIEnv.ToLocalJniHandle (__this.RegisterId (mac1, mac1LoginId));
	}

	static Delegate GetStartScan_ZHandler ()
	{
		// Connector for startScan(boolean); NativeHandleBoolAction fits env, this and the bool.
		if (cb_startScan_Z == null)
			cb_startScan_Z = JNINativeWrapper.CreateDelegate ((NativeHandleBoolAction) n_StartScan_Z);
		return cb_startScan_Z;
	}

	private static void n_StartScan_Z (System.IntPtr jnienv, System.IntPtr native__this, bool enabled)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// The bool arrives as is, and the virtual call reaches any override of StartScan.
		__this.StartScan (enabled);
	}

	static Delegate GetStartScan_ZLjava_lang_String_Handler ()
	{
		// Connector for startScan(boolean, String); NativeHandleBoolHandleAction fits the bool
		// followed by one string handle.
		if (cb_startScan_ZLjava_lang_String_ == null)
			cb_startScan_ZLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((NativeHandleBoolHandleAction) n_StartScan_ZLjava_lang_String_);
		return cb_startScan_ZLjava_lang_String_;
	}

	private static void n_StartScan_ZLjava_lang_String_ (System.IntPtr jnienv, System.IntPtr native__this, bool enabled, System.IntPtr native_macAddress)
	{
		MobileCommunication __this = global::Java.Lang.Object.GetObject<MobileCommunication> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
		// macAddress is copied into a managed string, and the call is routed to
		// StartScanForReader, the C# name of this overload.
		string? macAddress = global::Android.Runtime.JNIEnv.GetString (native_macAddress, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
		__this.StartScanForReader (enabled, macAddress);
	}
}
