/*
 * Wraps a Java enum class so that managed code can read its constants, look them up by name and
 * construct new instances over JNI. A static constructor builds one shared peer-member table for
 * the Java class, and every accessor, lookup and constructor below goes through it. Static
 * constants are read by a "name.signature" field id, and methods are called by a
 * "name.(args)return" id. Each returned local reference is taken over by the managed wrapper
 * through TransferLocalRef, so callers must not free it again.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;
namespace SymeriaMobileCommunication;

// Metadata.xml XPath class reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']"
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/UuidType", DoNotGenerateAcw=true)]
public sealed class UuidType : global::Java.Lang.Enum {

	/// <summary>
	/// Shared by every instance and static member, and set once in the static constructor before
	/// any of them can run.
	/// </summary>
	static readonly JniPeerMembers _members;

	static UuidType ()
	{
		_members = new XAPeerMembers ("fi/symeria/mobilecommunication/UuidType", typeof (UuidType));
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	public static global::System.Collections.Generic.IList<UuidType> GetValueList ()
	{
		const string __id = "a.[Lfi/symeria/mobilecommunication/UuidType;";
		// Reads a static field whose type is an array of this enum, then wraps the returned array
		// handle as a list.
		var __rm = _members.StaticFields.GetObjectValue (__id);
		return global::Android.Runtime.JavaArray<UuidType>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']/field[@name='FixedLength']"
	[global::System.Runtime.CompilerServices.SpecialName]
	public static UuidType GetFixedLength ()
	{
		const string __id = "FixedLength.Lfi/symeria/mobilecommunication/UuidType;";
		var __rm = _members.StaticFields.GetObjectValue (__id);
		// GetObject returns the existing managed wrapper for this Java object, or creates one, and
		// takes ownership of the local reference.
		return global::Java.Lang.Object.GetObject<UuidType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']/field[@name='VariableLength']"
	[global::System.Runtime.CompilerServices.SpecialName]
	public static UuidType GetVariableLength ()
	{
		const string __id = "VariableLength.Lfi/symeria/mobilecommunication/UuidType;";
		var __rm = _members.StaticFields.GetObjectValue (__id);
		return global::Java.Lang.Object.GetObject<UuidType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
	}

	[global::System.Runtime.CompilerServices.SpecialName]
	internal static IntPtr GetClassHandle ()
	{
		// Exposes the JNI class reference held by the peer table, not a new reference, so callers
		// must not delete it.
		return _members.JniPeerType.PeerReference.Handle;
	}

	public override JniPeerMembers JniPeerMembers {
		get { return _members; }
	}

	/// <summary>
	/// Used by the base class to resolve virtual calls, together with ThresholdType below.
	/// </summary>
	protected override IntPtr ThresholdClass {
		get { return _members.JniPeerType.PeerReference.Handle; }
	}

	protected override global::System.Type ThresholdType {
		get { return _members.ManagedPeerType; }
	}

	/// <summary>
	/// Wraps an existing Java object. The transfer argument decides whether this wrapper takes over
	/// the reference or leaves it to the caller.
	/// </summary>
	internal UuidType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']/method[@name='&lt;init&gt;' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
	[Register (".ctor", "(Ljava/lang/String;I)V", "")]
	public unsafe UuidType (string name, int ordinal) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// A handle already present means a subclass or activation path created the Java object, so
		// creating it again would make a second peer.
		if (Handle != IntPtr.Zero)
			return;

		// The Java string is a local reference, and the finally block deletes it even if
		// construction throws.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			var __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (native_name);
			__args [1] = new JniArgumentValue (ordinal);
			// The steps must run in order: start creation, bind the handle to this wrapper, then
			// finish, so the Java object is linked before its constructor completes.
			var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
	[Register ("valueOf", "(Ljava/lang/String;)Lfi/symeria/mobilecommunication/UuidType;", "")]
	public static unsafe UuidType ValueOf (string name)
	{
		const string __id = "valueOf.(Ljava/lang/String;)Lfi/symeria/mobilecommunication/UuidType;";
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (native_name);
			// The lookup is delegated to Java's valueOf, so an unknown name fails on the Java
			// side, not in this code.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<UuidType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='UuidType']/method[@name='values' and count(parameter)=0]"
	[Register ("values", "()[Lfi/symeria/mobilecommunication/UuidType;", "")]
	public static unsafe UuidType[] Values ()
	{
		const string __id = "values.()[Lfi/symeria/mobilecommunication/UuidType;";
		var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
		// The Java array is converted element by element into a managed UuidType array, and
		// ownership of the array's local reference is transferred.
		return (UuidType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (UuidType));
	}
}
