using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
namespace CaltaDor;

public partial class App : Application
{
    /// <summary>
    /// This field is separate from the "AppStatus" preference written by the lifecycle methods;
    /// neither updates the other.
    /// </summary>
    private static bool nfcOn;

    public static bool IsNfcOn()
    {
        return nfcOn;
    }

    public static void SetNfcOn(bool value)
    {
        nfcOn = value;
    }

    public App()
    {
        InitializeComponent();

        DependencyService.Register<AccountStore>();
        DependencyService.Register<QrCodeStore>();
        DependencyService.Register<ThrottledSample>();
        DependencyService.Register<PageState>();

        MainPage = new AppShell();

        // Not awaited, so the constructor finishes before the permission check completes.
        _ = RequestLocationPermission();
        EnableLocationIfGpsOff();
    }

    protected override void OnStart()
    {
        Preferences.Set("AppStatus", true);
    }

    protected override void OnSleep()
    {
        Preferences.Set("AppStatus", false);
    }

    protected override void OnResume()
    {
        Preferences.Set("AppStatus", true);
    }

    async Task RequestLocationPermission()
    {
        var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();
        // Only a Denied status triggers a request; Unknown, Restricted or Granted leave the
        // permission untouched. Android reports a permission not yet granted as Denied, so a first
        // run asks.
        if (status == PermissionStatus.Denied)
        {
            status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
        }
    }

    private void EnableLocationIfGpsOff()
    {
        // The phone is asked to turn location on only when GPS is off.
        if (DependencyService.Get<IPlatformService>().IsGpsEnabled())
        {
        }
        else
        {
            DependencyService.Get<IPlatformService>().EnableLocationAsync();
        }
    }
}
