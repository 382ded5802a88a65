// Stand-in for android.provider.Settings (Mono.Android).
namespace Android.Provider
{
    public sealed partial class Settings : Java.Lang.Object
    {
        public const string ActionNfcSettings = "android.settings.NFC_SETTINGS";
    }
}
