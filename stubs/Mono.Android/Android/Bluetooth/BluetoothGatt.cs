// Stand-in for android.bluetooth.BluetoothGatt (Mono.Android): the GATT client of one device. It talks
// over the phone's radio to a reader it hears (Phone.Radio.cs): the reader's one service holds its data
// characteristic; a write the reader takes is notified back while notifications are on.
using System.Collections.Generic;
using Android.Stand;
using Java.Util;

namespace Android.Bluetooth
{
    public sealed partial class BluetoothGatt : Java.Lang.Object
    {
        readonly BluetoothGattCallback callback;
        readonly List<BluetoothGattService> services = new List<BluetoothGattService>();
        readonly HashSet<UUID> notifying = new HashSet<UUID>();
        Reader reader;

        internal BluetoothGatt(BluetoothDevice device, BluetoothGattCallback callback)
        {
            Device = device;
            this.callback = callback;
        }

        public BluetoothDevice Device { get; }

        public IList<BluetoothGattService> Services => services;

        /// <summary>Connects when the radio hears the device.</summary>
        public bool Connect()
        {
            // Links only when Phone.Readers holds an in-range reader at this address; Android
            // tries the radio link itself.
            reader = Phone.Readers.TryGetValue(Device.Address, out var heard) && heard.InRange ? heard : null;
            if (reader != null)
                reader.Connected = true;
            // The callback runs synchronously inside Connect in this stub; Android delivers GATT
            // callbacks later on a binder thread.
            callback?.OnConnectionStateChange(this, reader != null ? GattStatus.Success : GattStatus.Failure,
                reader != null ? ProfileState.Connected : ProfileState.Disconnected);
            return true;
        }

        public bool DiscoverServices()
        {
            if (reader == null)
                return false;
            services.Clear();
            // Always reports the reader's one fixed service and data characteristic instead of
            // what a real device advertises.
            var service = new BluetoothGattService(UUID.FromString(Reader.ServiceUuid));
            service.Characteristics.Add(new BluetoothGattCharacteristic(UUID.FromString(Reader.DataUuid)));
            services.Add(service);
            callback?.OnServicesDiscovered(this, GattStatus.Success);
            return true;
        }

        public bool ReadCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            if (reader == null)
                return false;
            characteristic.SetValue(reader.Data);
            callback?.OnCharacteristicRead(this, characteristic, GattStatus.Success);
            return true;
        }

        public bool WriteCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            if (reader == null)
                return false;
            reader.Data = characteristic.GetValue();
            callback?.OnCharacteristicWrite(this, characteristic, GattStatus.Success);
            // Echoes the written value back as a notification; on Android, notifications come only
            // when the remote device sends them.
            if (notifying.Contains(characteristic.Uuid))
                callback?.OnCharacteristicChanged(this, characteristic);
            return true;
        }

        public bool SetCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enable)
        {
            if (enable)
                notifying.Add(characteristic.Uuid);
            else
                notifying.Remove(characteristic.Uuid);
            return reader != null;
        }

        public void Disconnect()
        {
            if (reader == null)
                return;
            reader.Connected = false;
            reader = null;
            callback?.OnConnectionStateChange(this, GattStatus.Success, ProfileState.Disconnected);
        }

        /// <summary>Releases the client; the link goes down without a callback.</summary>
        public void Close()
        {
            if (reader != null)
                reader.Connected = false;
            reader = null;
        }
    }
}
