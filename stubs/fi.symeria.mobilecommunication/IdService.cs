// Stand-in for the ID service the vendor SDK activates and registers IDs with (a web service, not a Java
// class). A login is enrolled with Enroll, which gives the activation code the service issues for it.
// Activation binds the login to one phone and answers with the ID's application id, key, token and UUID,
// all derived from the login and the phone; registration records user ids under an activated ID.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace fi.symeria.mobilecommunication
{
    public static class IdService
    {
        public const string HostName = "localhost";
        const int MaxAttempts = 3;

        class Account
        {
            public string Code;
            public int Failures;
            public string Phone;
            public string Token;
            public readonly Dictionary<string, string> Registered = new Dictionary<string, string>();
        }

        static readonly Dictionary<string, Account> accounts = new Dictionary<string, Account>();

        static byte[] Hash(string text)
        {
            return SHA256.HashData(Encoding.UTF8.GetBytes(text));
        }

        static string Hex(byte[] bytes, int count)
        {
            return Convert.ToHexString(bytes, 0, count).ToLowerInvariant();
        }

        /// <summary>Enrolls the login and returns its six-digit activation code.</summary>
        public static string Enroll(string loginId)
        {
            string code = (BitConverter.ToUInt32(Hash("code|" + loginId), 0) % 1000000).ToString("D6");
            lock (accounts)
                accounts[loginId] = new Account { Code = code };
            return code;
        }

        static ActivateStatus Refuse(ActivateErrorCode error)
        {
            return new ActivateStatus(false, null, null, HostName, null, null, error, null, null);
        }

        internal static ActivateStatus Activate(string loginId, string code, string phone)
        {
            lock (accounts)
            {
                if (string.IsNullOrEmpty(loginId) || string.IsNullOrEmpty(code) || string.IsNullOrEmpty(phone))
                    return Refuse(ActivateErrorCode.InvalidRequest);
                if (!accounts.TryGetValue(loginId, out var account))
                    return Refuse(ActivateErrorCode.RefusedOrNotFound);
                if (account.Failures >= MaxAttempts)
                    return Refuse(ActivateErrorCode.TooManyAttempts);
                if (code != account.Code)
                {
                    account.Failures++;
                    return Refuse(ActivateErrorCode.PinAndTelephoneNotAccepted);
                }
                if (account.Phone != null && account.Phone != phone)
                    return Refuse(ActivateErrorCode.AlreadyRegistered);
                account.Phone = phone;
                var id = Hash(loginId + "|" + phone);
                account.Token = Hex(Hash("token|" + loginId + "|" + phone), 16);
                return new ActivateStatus(true, Hex(id, 4), Hex(Hash("key|" + loginId + "|" + phone), 16), HostName, account.Token,
                    new Guid(id.Take(16).ToArray()).ToString(), ActivateErrorCode.NoError, UuidType.FixedLength, 128);
            }
        }

        internal static RegisterStatus Register(string token, string userId, string displayText)
        {
            lock (accounts)
            {
                var account = accounts.Values.FirstOrDefault(a => token != null && a.Token == token);
                if (account == null)
                    return new RegisterStatus(false, "not activated");
                if (string.IsNullOrEmpty(userId))
                    return new RegisterStatus(false, "no user id");
                if (account.Registered.ContainsKey(userId))
                    return new RegisterStatus(false, "already registered: " + userId);
                account.Registered[userId] = displayText;
                return new RegisterStatus(true, null);
            }
        }
    }
}
