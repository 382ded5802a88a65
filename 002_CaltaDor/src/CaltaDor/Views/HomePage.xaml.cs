/*
 * Runs the home screen, where the user starts a QR code scan by camera or from the gallery and
 * then moves on to a PIN page with the code's text. Each time the page appears, it refreshes NFC
 * status and colours, reloads the view model's items and subscribes to messages that open the PIN
 * page or show the NFC-off and connection-error popups. The camera path checks permission, pushes
 * a scanner page and swaps it for the PIN page once a non-empty code is read.
 */
using System;
using ZXing.Net.Mobile.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class HomePage : ContentPage
{
    private readonly QrCodeListViewModel _viewModel;

    public HomePage()
    {
        InitializeComponent();
        // The view model is kept in a field so that OnAppearing can run its load command and the
        // gallery button can send it as the message sender.
        BindingContext = _viewModel = new QrCodeListViewModel();
    }

    protected override void OnAppearing() 
    {
        base.OnAppearing();
        titleTemplate.UpdateNfcStatus();
        DependencyService.Get<IPageState>().SetMuted(true);
        DependencyService.Get<INfcSession>().SetNfcMode(1);

        if (Device.RuntimePlatform == Device.Android)
        {
            DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("home_page_navigation_bar_background_color");
            DependencyService.Get<IPlatformService>().ApplyStatusBarColor("home_page_status_bar_background_color");
        }

        // This runs on every appearance, so the items reload when the user comes back from the PIN
        // or list page.
        _viewModel.LoadItemsCommand.Execute(null);
        MessagingCenter.Subscribe<string>(this, "QRCodePickedFromGallery", async (sender) =>
        {
            // The message sender is the code text picked from the gallery, and it becomes the PIN
            // page's input.
            await Navigation.PushAsync(new PinCodePage(sender));
        });

        MessagingCenter.Subscribe<string>(this, "ShowNfcOffPopup", (sender) =>
        {
            nfcOffPopup.IsVisible = true;
        });

        MessagingCenter.Subscribe<string>(this, "ShowConnectionerror", (sender) =>
        {
            connectionErrorPopup.IsVisible = true;
        });
    }

    protected override void OnDisappearing()
    {
        MessagingCenter.Unsubscribe<string>(this, "QRCodePickedFromGallery");
        MessagingCenter.Unsubscribe<string>(this, "ShowConnectionerror");
        base.OnDisappearing();
    }

    async void OnScanningClicked(object sender, EventArgs e)
    {
        var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

        // Only a Denied status leads to a permission request, and if that request is not granted
        // no scanner opens. Any other status opens the scanner at once.
        if (status == PermissionStatus.Denied)
        {
            status = await Permissions.RequestAsync<Permissions.Camera>();
            if (status == PermissionStatus.Granted)
                await OpenScanner();
        }
        else
        {
            await OpenScanner();
        }
    }

    private async System.Threading.Tasks.Task OpenScanner()
    {
        var scanningPage = new ZXingScannerPage
        {
            Title = CaltaDor.Resources.Strings.qr_code_title
        };

        scanningPage.OnScanResult += (result) =>
        {
            // The camera goes on reading the code until the PIN page is shown: one code is enough, and
            // only an empty one keeps the scanner reading.
            scanningPage.IsAnalyzing = result.Text == "";
            // Navigation has to run on the UI thread, and the scan handler may not be on it.
            Device.BeginInvokeOnMainThread(async () =>
            {
                if (result.Text != "")
                {
                    await Navigation.PushAsync(new PinCodePage(result.Text));
                    // The scanner is removed after the PIN page is pushed, so going back from the
                    // PIN page lands on the home page and not on the camera.
                    Navigation.RemovePage(scanningPage);
                }
            });
        };
        await Navigation.PushAsync(scanningPage);
    }

    private void OnGalleryClicked(object sender, EventArgs e)
    {
        MessagingCenter.Send(_viewModel, "ScanQrCodeFromGallery");
    }

    private async void showInfoPopup(object sender, EventArgs e)
    {
        await Navigation.PushAsync(new QrCodesListPage());
    }

    private void hideConnectionErrorPopup(object sender, EventArgs e)
    {
        connectionErrorPopup.IsVisible = false;
    }

    private void hideNfcOffPopup(object sender, EventArgs e)
    {
        nfcOffPopup.IsVisible = false;
    }

    private void hideNfcOffPopupOpenSettings(object sender, EventArgs e)
    {
        nfcOffPopup.IsVisible = false;
        // The popup is hidden before the user is sent to the system NFC settings.
        DependencyService.Get<IPlatformService>().OpenNfcSettings();
    }
}
