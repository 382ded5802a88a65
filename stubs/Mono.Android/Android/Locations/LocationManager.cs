// Stand-in for android.location.LocationManager (Mono.Android): the GPS provider is Phone.GpsOn.
using Android.Stand;

namespace Android.Locations
{
    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";

        internal LocationManager()
        {
        }

        public bool IsProviderEnabled(string provider)
        {
            return provider == GpsProvider && Phone.GpsOn;
        }
    }
}
