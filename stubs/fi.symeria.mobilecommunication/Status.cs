// Stand-in for the vendor SDK's result classes fi.symeria.mobilecommunication.ActivateStatus and
// RegisterStatus (Kotlin data classes: fields, getters, componentN and copy).
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    [Jni("fi/symeria/mobilecommunication/ActivateStatus")]
    public sealed class ActivateStatus
    {
        const string Fields = "(ZLjava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Lfi/symeria/mobilecommunication/ActivateErrorCode;Lfi/symeria/mobilecommunication/UuidType;Ljava/lang/Integer;)";

        public bool a;
        public string b, c, d, e, f;
        public ActivateErrorCode g;
        public UuidType h;
        public int? i;

        [Jni(Fields + "V")]
        public ActivateStatus(bool success, string applicationId, string encryptionKey, string hostName, string token, string uuidFromHost,
            ActivateErrorCode errorCode, UuidType uuidType, int? uuidLengthInBits)
        {
            a = success;
            b = applicationId;
            c = encryptionKey;
            d = hostName;
            e = token;
            f = uuidFromHost;
            g = errorCode;
            h = uuidType;
            i = uuidLengthInBits;
        }

        [Jni("getSuccess.()Z")] public bool getSuccess() => a;
        [Jni("getApplicationId.()Ljava/lang/String;")] public string getApplicationId() => b;
        [Jni("getEncryptionKey.()Ljava/lang/String;")] public string getEncryptionKey() => c;
        [Jni("getHostName.()Ljava/lang/String;")] public string getHostName() => d;
        [Jni("getToken.()Ljava/lang/String;")] public string getToken() => e;
        [Jni("getUuidFromHost.()Ljava/lang/String;")] public string getUuidFromHost() => f;
        [Jni("getErrorCode.()Lfi/symeria/mobilecommunication/ActivateErrorCode;")] public ActivateErrorCode getErrorCode() => g;
        [Jni("getUuidType.()Lfi/symeria/mobilecommunication/UuidType;")] public UuidType getUuidType() => h;
        [Jni("getUuidLengthInBits.()Ljava/lang/Integer;")] public int? getUuidLengthInBits() => i;

        [Jni("component1.()Z")] public bool component1() => a;
        [Jni("component2.()Ljava/lang/String;")] public string component2() => b;
        [Jni("component3.()Ljava/lang/String;")] public string component3() => c;
        [Jni("component4.()Ljava/lang/String;")] public string component4() => d;
        [Jni("component5.()Ljava/lang/String;")] public string component5() => e;
        [Jni("component6.()Ljava/lang/String;")] public string component6() => f;
        [Jni("component7.()Lfi/symeria/mobilecommunication/ActivateErrorCode;")] public ActivateErrorCode component7() => g;
        [Jni("component8.()Lfi/symeria/mobilecommunication/UuidType;")] public UuidType component8() => h;
        [Jni("component9.()Ljava/lang/Integer;")] public int? component9() => i;

        [Jni("copy." + Fields + "Lfi/symeria/mobilecommunication/ActivateStatus;")]
        public ActivateStatus copy(bool success, string applicationId, string encryptionKey, string hostName, string token, string uuidFromHost,
            ActivateErrorCode errorCode, UuidType uuidType, int? uuidLengthInBits)
        {
            return new ActivateStatus(success, applicationId, encryptionKey, hostName, token, uuidFromHost, errorCode, uuidType, uuidLengthInBits);
        }
    }

    [Jni("fi/symeria/mobilecommunication/RegisterStatus")]
    public sealed class RegisterStatus
    {
        public bool a;
        public string b;

        [Jni("(ZLjava/lang/String;)V")]
        public RegisterStatus(bool success, string failInfo)
        {
            a = success;
            b = failInfo;
        }

        [Jni("getSuccess.()Z")] public bool getSuccess() => a;
        [Jni("getFailInfo.()Ljava/lang/String;")] public string getFailInfo() => b;
        [Jni("component1.()Z")] public bool component1() => a;
        [Jni("component2.()Ljava/lang/String;")] public string component2() => b;

        [Jni("copy.(ZLjava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;")]
        public RegisterStatus copy(bool success, string failInfo)
        {
            return new RegisterStatus(success, failInfo);
        }
    }
}
