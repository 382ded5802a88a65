// Stand-in for android.bluetooth.BluetoothGattCharacteristic (Mono.Android): a characteristic and the
// value last read from it or set to be written.
using Java.Util;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothGattCharacteristic : Java.Lang.Object
    {
        byte[] value;

        internal BluetoothGattCharacteristic(UUID uuid)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }

        public byte[] GetValue()
        {
            return value;
        }

        public bool SetValue(byte[] value)
        {
            this.value = value;
            return true;
        }
    }
}
