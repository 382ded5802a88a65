/*
 * Turns NFC adapter state broadcasts into a "NfcAdapterStatus" message that carries true once the
 * adapter is on and false once it is off.
 */
using Android.App;
using Android.Content;

using Android.Nfc;

using System;

using Xamarin.Forms;



[BroadcastReceiver(Enabled = true)]
public class NfcStateReceiver : BroadcastReceiver
{
    public override void OnReceive(Context context, Intent intent)
    {
        switch (intent.Action)
        {
            case NfcAdapter.ActionAdapterStateChanged:
                // A missing state extra counts as off; the turning-on and turning-off states fall
                // through both cases and send nothing.
                var state = intent.GetIntExtra(NfcAdapter.ExtraAdapterState, NfcAdapter.StateOff);
                switch (state)
                {
                    case NfcAdapter.StateOff:
                        MessagingCenter.Send<string, bool>("", "NfcAdapterStatus", false);
                        break;
                    case NfcAdapter.StateOn:
                        MessagingCenter.Send<string, bool>("", "NfcAdapterStatus", true);
                        break;
                }
                break;
        }
    }
}
