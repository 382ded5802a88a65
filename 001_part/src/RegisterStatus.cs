/*
 * Wraps a Java result object that pairs a boolean with a string, received from
 * MobileIdClient.RegisterId or created here from .NET values. The field setters change the wrapped
 * Java object in place, whereas Copy asks Java for another object. Every string handed to Java is
 * a local reference freed in a finally once the call returns.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
namespace SymeriaMobileCommunication;

// Metadata.xml XPath class reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']"
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/RegisterStatus", DoNotGenerateAcw=true)]
public sealed class RegisterStatus : global::Java.Lang.Object {
	/// <summary>
	/// IsSuccess and FailureReason read the Java fields "a" and "b" directly. Success,
	/// FailInfo and Component1 and Component2 reach the same data through Java methods, so both
	/// routes can be used.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/RegisterStatus", typeof (RegisterStatus));

	// Metadata.xml XPath field reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/field[@name='a']"
	public bool IsSuccess {
		get {
			// Field a has JNI type Z, a boolean; reading it returns a plain value, so there is no
			// reference to free as there is with field b.
			const string __id = "a.Z";

			return _members.InstanceFields.GetBooleanValue (__id, this);
		}
		set {
			const string __id = "a.Z";

			// Writes to the Java object itself, so every peer wrapping the same Java instance sees
			// the new value.
			_members.InstanceFields.SetValue (__id, this, value);
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/field[@name='b']"
	public global::System.String FailureReason {
		get {
			const string __id = "b.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// Converts the Java string and frees the local reference from the field read; a null
			// field comes back as null.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "b.Ljava/lang/String;";

			// Freed in the finally after SetValue; the field keeps its own reference to the Java
			// string.
			var native_a = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_a));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a);
			}
		}
	}

	internal static IntPtr GetClassHandle ()
	{
		return _members.JniPeerType.PeerReference.Handle;
	}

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
	/// Used when the runtime wraps a Java object it already holds, such as the one RegisterId
	/// returns; transfer decides who owns javaReference.
	/// </summary>
	internal RegisterStatus (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/constructor[@name='RegisterStatus' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
	[global::Android.Runtime.Register (".ctor", "(ZLjava/lang/String;)V", "")]
	public unsafe RegisterStatus (bool success, string? failInfo) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// If a Java object already backs this peer, the constructor creates no second one.
		if (Handle != IntPtr.Zero)
			return;

		// Only failInfo needs a local reference; success is a boolean and goes straight into its
		// argument slot.
		global::System.IntPtr native_failInfo = global::Android.Runtime.JNIEnv.NewString (failInfo);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			// Slot order follows (ZLjava/lang/String;)V: the boolean first, then the string.
			__args [0] = new global::Java.Interop.JniArgumentValue (success);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_failInfo);
			var __o = _members.InstanceMethods.StartCreateInstance ("(ZLjava/lang/String;)V", GetType (), __args);
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(ZLjava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_failInfo);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/method[@name='component1' and count(parameter)=0]"
	[Register ("component1", "()Z", "")]
	public unsafe bool Component1 ()
	{
		// Takes no arguments, so null is passed for the array; the boolean result needs no
		// reference cleanup.
		const string __id = "component1.()Z";

		// Component1 returns the first constructor value, the success flag. Component2 returns the
		// failure text.
		return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/method[@name='component2' and count(parameter)=0]"
	[Register ("component2", "()Ljava/lang/String;", "")]
	public unsafe global::System.String? Component2 ()
	{
		const string __id = "component2.()Ljava/lang/String;";

		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
		// Converts the returned Java string and frees its local reference; a null result gives
		// null.
		return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/method[@name='copy' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String']]"
	[Register ("copy", "(ZLjava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;", "")]
	public unsafe global::SymeriaMobileCommunication.RegisterStatus? Copy (bool success, string? failInfo)
	{
		// Copy returns a new Java object built from the given values. This instance is left
		// unchanged.
		const string __id = "copy.(ZLjava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;";

		// Example: Copy(false, "no id") puts false in slot 0 and the new Java string in slot 1,
		// then wraps whatever the Java copy method returns.
		global::System.IntPtr native_failInfo = global::Android.Runtime.JNIEnv.NewString (failInfo);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (success);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_failInfo);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// The returned object is wrapped as a RegisterStatus peer and its local reference
			// freed; a null result gives null.
			return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.RegisterStatus> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Freed after the call even if it threw, because Java reads the string while the
			// method runs.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_failInfo);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/method[@name='getFailInfo' and count(parameter)=0]"
	public unsafe global::System.String? FailInfo {
		// The Register attribute sits on the getter because getFailInfo backs only reading; this
		// property has no setter.
		[Register ("getFailInfo", "()Ljava/lang/String;", "")]
		get {
			const string __id = "getFailInfo.()Ljava/lang/String;";

			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='RegisterStatus']/method[@name='getSuccess' and count(parameter)=0]"
	public unsafe bool Success {
		[Register ("getSuccess", "()Z", "")]
		get {
			const string __id = "getSuccess.()Z";

			// Non-virtual call to the Java getSuccess method; the class is sealed, so there is no
			// managed override to bypass.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}
	}
}
