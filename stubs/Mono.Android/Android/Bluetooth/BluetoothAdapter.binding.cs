// Stand-in for android.bluetooth.BluetoothAdapter.getRemoteDevice (Mono.Android), which the vendor SDK's
// BluetoothLeService connects through (added beside BluetoothAdapter.cs).
namespace Android.Bluetooth
{
    public sealed partial class BluetoothAdapter
    {
        public BluetoothDevice GetRemoteDevice(string address)
        {
            return new BluetoothDevice(address.ToUpperInvariant());
        }
    }
}
