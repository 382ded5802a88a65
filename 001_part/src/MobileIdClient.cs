/*
 * Wraps a Java client object. The constructor creates it from a user-agent string, and three
 * string properties read and write its Java fields directly. ActivateId and RegisterId call its
 * Java methods and wrap the results as ActivateStatus and RegisterStatus peers. Each call turns
 * .NET strings into JNI local references, passes them through a stack-allocated argument array and
 * deletes them in a finally block once Java has returned.
 */
#pragma warning disable 1591

using System;
using Android.Runtime;
namespace SymeriaMobileCommunication;

// Metadata.xml XPath class reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']"
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/MobileIdClient", DoNotGenerateAcw=true)]
public sealed class MobileIdClient : global::Java.Lang.Object {
	/// <summary>
	/// Caches the JNI field and method IDs looked up by the name-and-signature strings below;
	/// shared by every instance.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/MobileIdClient", typeof (MobileIdClient));

	// Metadata.xml XPath field reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/field[@name='a']"
	public global::System.String ActivationId {
		get {
			// The field id is the Java field name, a dot, then its JNI type: here field a, of type
			// java.lang.String.
			const string __id = "a.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			// GetString copies the Java string into a .NET string and, with TransferLocalRef,
			// frees the local reference the field read produced; a null field gives null.
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "a.Ljava/lang/String;";

			// The local reference is freed in the finally after SetValue; the Java field keeps its
			// own reference to the string, so the value survives.
			var native_a = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_a));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/field[@name='b']"
	public global::System.String Token {
		get {
			const string __id = "b.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			// Same read and write pattern as ActivationId, on field b; Password below uses field
			// c.
			const string __id = "b.Ljava/lang/String;";

			var native_a = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				_members.InstanceFields.SetValue (__id, this, new global::Java.Interop.JniObjectReference (native_a));
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_a);
			}
		}
	}

	// Metadata.xml XPath field reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/field[@name='c']"
	public global::System.String Password {
		get {
			const string __id = "c.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
			return global::Android.Runtime.JNIEnv.GetString (__v.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}
		set {
			const string __id = "c.Ljava/lang/String;";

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

	/// <summary>
	/// ThresholdClass and ThresholdType name the Java class and managed type this binding declares,
	/// which the runtime uses when deciding how to dispatch calls on an instance.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Lets the runtime wrap a Java instance it already holds; transfer says whether this peer
	/// takes over javaReference.
	/// </summary>
	internal MobileIdClient (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/constructor[@name='MobileIdClient' and count(parameter)=1]"
	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;)V", "")]
	public unsafe MobileIdClient (string? userAgent) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		// A handle that is already present means a Java object backs this peer, so creating
		// another is skipped.
		if (Handle != IntPtr.Zero)
			return;

		// Made before the try so the finally always frees it, and kept alive until
		// FinishCreateInstance has passed it to the Java constructor.
		global::System.IntPtr native_userAgent = global::Android.Runtime.JNIEnv.NewString (userAgent);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_userAgent);
			var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
			// Binds this peer to the new Java object, taking over the local reference returned by
			// StartCreateInstance.
			SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userAgent);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/method[@name='activateId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("activateId", "(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;", "")]
	public unsafe global::SymeriaMobileCommunication.ActivateStatus? ActivateId (string? idString, string? authPassword)
	{
		// Name plus full JNI signature, with two Strings in and an ActivateStatus out; it must
		// match the Java method exactly or the lookup fails.
		const string __id = "activateId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;";

		global::System.IntPtr native_idString = global::Android.Runtime.JNIEnv.NewString (idString);
		global::System.IntPtr native_authPassword = global::Android.Runtime.JNIEnv.NewString (authPassword);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_idString);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_authPassword);
			// Non-virtual call straight to this class's Java method; the class is sealed, so no
			// managed override is skipped.
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			// Wraps the returned Java object as an ActivateStatus peer and frees the local
			// reference; a null Java result gives null.
			return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.ActivateStatus> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			// Both strings are freed only after the call, since Java reads them while it runs;
			// this happens whether the call returned or threw.
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_idString);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_authPassword);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='MobileIdClient']/method[@name='registerId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
	[Register ("registerId", "(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;", "")]
	public unsafe global::SymeriaMobileCommunication.RegisterStatus? RegisterId (string? userId, string? displayText)
	{
		const string __id = "registerId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;";

		global::System.IntPtr native_userId = global::Android.Runtime.JNIEnv.NewString (userId);
		global::System.IntPtr native_displayText = global::Android.Runtime.JNIEnv.NewString (displayText);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_userId);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_displayText);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::SymeriaMobileCommunication.RegisterStatus> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		} finally {
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_userId);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (native_displayText);
		}
	}
}
