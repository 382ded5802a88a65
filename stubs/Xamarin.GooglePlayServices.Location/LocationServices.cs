// Stand-in for Google Play services' Android.Gms.Location (Xamarin.GooglePlayServices.Location):
// the location settings check answers from the phone's GPS switch (Phone.GpsOn).
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Gms.Common.Apis;
using Android.Stand;

namespace Android.Gms.Location
{
    public static class LocationServices
    {
        public static Api API { get; } = new Api("LocationServices.API");

        public static ISettingsApi SettingsApi { get; } = new SettingsApiImplementation();

        class SettingsApiImplementation : ISettingsApi
        {
            public Task<LocationSettingsResult> CheckLocationSettingsAsync(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest)
            {
                // The client and the request are ignored, so AlwaysShow and each request's
                // priority and intervals change nothing. Phone.GpsOn alone picks Success or
                // ResolutionRequired, and SettingsChangeUnavailable never comes back. Play
                // services instead checks the device's location settings against each request.
                int code = Phone.GpsOn ? LocationSettingsStatusCodes.Success : LocationSettingsStatusCodes.ResolutionRequired;
                return Task.FromResult(new LocationSettingsResult(new Statuses(code)));
            }
        }
    }

    public interface ISettingsApi
    {
        Task<LocationSettingsResult> CheckLocationSettingsAsync(GoogleApiClient client, LocationSettingsRequest locationSettingsRequest);
    }

    public sealed class LocationSettingsResult : Java.Lang.Object
    {
        internal LocationSettingsResult(Statuses status)
        {
            Status = status;
        }

        public Statuses Status { get; }
    }

    public static class LocationSettingsStatusCodes
    {
        public const int Success = 0;
        public const int ResolutionRequired = 6;
        public const int SettingsChangeUnavailable = 8502;
    }

    public sealed class LocationRequest : Java.Lang.Object
    {
        public int Priority { get; private set; }
        public long Interval { get; private set; }
        public long FastestInterval { get; private set; }

        public static LocationRequest Create()
        {
            return new LocationRequest();
        }

        public LocationRequest SetPriority(int priority)
        {
            Priority = priority;
            return this;
        }

        public LocationRequest SetInterval(long millis)
        {
            Interval = millis;
            return this;
        }

        public LocationRequest SetFastestInterval(long millis)
        {
            FastestInterval = millis;
            return this;
        }
    }

    public sealed class LocationSettingsRequest : Java.Lang.Object
    {
        LocationSettingsRequest(List<LocationRequest> requests, bool alwaysShow)
        {
            Requests = requests;
            AlwaysShow = alwaysShow;
        }

        internal List<LocationRequest> Requests { get; }
        internal bool AlwaysShow { get; }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<LocationRequest> requests = new List<LocationRequest>();
            bool alwaysShow;

            public Builder AddLocationRequest(LocationRequest request)
            {
                requests.Add(request);
                return this;
            }

            public Builder SetAlwaysShow(bool show)
            {
                alwaysShow = show;
                return this;
            }

            public LocationSettingsRequest Build()
            {
                return new LocationSettingsRequest(requests, alwaysShow);
            }
        }
    }
}
