/*
 * Gives .NET code a handle on a Java object of the class named in the member table; a no-argument
 * constructor is its only Java-facing member. The static table resolves the class once for all
 * instances, and the constructor creates the Java object and binds it to this managed peer.
 */
#pragma warning disable 1591

using System;
namespace SymeriaMobileCommunication;

// Metadata.xml XPath class reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='JwtValidator']"
[global::Android.Runtime.Register ("fi/symeria/mobilecommunication/JwtValidator", DoNotGenerateAcw=true)]
public class JwtValidator : global::Java.Lang.Object {
	/// <summary>
	/// One table for the type, shared by all instances; it caches the JNI class and member IDs.
	/// </summary>
	static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("fi/symeria/mobilecommunication/JwtValidator", typeof (JwtValidator));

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

	protected JwtValidator (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

	// Metadata.xml XPath constructor reference: path="/api/package[@name='fi.symeria.mobilecommunication']/class[@name='JwtValidator']/constructor[@name='JwtValidator' and count(parameter)=0]"
	[global::Android.Runtime.Register (".ctor", "()V", "")]
	public unsafe JwtValidator () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
	{
		if (Handle != IntPtr.Zero)
			return;

		// Creation is split around SetHandle so that, when GetType() is a managed subclass, the
		// peer is bound before FinishCreateInstance runs the Java constructor.
		var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
		SetHandle (__o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
	}
}
