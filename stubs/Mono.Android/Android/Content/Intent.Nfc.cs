// Stand-in for android.content.Intent's parcelable extras (Mono.Android), as the NFC tag arrives.
namespace Android.Content
{
    public partial class Intent
    {
        public Intent PutExtra(string name, Java.Lang.Object value)
        {
            return Put(name, value);
        }

        public Java.Lang.Object GetParcelableExtra(string name)
        {
            return extras != null && extras.Values.TryGetValue(name, out var value) ? value as Java.Lang.Object : null;
        }
    }
}
