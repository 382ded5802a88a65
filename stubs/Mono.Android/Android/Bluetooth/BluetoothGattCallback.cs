// Stand-in for android.bluetooth.BluetoothGattCallback, GattStatus and ProfileState (Mono.Android).
namespace Android.Bluetooth
{
    public abstract partial class BluetoothGattCallback : Java.Lang.Object
    {
        public virtual void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
        {
        }

        public virtual void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
        {
        }

        public virtual void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
        {
        }

        public virtual void OnCharacteristicWrite(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
        {
        }

        public virtual void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
        {
        }
    }

    /// <summary>
    /// Only two of Android's GATT status codes are defined here.
    /// </summary>
    public enum GattStatus
    {
        Success = 0,
        Failure = 257,
    }

    /// <summary>
    /// Lacks Android's Connecting (1) and Disconnecting (3) states.
    /// </summary>
    public enum ProfileState
    {
        Disconnected = 0,
        Connected = 2,
    }
}
