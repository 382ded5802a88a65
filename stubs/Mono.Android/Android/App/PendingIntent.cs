// Stand-in for android.app.PendingIntent (Mono.Android): an intent kept for the system to send later,
// as NFC foreground dispatch does with a tag (the phone hands it to the dispatching activity).
namespace Android.App
{
    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent()
        {
        }

        public static PendingIntent GetActivity(Android.Content.Context context, int requestCode, Android.Content.Intent intent, PendingIntentFlags flags)
        {
            return new PendingIntent();
        }
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        Mutable = 0x02000000,
    }
}
