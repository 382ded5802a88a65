/*
 * Declares delegate types whose signatures mirror JNI native method callbacks. Each one starts
 * with the JNI environment pointer and the handle of the Java object being called, followed by the
 * method's own arguments. Java object references are passed as IntPtr handles, and primitives are
 * passed as int, long or bool. The delegates only fix signatures, so a callback must match the
 * Java method's parameter order and types exactly.
 */
using System;
namespace SymeriaMobileCommunication;

/// <summary>
/// An IntPtr return hands a JNI object reference back to the Java caller, while void, bool and int
/// returns map directly to the Java primitive results.
/// </summary>
internal delegate IntPtr NativeHandleFactory (IntPtr jnienv, IntPtr native__this);
internal delegate void NativeHandleAction (IntPtr jnienv, IntPtr native__this);
internal delegate bool NativeHandlePredicate (IntPtr jnienv, IntPtr native__this);
internal delegate IntPtr NativeIntCallback (IntPtr jnienv, IntPtr native__this, int p0);
internal delegate void NativeIntAction (IntPtr jnienv, IntPtr native__this, int p0);
/// <summary>
/// The four ints come before the two handles here, so callers must keep that positional order when
/// binding.
/// </summary>
internal delegate void NativeFourIntTwoHandleAction (IntPtr jnienv, IntPtr native__this, int p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5);
internal delegate void NativeLongAction (IntPtr jnienv, IntPtr native__this, long p0);
internal delegate void NativeLongThreeIntTwoHandleAction (IntPtr jnienv, IntPtr native__this, long p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5);
internal delegate int NativeHandleCompare (IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate IntPtr NativeHandleFactory3 (IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate void NativeHandleAction3 (IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate bool NativeHandlePredicate3 (IntPtr jnienv, IntPtr native__this, IntPtr p0);
internal delegate void NativeHandleIntFlagAction (IntPtr jnienv, IntPtr native__this, IntPtr p0, int p1, bool p2);
internal delegate void NativeHandleIntFlagHandleAction (IntPtr jnienv, IntPtr native__this, IntPtr p0, int p1, bool p2, IntPtr p3);
internal delegate IntPtr NativeHandleFactory4 (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1);
internal delegate void NativeHandleAction4 (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1);
internal delegate IntPtr NativeHandleFactory5 (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2);
/// <summary>
/// Six object handles are followed by two flags, and the trailing bools must line up with the Java
/// method's boolean parameters.
/// </summary>
internal delegate void NativeEightHandleFlagsAction (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, bool p6, bool p7);
internal delegate void NativeSevenHandleFlagAction (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, bool p5);
internal delegate void NativeSixHandleFlagAction (IntPtr jnienv, IntPtr native__this, IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, bool p4);
internal delegate void NativeHandleFlagAction3 (IntPtr jnienv, IntPtr native__this, IntPtr p0, bool p1);
internal delegate void NativeHandleBoolAction (IntPtr jnienv, IntPtr native__this, bool p0);
internal delegate void NativeHandleBoolHandleAction (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr p1);
