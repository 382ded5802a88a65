// Stand-in for android.bluetooth.BluetoothManager, BluetoothAdapter and its states (Mono.Android): the phone's Bluetooth (Phone.BluetoothOn).
using Android.Stand;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothManager : Java.Lang.Object
    {
        public BluetoothAdapter Adapter { get; } = new BluetoothAdapter();
    }

    public sealed partial class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionStateChanged = "android.bluetooth.adapter.action.STATE_CHANGED";
        public const string ExtraState = "android.bluetooth.adapter.extra.STATE";

        internal BluetoothAdapter()
        {
        }

        /// <summary>
        /// Reads Phone.BluetoothOn instead of asking the device's Bluetooth service, as Android
        /// does.
        /// </summary>
        public bool IsEnabled => Phone.BluetoothOn;
    }

    public enum State
    {
        Off = 10,
        TurningOn = 11,
        On = 12,
        TurningOff = 13,
    }
}
