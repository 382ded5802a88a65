// Stand-in for the vendor SDK's Java enums fi.symeria.mobilecommunication.ActivateErrorCode and UuidType,
// with java.lang.Enum's name(), ordinal() and toString() on their Java side.
using System;
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    public abstract class JavaEnum
    {
        readonly string enumName;
        readonly int enumOrdinal;

        protected JavaEnum(string name, int ordinal)
        {
            enumName = name;
            enumOrdinal = ordinal;
        }

        [Jni("name.()Ljava/lang/String;")]
        public string name()
        {
            return enumName;
        }

        [Jni("ordinal.()I")]
        public int ordinal()
        {
            return enumOrdinal;
        }

        [Jni("toString.()Ljava/lang/String;")]
        public override string ToString()
        {
            return enumName;
        }

        /// <summary>
        /// A null name matches no constant here and ends in ArgumentException, whereas Java's
        /// Enum.valueOf throws NullPointerException for a null name.
        /// </summary>
        protected static T ValueOf<T>(T[] values, string name) where T : JavaEnum
        {
            return Array.Find(values, value => value.enumName == name)
                ?? throw new ArgumentException("No enum constant " + typeof(T).FullName + "." + name);
        }
    }

    [Jni("fi/symeria/mobilecommunication/ActivateErrorCode")]
    public sealed class ActivateErrorCode : JavaEnum
    {
        public static readonly ActivateErrorCode AlreadyRegistered = new ActivateErrorCode("AlreadyRegistered", 0);
        public static readonly ActivateErrorCode Expired = new ActivateErrorCode("Expired", 1);
        public static readonly ActivateErrorCode InvalidRequest = new ActivateErrorCode("InvalidRequest", 2);
        public static readonly ActivateErrorCode NoError = new ActivateErrorCode("NoError", 3);
        public static readonly ActivateErrorCode PinAndTelephoneNotAccepted = new ActivateErrorCode("PinAndTelephoneNotAccepted", 4);
        public static readonly ActivateErrorCode RefusedOrNotFound = new ActivateErrorCode("RefusedOrNotFound", 5);
        public static readonly ActivateErrorCode TooManyAttempts = new ActivateErrorCode("TooManyAttempts", 6);
        public static readonly ActivateErrorCode UnknownError = new ActivateErrorCode("UnknownError", 7);
        public static readonly ActivateErrorCode[] a =
        {
            AlreadyRegistered, Expired, InvalidRequest, NoError, PinAndTelephoneNotAccepted, RefusedOrNotFound, TooManyAttempts, UnknownError,
        };

        /// <summary>
        /// Public in this stub, so other code can create constants that are not in a, unlike a Java
        /// enum, whose constructor cannot be called and whose constants are only the ones it
        /// declares.
        /// </summary>
        [Jni("(Ljava/lang/String;I)V")]
        public ActivateErrorCode(string name, int ordinal)
            : base(name, ordinal)
        {
        }

        [Jni("values.()[Lfi/symeria/mobilecommunication/ActivateErrorCode;")]
        public static ActivateErrorCode[] values()
        {
            return (ActivateErrorCode[])a.Clone();
        }

        [Jni("valueOf.(Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateErrorCode;")]
        public static ActivateErrorCode valueOf(string name)
        {
            return ValueOf(a, name);
        }
    }

    [Jni("fi/symeria/mobilecommunication/UuidType")]
    public sealed class UuidType : JavaEnum
    {
        public static readonly UuidType FixedLength = new UuidType("FixedLength", 0);
        public static readonly UuidType VariableLength = new UuidType("VariableLength", 1);
        public static readonly UuidType[] a = { FixedLength, VariableLength };

        [Jni("(Ljava/lang/String;I)V")]
        public UuidType(string name, int ordinal)
            : base(name, ordinal)
        {
        }

        [Jni("values.()[Lfi/symeria/mobilecommunication/UuidType;")]
        public static UuidType[] values()
        {
            return (UuidType[])a.Clone();
        }

        [Jni("valueOf.(Ljava/lang/String;)Lfi/symeria/mobilecommunication/UuidType;")]
        public static UuidType valueOf(string name)
        {
            return ValueOf(a, name);
        }
    }
}
