// Stand-in for android.bluetooth.BluetoothClass (Mono.Android): nothing of it is called; BluetoothController names it in `using static`.
namespace Android.Bluetooth
{
    public sealed partial class BluetoothClass : Java.Lang.Object
    {
    }
}
