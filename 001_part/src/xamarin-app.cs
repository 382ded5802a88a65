/*
 * Binds a Java enum class to managed code through JNI so C# callers can read its constants, look
 * one up by name or list them all. One static JniPeerMembers instance, built in the static
 * constructor, is the single route to the Java class. Every accessor, lookup and constructor call
 * goes through it. Each constant accessor reads a Java static field named by a "name.signature"
 * key and wraps the returned local reference with ownership transferred. The two small helper
 * types beside the enum do not touch it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;

using Android.Runtime;
namespace SymeriaMobileCommunication;


/// <summary>
/// Because the attribute class carries Conditional("NEVER"), any use of it is left out of compiled
/// metadata unless the symbol NEVER is defined where it is applied.
/// </summary>
[System.AttributeUsageAttribute (System.AttributeTargets.All, AllowMultiple = true, Inherited = false)]
[System.Diagnostics.ConditionalAttribute ("NEVER")]
internal sealed class DisabledAttribute : System.Attribute
{
	/// <summary>
	/// The name argument is accepted and discarded, so the attribute holds no state.
	/// </summary>
	public DisabledAttribute (string name)
	{
	}
}

internal class JavaTypeBridge
{
	public static void RegisterTypes ()
	{
		// Both arrays are empty, so the type manager is given no package names and no converters
		// to map Java types to managed ones.
		global::Java.Interop.TypeManager.RegisterPackages (new string[] {  }, new global::System.Converter<string, global::System.Type> [] {  });
	}

	/// <summary>
	/// Returns null when the type manager has no mapping for typeName. Otherwise it hands the
	/// mapped name to Type.GetType, which also yields null if no loaded assembly resolves it.
	/// </summary>
	static global::System.Type LookupType (string[] value, string typeName)
	{
		var name = global::Java.Interop.TypeManager.LookupTypeMapping (value, typeName);
		if (name == null) return null;

		return global::System.Type.GetType (name);
	}
}

// Metadata.xml XPath class reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='ActivateErrorCode']"
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/ActivateErrorCode", DoNotGenerateAcw=true)]
public sealed class ActivateErrorCode : global::Java.Lang.Enum
{
	/// <summary>
	/// This is the shared JNI descriptor for the Java class. Every static field read, method call,
	/// constructor and handle lookup below goes through it.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers members;

	public static System.Collections.Generic.IList<ActivateErrorCode> ValueList ()
	{
		global::Java.Interop.JniObjectReference result;
		// The key is the field name "a", then a dot, then its JNI type signature, which here is an
		// array of this enum.
		result = members.StaticFields.GetObjectValue ("a.[Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		// TransferLocalRef hands the local reference to the wrapper, so the caller must not delete
		// it.
		return global::Android.Runtime.JavaArray<ActivateErrorCode>.FromJniHandle (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode AlreadyRegistered ()
	{
		// Each call does a fresh JNI static field read instead of caching a managed value.
		var result = members.StaticFields.GetObjectValue ("AlreadyRegistered.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode Expired ()
	{
		var result = members.StaticFields.GetObjectValue ("Expired.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode InvalidRequest ()
	{
		var result = members.StaticFields.GetObjectValue ("InvalidRequest.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode NoError ()
	{
		var result = members.StaticFields.GetObjectValue ("NoError.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode PinAndTelephoneNotAccepted ()
	{
		var result = members.StaticFields.GetObjectValue ("PinAndTelephoneNotAccepted.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode RefusedOrNotFound ()
	{
		var result = members.StaticFields.GetObjectValue ("RefusedOrNotFound.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode TooManyAttempts ()
	{
		var result = members.StaticFields.GetObjectValue ("TooManyAttempts.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	public static ActivateErrorCode UnknownError ()
	{
		var result = members.StaticFields.GetObjectValue ("UnknownError.Lfi/symeria/mobilecommunication/ActivateErrorCode;");
		return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
	}

	/// <summary>
	/// This is the raw jclass handle of the bound Java class, taken from the shared descriptor.
	/// </summary>
	internal static nint ClassHandle ()
	{
		return members.JniPeerType.PeerReference.Handle;
	}

	/// <summary>
	/// The runtime runs this before any static member is used, so members is set before any
	/// accessor reads it.
	/// </summary>
	static ActivateErrorCode ()
	{
		members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/ActivateErrorCode", typeof (ActivateErrorCode));
	}

	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		get {
			return members;
		}
	}

	/// <summary>
	/// This and ThresholdType report to the Java.Lang.Object base which Java class and managed type
	/// this binding represents.
	/// </summary>
	protected override nint ThresholdClass {
		get {
			return members.JniPeerType.PeerReference.Handle;
		}
	}

	protected override global::System.Type ThresholdType {
		get {
			return members.ManagedPeerType;
		}
	}

	/// <summary>
	/// This wraps an existing Java reference. The transfer argument says whether the wrapper takes
	/// ownership of it.
	/// </summary>
	internal ActivateErrorCode (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
	{
	}

	[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;I)V", "")]
	public unsafe ActivateErrorCode (string name, int ordinal)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
	{
		// The base constructor was given IntPtr.Zero, so this guard lets creation go ahead only
		// when no handle is already bound.
		if (Handle != global::System.IntPtr.Zero)
			return;

		// The Java string is a local reference. The finally block deletes it whether or not
		// creation throws.
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			__args [1] = new global::Java.Interop.JniArgumentValue (ordinal);
			// The Java object is created first and bound to this wrapper through SetHandle. Only
			// then does FinishCreateInstance run the (String, int) constructor on it, so the
			// object is already tied to this instance.
			var __r = members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;I)V", this, __args);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateErrorCode;", "")]
	public static unsafe ActivateErrorCode ValueOf (string name)
	{
		IntPtr native_name = JNIEnv.NewString (name);
		try {
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
			// Java's enum valueOf accepts only the exact name of a declared constant. Any other
			// name makes the Java call throw, and that surfaces here as an exception.
			var result = members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateErrorCode;", __args);
			return global::Java.Lang.Object.GetObject<ActivateErrorCode> (result.Handle, JniHandleOwnership.TransferLocalRef);
		} finally {
			JNIEnv.DeleteLocalRef (native_name);
		}
	}

	[global::Android.Runtime.Register ("values", "()[Lfi/symeria/mobilecommunication/ActivateErrorCode;", "")]
	public static unsafe ActivateErrorCode[] Values ()
	{
		// values takes no arguments, hence null. GetArray copies the returned Java array into a
		// new managed array and takes over the local reference.
		var result = members.StaticMethods.InvokeObjectMethod ("values.()[Lfi/symeria/mobilecommunication/ActivateErrorCode;", null);
		return (ActivateErrorCode[]) JNIEnv.GetArray (result.Handle, JniHandleOwnership.TransferLocalRef, typeof (ActivateErrorCode));
	}
}
