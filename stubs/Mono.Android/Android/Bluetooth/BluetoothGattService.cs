// Stand-in for android.bluetooth.BluetoothGattService (Mono.Android): a service BluetoothGatt discovered.
using System.Collections.Generic;
using Java.Util;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothGattService : Java.Lang.Object
    {
        /// <summary>
        /// Unlike Android's constructor, this one takes no service type argument.
        /// </summary>
        internal BluetoothGattService(UUID uuid)
        {
            Uuid = uuid;
        }

        public UUID Uuid { get; }

        public IList<BluetoothGattCharacteristic> Characteristics { get; } = new List<BluetoothGattCharacteristic>();
    }
}
