// Stand-in for android.os.storage.StorageManager (Mono.Android): nothing of it is called; it only
// gives the namespace that BluetoothController's `using Android.OS.Storage;` names.
namespace Android.OS.Storage
{
    public partial class StorageManager : Java.Lang.Object
    {
    }
}
