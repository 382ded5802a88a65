/*
 * Relays Bluetooth on and off broadcasts to shared code: switching off stops scanning through the
 * registered IBluetoothService and sends "TurnOFFBluetooth"; switching on asks that service for
 * its scanned intent and sends "TurnONScanning".
 */
using Android.Bluetooth;
using Android.App;
using Android.Content;
using Xamarin.Forms;

[IntentFilter(new[] { BluetoothAdapter.ActionStateChanged })]
public class BluetoothStateReceiver : BroadcastReceiver
{
    public override void OnReceive(Context context, Intent intent)
    {
        if (intent.Extras == null)
            return;

        // A missing state extra gives -1, which matches neither case, so intermediate or unknown
        // states send nothing.
        var state = intent.GetIntExtra(BluetoothAdapter.ExtraState, -1);
        switch (state)
        {
            case (int)Android.Bluetooth.State.Off:
                DependencyService.Get<IBluetoothService>().SetScanning(false);

                MessagingCenter.Send("", "TurnOFFBluetooth");
                break;
            case (int)Android.Bluetooth.State.On:
                DependencyService.Get<IBluetoothService>().SendScannedIntent();
                MessagingCenter.Send("", "TurnONScanning");
                break;
        }
    }
}
