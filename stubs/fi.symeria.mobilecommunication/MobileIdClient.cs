// Stand-in for the vendor SDK's fi.symeria.mobilecommunication.MobileIdClient (the ID service's client)
// and JwtValidator (bound with its constructor only).
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    [Jni("fi/symeria/mobilecommunication/MobileIdClient")]
    public sealed class MobileIdClient
    {
        public string a;                     // application id of the activated ID
        public string b;                     // its token
        public string c;                     // the code it was activated with

        readonly string userAgent;

        /// <summary>A client for the phone the user agent names (the SDK gives the phone's MAC).</summary>
        [Jni("(Ljava/lang/String;)V")]
        public MobileIdClient(string userAgent)
        {
            this.userAgent = userAgent;
        }

        /// <summary>Activates the login idString with the code the ID service issued for it.</summary>
        [Jni("activateId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;")]
        public ActivateStatus activateId(string idString, string authPassword)
        {
            var status = IdService.Activate(idString, authPassword, userAgent);
            if (status.a)
            {
                a = status.b;
                b = status.e;
                c = authPassword;
            }
            return status;
        }

        [Jni("registerId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;")]
        public RegisterStatus registerId(string userId, string displayText)
        {
            return IdService.Register(b, userId, displayText);
        }
    }

    [Jni("fi/symeria/mobilecommunication/JwtValidator")]
    public class JwtValidator
    {
        [Jni("()V")]
        public JwtValidator()
        {
        }
    }
}
