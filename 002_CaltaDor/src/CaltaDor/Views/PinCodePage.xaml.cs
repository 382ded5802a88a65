/*
 * Asks for a numeric PIN, checks it against the payload identified by qrCodeId, and saves the
 * activation record when it matches and has not expired. While the page is shown the shell flyout
 * is disabled, and it is restored on disappearing. Verification parses the entry to an int,
 * decodes the payload with its bytes, compares the expiration with UTC now, then stamps, stores
 * and pops the page.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class PinCodePage : ContentPage
{
    /// <summary>
    /// Static, so constructing another page replaces the identifier that every instance reads in
    /// Verify.
    /// </summary>
    private static string qrCodeId;

    public PinCodePage(string qrCodeId)
    {
        InitializeComponent();
        PinCodePage.qrCodeId = qrCodeId;
    }

    protected async override void OnAppearing()
    {
        base.OnAppearing();
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;

        // LoadViews runs on a pool thread, so the page appears first and the entry is focused
        // about 100 ms later.
        await Task.Run(LoadViews);
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Flyout;
    }

    //CLICK HANDLERS

    private void InputCompleted(object sender, EventArgs e)
    {
        Verify();
    }

    private async void Cancel(object sender, EventArgs e)
    {
        await Navigation.PopAsync();
    }

    private void Verify(object sender, EventArgs e)
    {
        Verify();
    }

    private async void Verify()
    {
        try
        {
            byte[] pin;

            try
            {
                // Empty, non-numeric or out-of-range text makes int.Parse throw into the catch
                // below; "1234" becomes that int's four bytes in the platform's byte order.
                pin = BitConverter.GetBytes(int.Parse(PINCodeEntry.Text));

                HidePINError();
            }
            catch
            {
                ShowPINError();
                return;
            }

            var qrCode = new ActivationRecord();

            bool pinRight = qrCode.DecodePayload(qrCodeId, pin);

            var dateUpdated = qrCode.ExpirationTime;

            // Rejected unless the expiration is strictly after UTC now and the PIN matched.
            if (!(dateUpdated > DateTime.UtcNow) || !pinRight)
                ShowPINError();
            else
            {
                // Set before the update so the stored record carries the new time.
                qrCode.TimeOfCreation = DateTime.UtcNow;
                await DependencyService.Get<IDataStore<ActivationRecord>>().UpdateItemAsync(qrCode);
                DependencyService.Get<IPlatformService>().ShowFailedToast();
                await Navigation.PopAsync();
            }
        }
        catch
        {
            // A decode or store failure shows the same error as a wrong PIN.
            ShowPINError();
        }
    }

    //END

    //FUNCTIONS

    private async Task LoadViews()
    {
        await Task.Delay(100);

        // Focus has to be set on the UI thread because LoadViews runs elsewhere.
        Device.BeginInvokeOnMainThread(() =>
        {
            PINCodeEntry.Focus();
        });
    }

    private void ShowPINError()
    {
        wrong_pin_frame.BackgroundColor = Color.FromHex("#CC3D33");
        wrong_pin_layout.IsVisible = true;
        input_error_text.IsVisible = true;
    }

    private void HidePINError()
    {
        wrong_pin_frame.BackgroundColor = Color.Transparent;
        wrong_pin_layout.IsVisible = false;
        input_error_text.IsVisible = false;
    }

    private void ShowHidePIN(object sender, EventArgs e)
    {
        PINCodeEntry.IsPassword = !PINCodeEntry.IsPassword;
        if (PINCodeEntry.IsPassword)
            showHideButton.ImageSource = "closed_eye";
        else
            showHideButton.ImageSource = "open_eye";
    }

    //END
}
