// Stand-in for Google Play services' Android.Gms.Common.Apis (Xamarin.GooglePlayServices.Base/Location):
// the API client and the status a settings check answers with.
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Stand;

namespace Android.Gms.Common.Apis
{
    public sealed class Api : Java.Lang.Object
    {
        internal Api(string name)
        {
            Name = name;
        }

        internal string Name { get; }
    }

    public class GoogleApiClient : Java.Lang.Object
    {
        readonly List<Api> apis;

        GoogleApiClient(List<Api> apis)
        {
            this.apis = apis;
        }

        public bool IsConnected { get; private set; }

        public void Connect()
        {
            // Connects at once, where Play services connects in the background, so IsConnected is
            // still false right after Connect there.
            IsConnected = true;
        }

        public sealed class Builder : Java.Lang.Object
        {
            readonly List<Api> apis = new List<Api>();

            public Builder(Context context)
            {
            }

            public Builder AddApi(Api api)
            {
                apis.Add(api);
                return this;
            }

            public GoogleApiClient Build()
            {
                return new GoogleApiClient(apis);
            }
        }
    }

    public sealed class Statuses : Java.Lang.Object
    {
        internal Statuses(int statusCode)
        {
            StatusCode = statusCode;
        }

        public int StatusCode { get; }

        /// <summary>Shows the dialog that resolves the status (for location settings: turning on location).</summary>
        public void StartResolutionForResult(Activity activity, int requestCode)
        {
            Phone.Show("dialog: For a better experience, turn on device location, which uses Google's location service.");
        }
    }
}
