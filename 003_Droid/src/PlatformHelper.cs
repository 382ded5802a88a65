/*
 * Gives shared code, through the Forms DependencyService, Android work it can't do itself:
 * colouring the status and navigation bars from named app resources, light status bar icons, plain
 * and custom-layout toasts, opening NFC settings, and checking or requesting location. Bar and
 * settings calls act on the current activity from CrossCurrentActivity, while toasts and location
 * use the application context. EnableLocationAsync connects a Google API client, checks location
 * settings, and starts the system dialog when a resolution is required.
 */
using Android.Content;
using Android.Gms.Common.Apis;
using Android.Gms.Location;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Xamarin.Forms;
using Plugin.CurrentActivity;

[assembly: Dependency(typeof(PlatformHelper))]

class PlatformHelper : IPlatformService
{
    public void ApplyNavigationBarColor(string color)
    {
        if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
        {
            var window = CrossCurrentActivity.Current.Activity.Window;

            object colorFromResources;
            // The color argument is a resource key, not a colour; the value found under it is cast
            // to a Xamarin.Forms.Color unchecked, so the key must exist and hold a Color.
            Xamarin.Forms.Application.Current.Resources.TryGetValue(color, out colorFromResources);

            window.SetNavigationBarColor(Xamarin.Forms.Platform.Android.ColorExtensions.ToAndroid((Xamarin.Forms.Color)colorFromResources));
        }

    }
    public void ApplyStatusBarColor(string color)
    {
        if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
        {
            var window = CrossCurrentActivity.Current.Activity.Window;

            object colorFromResources;
            Xamarin.Forms.Application.Current.Resources.TryGetValue(color, out colorFromResources);

            window.SetStatusBarColor(Xamarin.Forms.Platform.Android.ColorExtensions.ToAndroid((Xamarin.Forms.Color)colorFromResources));
        }
    }
    public void SetLightStatusBar(bool isLight)
    {
        var activity = CrossCurrentActivity.Current.Activity;

        if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
        {
            // This assigns all of the decor view's visibility flags at once, so passing false also
            // clears any other flags set there.
            activity.Window.DecorView.SystemUiVisibility = isLight ?
                  (StatusBarVisibility)SystemUiFlags.LightStatusBar : StatusBarVisibility.Visible;
        }
    }

    public void ShowToast(string msg)
    {
        Android.Widget.Toast.MakeText(Android.App.Application.Context, msg, Android.Widget.ToastLength.Short).Show();
    }
    /// <summary>
    /// Inflates a custom layout with no parent, so the long toast shows that view at the bottom of
    /// the screen instead of plain text; the three methods after this one repeat the same steps
    /// with other layouts.
    /// </summary>
    public void ShowSuccessToast()
    {
        LayoutInflater inflater = (LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
        Android.Views.View toastView = inflater.Inflate(CaltaDor.Droid.Resource.Layout.toastsuccess_symeria, null);

        var toast = new Toast(Android.App.Application.Context);
        toast.View = toastView;
        toast.Duration = ToastLength.Long;
        toast.SetGravity(GravityFlags.Bottom, 0, 0);
        toast.Show();
    }
    public void ShowFailedToast()
    {
        LayoutInflater inflater = (LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
        Android.Views.View toastView = inflater.Inflate(CaltaDor.Droid.Resource.Layout.toastfaild_symeria, null);

        var toast = new Toast(Android.App.Application.Context);
        toast.View = toastView;
        toast.Duration = ToastLength.Long;
        toast.SetGravity(GravityFlags.Bottom, 0, 0);
        toast.Show();
    }
    public void ShowEpcToast()
    {
        LayoutInflater inflater = (LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
        Android.Views.View toastView = inflater.Inflate(CaltaDor.Droid.Resource.Layout.toaste_epc, null);

        var toast = new Toast(Android.App.Application.Context);
        toast.View = toastView;
        toast.Duration = ToastLength.Long;
        toast.SetGravity(GravityFlags.Bottom, 0, 0);
        toast.Show();
    }
    public void ShowEpcSameToast()
    {
        LayoutInflater inflater = (LayoutInflater)Android.App.Application.Context.GetSystemService(Context.LayoutInflaterService);
        Android.Views.View toastView = inflater.Inflate(CaltaDor.Droid.Resource.Layout.toaste_epc_same, null);

        var toast = new Toast(Android.App.Application.Context);
        toast.View = toastView;
        toast.Duration = ToastLength.Long;
        toast.SetGravity(GravityFlags.Bottom, 0, 0);
        toast.Show();
    }

    public void OpenNfcSettings()
    {
        Android.App.Activity currentActivity = CrossCurrentActivity.Current.Activity;
        currentActivity.StartActivity(new Intent(Android.Provider.Settings.ActionNfcSettings));
    }
    public bool IsGpsEnabled()
    {
        LocationManager mgr = (LocationManager)Android.App.Application.Context.GetSystemService(Context.LocationService);
        // Only the GPS provider is checked; network location being on still returns false.
        return mgr.IsProviderEnabled(LocationManager.GpsProvider);
    }
    /// <summary>
    /// The method is async void, so callers can't await it; the empty catch means any failure, such
    /// as the settings check throwing, ends the call silently.
    /// </summary>
    public async void EnableLocationAsync()
    {
        try
        {
            Context mainContext = Android.App.Application.Context;

            GoogleApiClient googleApiClient = new GoogleApiClient.Builder(mainContext).AddApi(LocationServices.API).Build();
            googleApiClient.Connect();

            LocationRequest locationRequest = LocationRequest.Create();
            locationRequest.SetPriority(100);
            // The intervals are in milliseconds: updates every 10 seconds, and never faster than
            // every 5.
            locationRequest.SetInterval(10000);
            locationRequest.SetFastestInterval(5000);

            // The check compares the device's settings with this request; SetAlwaysShow(false)
            // lets the system decide whether its dialog offers a "never" choice.
            var result = await LocationServices.SettingsApi.CheckLocationSettingsAsync(
                googleApiClient,
                new LocationSettingsRequest.Builder().AddLocationRequest(locationRequest).SetAlwaysShow(false).Build());

            var status = result.Status;
            switch (status.StatusCode)
            {
                // Other status codes, such as success, need no action.
                case LocationSettingsStatusCodes.ResolutionRequired:
                    //Resolution required handles the "Location Accuracy" dialog prompt
                    status.StartResolutionForResult(CrossCurrentActivity.Current.Activity, 0);
                    break;
            }
        }
        catch (Exception)
        {
        }
    }
}
