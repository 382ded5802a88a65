// Stand-in for Java.Interop's member access (JniPeerMembers and its method and field tables, JniType,
// JniObjectReference, JniArgumentValue, IJavaPeerable): each call goes to the JNI stand-in (Jni.cs).
using System;

namespace Java.Interop
{
    /// <summary>
    /// Declares only PeerReference; Java.Interop's interface also covers disposal, identity hash
    /// and setting the peer reference.
    /// </summary>
    public interface IJavaPeerable
    {
        JniObjectReference PeerReference { get; }
    }

    public enum JniObjectReferenceType
    {
        Invalid = 0,
        Local = 1,
        Global = 2,
        WeakGlobal = 3,
    }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid)
        {
            Handle = handle;
            Type = type;
        }

        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
        public bool IsValid => Handle != IntPtr.Zero;

        internal static JniObjectReference Local(object value) => new JniObjectReference(Jni.NewRef(value), JniObjectReferenceType.Local);
    }

    /// <summary>One JNI argument: a primitive's value or a reference's handle.</summary>
    public struct JniArgumentValue
    {
        public JniArgumentValue(IntPtr value) => Value = (long)value;

        public JniArgumentValue(int value) => Value = value;

        public JniArgumentValue(bool value) => Value = value ? 1 : 0;

        public JniArgumentValue(long value) => Value = value;

        /// <summary>
        /// Each value is widened into one long that Jni.Call narrows by the signature letter;
        /// Java.Interop's struct overlays the JNI jvalue union and also takes byte, char, short,
        /// float and double.
        /// </summary>
        internal long Value { get; }
    }

    /// <summary>The argument block of a call. Java.Interop takes a JniArgumentValue* here; this class takes
    /// that pointer by an implicit conversion so that calls passing null compile outside unsafe code too.</summary>
    public sealed unsafe class JniArguments
    {
        readonly JniArgumentValue* values;

        JniArguments(JniArgumentValue* values)
        {
            this.values = values;
        }

        public static implicit operator JniArguments(JniArgumentValue* values) => values == null ? null : new JniArguments(values);

        internal JniArgumentValue this[int index] => values[index];
    }

    public class JniPeerMembers
    {
        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            ManagedPeerType = managedPeerType;
            JniPeerType = new JniType(jniPeerTypeName);
            InstanceMethods = new JniInstanceMethods(this);
            InstanceFields = new JniInstanceFields(this);
            StaticMethods = new JniStaticMethods(this);
            StaticFields = new JniStaticFields(this);
        }

        public Type ManagedPeerType { get; }
        public JniType JniPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniStaticFields StaticFields { get; }

        internal Type Class => Jni.Class(JniPeerType.Name);

        internal static object Target(IJavaPeerable self) => Jni.Get(self.PeerReference.Handle);
    }

    public sealed class JniType
    {
        IntPtr handle;

        /// <summary>
        /// Only the name is kept and the class is found on first use; Java.Interop's JniType looks
        /// it up here and fails at once for an unknown class.
        /// </summary>
        internal JniType(string name) => Name = name;

        public string Name { get; }

        /// <summary>The class object (a global reference, made on first use).</summary>
        public JniObjectReference PeerReference
        {
            get
            {
                if (handle == IntPtr.Zero)
                    handle = Jni.NewRef(Jni.Class(Name));
                return new JniObjectReference(handle, JniObjectReferenceType.Global);
            }
        }
    }

    public sealed class JniInstanceMethods
    {
        readonly JniPeerMembers members;

        internal JniInstanceMethods(JniPeerMembers members) => this.members = members;

        /// <summary>Makes the Java object with the constructor of that signature.</summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArguments parameters) =>
            JniObjectReference.Local(Jni.Call(null, members.Class, constructorSignature, parameters));

        /// <summary>Nothing is left to do: StartCreateInstance ran the constructor and SetHandle bound the peer.</summary>
        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArguments parameters)
        {
        }

        // A virtual call finds the method from the object's own class, a nonvirtual one from this class.
        object Virtual(string id, IJavaPeerable self, JniArguments parameters)
        {
            var target = JniPeerMembers.Target(self);
            return Jni.Call(target, target.GetType(), id, parameters);
        }

        object Nonvirtual(string id, IJavaPeerable self, JniArguments parameters) => Jni.Call(JniPeerMembers.Target(self), members.Class, id, parameters);

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => Virtual(encodedMember, self, parameters);

        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => (bool)Virtual(encodedMember, self, parameters);

        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArguments parameters) => (int)Virtual(encodedMember, self, parameters);

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => JniObjectReference.Local(Virtual(encodedMember, self, parameters));

        public void InvokeNonvirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => Nonvirtual(encodedMember, self, parameters);

        public bool InvokeNonvirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => (bool)Nonvirtual(encodedMember, self, parameters);

        public JniObjectReference InvokeNonvirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArguments parameters) => JniObjectReference.Local(Nonvirtual(encodedMember, self, parameters));
    }

    public sealed class JniStaticMethods
    {
        readonly JniPeerMembers members;

        internal JniStaticMethods(JniPeerMembers members) => this.members = members;

        public void InvokeVoidMethod(string encodedMember, JniArguments parameters) => Jni.Call(null, members.Class, encodedMember, parameters);

        public int InvokeInt32Method(string encodedMember, JniArguments parameters) => (int)Jni.Call(null, members.Class, encodedMember, parameters);

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArguments parameters) => JniObjectReference.Local(Jni.Call(null, members.Class, encodedMember, parameters));
    }

    public sealed class JniInstanceFields
    {
        readonly JniPeerMembers members;

        internal JniInstanceFields(JniPeerMembers members) => this.members = members;

        /// <summary>
        /// Only the name before '.' is matched; the type signature after it goes unchecked, whereas
        /// JNI needs it to match the field.
        /// </summary>
        object Get(string id, IJavaPeerable self) => Jni.GetField(JniPeerMembers.Target(self), members.Class, id);

        void Set(string id, IJavaPeerable self, object value) => Jni.SetField(JniPeerMembers.Target(self), members.Class, id, value);

        public JniObjectReference GetObjectValue(string encodedMember, IJavaPeerable self) => JniObjectReference.Local(Get(encodedMember, self));

        public bool GetBooleanValue(string encodedMember, IJavaPeerable self) => (bool)Get(encodedMember, self);

        public int GetInt32Value(string encodedMember, IJavaPeerable self) => (int)Get(encodedMember, self);

        public long GetInt64Value(string encodedMember, IJavaPeerable self) => (long)Get(encodedMember, self);

        public void SetValue(string encodedMember, IJavaPeerable self, bool value) => Set(encodedMember, self, value);

        public void SetValue(string encodedMember, IJavaPeerable self, int value) => Set(encodedMember, self, value);

        public void SetValue(string encodedMember, IJavaPeerable self, long value) => Set(encodedMember, self, value);

        public void SetValue(string encodedMember, IJavaPeerable self, JniObjectReference value) => Set(encodedMember, self, Jni.Get(value.Handle));
    }

    public sealed class JniStaticFields
    {
        readonly JniPeerMembers members;

        internal JniStaticFields(JniPeerMembers members) => this.members = members;

        public JniObjectReference GetObjectValue(string encodedMember) => JniObjectReference.Local(Jni.GetField(null, members.Class, encodedMember));

        public int GetInt32Value(string encodedMember) => (int)Jni.GetField(null, members.Class, encodedMember);
    }
}
