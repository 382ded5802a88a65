// Stand-in for Xamarin.Essentials.Platform (Android). None of the Essentials members the app uses needs the
// activity, and the device answers permission requests at once, so no request is ever left waiting for a result.
using Android.App;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static void Init(Activity activity, Bundle bundle)
        {
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}
