// Stand-in for fi.symeria.mobilecommunication.BluetoothLeService (the vendor SDK's GATT service) and its
// LocalBinder: connects to a reader through Android's BluetoothGatt and broadcasts what happens on the
// link (connected, services discovered, data available, disconnected) with the value as EXTRA_DATA.
using System.Collections;
using System.Linq;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    [Jni("fi/symeria/mobilecommunication/BluetoothLeService")]
    public class BluetoothLeService
    {
        public const string ACTION_GATT_CONNECTED = "com.example.bluetooth.le.ACTION_GATT_CONNECTED";
        public const string ACTION_GATT_DISCONNECTED = "com.example.bluetooth.le.ACTION_GATT_DISCONNECTED";
        public const string ACTION_GATT_SERVICES_DISCOVERED = "com.example.bluetooth.le.ACTION_GATT_SERVICES_DISCOVERED";
        public const string ACTION_DATA_AVAILABLE = "com.example.bluetooth.le.ACTION_DATA_AVAILABLE";
        public const string EXTRA_DATA = "com.example.bluetooth.le.EXTRA_DATA";
        public const string SEND_MESSAGE_TO_LOG = "com.example.bluetooth.le.LOG_MESSAGE";

        public BluetoothAdapter b;
        public string c;                     // address connected to
        public BluetoothGatt d;
        public BluetoothGattCallback e;
        public object f;                     // the binder handed to clients

        [Jni("()V")]
        public BluetoothLeService()
        {
            e = new Callback();
        }

        static void Broadcast(string action, byte[] data)
        {
            var intent = new Intent(action);
            if (data != null)
                intent.PutExtra(EXTRA_DATA, data);
            Application.Context.SendBroadcast(intent);
        }

        /// <summary>Broadcasts the message to the log (SEND_MESSAGE_TO_LOG).</summary>
        [Jni("a.(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;)V")]
        public static void LogMessage(BluetoothLeService service, string message)
        {
            Application.Context.SendBroadcast(new Intent(SEND_MESSAGE_TO_LOG).PutExtra(EXTRA_DATA, message));
        }

        [Jni("a.(Lfi/symeria/mobilecommunication/BluetoothLeService;Ljava/lang/String;Landroid/bluetooth/BluetoothGattCharacteristic;)V")]
        public static void LogCharacteristicMessage(BluetoothLeService service, string message, BluetoothGattCharacteristic characteristic)
        {
            LogMessage(service, message + " " + characteristic.Uuid + ": " + string.Concat((characteristic.GetValue() ?? new byte[0]).Select(x => x.ToString("X2"))));
        }

        [Jni("a.(Ljava/lang/String;Ljava/lang/String;)V")]
        public void LogMessagePair(string first, string second)
        {
            LogMessage(this, first + ": " + second);
        }

        /// <summary>Takes the phone's Bluetooth adapter; false when there is none.</summary>
        [Jni("initialize.()Z")]
        public bool initialize()
        {
            b = (Application.Context.GetSystemService(Context.BluetoothService) as BluetoothManager)?.Adapter;
            return b != null;
        }

        /// <summary>Asks to connect; the outcome is broadcast (ACTION_GATT_CONNECTED or ACTION_GATT_DISCONNECTED).</summary>
        [Jni("connect.(Ljava/lang/String;)Z")]
        public bool connect(string address)
        {
            if (b == null || address == null)
                return false;
            c = address;
            d = b.GetRemoteDevice(address).ConnectGatt(Application.Context, false, e);
            return true;
        }

        [Jni("disconnect.()V")]
        public void disconnect()
        {
            d?.Disconnect();
        }

        [Jni("close.()V")]
        public void close()
        {
            d?.Close();
            d = null;
        }

        [Jni("getSupportedGattServices.()Ljava/util/List;")]
        public ArrayList getSupportedGattServices()
        {
            return d == null ? null : new ArrayList(d.Services.ToList());
        }

        [Jni("readCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;)V")]
        public void readCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            d?.ReadCharacteristic(characteristic);
        }

        [Jni("writeCharacteristic.(Landroid/bluetooth/BluetoothGattCharacteristic;)V")]
        public void writeCharacteristic(BluetoothGattCharacteristic characteristic)
        {
            d?.WriteCharacteristic(characteristic);
        }

        [Jni("setCharacteristicNotification.(Landroid/bluetooth/BluetoothGattCharacteristic;Z)V")]
        public void setCharacteristicNotification(BluetoothGattCharacteristic characteristic, bool enabled)
        {
            d?.SetCharacteristicNotification(characteristic, enabled);
        }

        [Jni("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;")]
        public object onBind(Intent intent)
        {
            return f ??= new LocalBinder(this);
        }

        class Callback : BluetoothGattCallback
        {
            public override void OnConnectionStateChange(BluetoothGatt gatt, GattStatus status, ProfileState newState)
            {
                Broadcast(newState == ProfileState.Connected ? ACTION_GATT_CONNECTED : ACTION_GATT_DISCONNECTED, null);
                if (newState == ProfileState.Connected)
                    gatt.DiscoverServices();
            }

            public override void OnServicesDiscovered(BluetoothGatt gatt, GattStatus status)
            {
                Broadcast(ACTION_GATT_SERVICES_DISCOVERED, null);
            }

            public override void OnCharacteristicRead(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic, GattStatus status)
            {
                Broadcast(ACTION_DATA_AVAILABLE, characteristic.GetValue());
            }

            public override void OnCharacteristicChanged(BluetoothGatt gatt, BluetoothGattCharacteristic characteristic)
            {
                Broadcast(ACTION_DATA_AVAILABLE, characteristic.GetValue());
            }
        }

        [Jni("fi/symeria/mobilecommunication/BluetoothLeService$LocalBinder")]
        public class LocalBinder
        {
            public BluetoothLeService a;

            [Jni("(Lfi/symeria/mobilecommunication/BluetoothLeService;)V")]
            public LocalBinder(BluetoothLeService service)
            {
                a = service;
            }
        }
    }
}
