// Stand-in for android.content.Intent's string and byte[] extras (Mono.Android), which the vendor SDK's
// BluetoothLeService broadcasts carry (added beside the int extras in Intent.cs).
namespace Android.Content
{
    public partial class Intent
    {
        public Intent PutExtra(string name, string value)
        {
            return Put(name, value);
        }

        public Intent PutExtra(string name, byte[] value)
        {
            return Put(name, value);
        }

        public byte[] GetByteArrayExtra(string name)
        {
            return extras != null && extras.Values.TryGetValue(name, out var value) ? value as byte[] : null;
        }
    }
}
