// Stand-in for android.nfc.NfcAdapter (Mono.Android): the phone's NFC (Phone.HasNfc, Phone.NfcOn).
using Android.Content;
using Android.Stand;

namespace Android.Nfc
{
    public sealed partial class NfcAdapter : Java.Lang.Object
    {
        public const string ActionAdapterStateChanged = "android.nfc.action.ADAPTER_STATE_CHANGED";
        public const string ExtraAdapterState = "android.nfc.extra.ADAPTER_STATE";
        public const int StateOff = 1;
        public const int StateOn = 3;

        NfcAdapter()
        {
        }

        public bool IsEnabled => Phone.NfcOn;

        /// <summary>Tags go to this activity (the pending intent's) until DisableForegroundDispatch.</summary>
        public void EnableForegroundDispatch(Android.App.Activity activity, Android.App.PendingIntent intent, Android.Content.IntentFilter[] filters, string[][] techLists)
        {
            Phone.NfcDispatch = activity;
        }

        public void DisableForegroundDispatch(Android.App.Activity activity)
        {
            if (Phone.NfcDispatch == activity)
                Phone.NfcDispatch = null;
        }

        /// <summary>Null when the phone has no NFC.</summary>
        public static NfcAdapter GetDefaultAdapter(Context context)
        {
            return Phone.HasNfc ? new NfcAdapter() : null;
        }
    }
}
