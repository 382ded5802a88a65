/*
 * Shows the list of activation records and lets the user add one by QR code or delete one. Each
 * time the page appears it broadcasts "true" on "IsQRCodesListPage", reloads the view model's
 * items and, on Android, applies the page's bar colors; leaving the page broadcasts "false".
 * Adding by camera checks permission, pushes a scanner page and hands the first scanned text to a
 * PIN code page. Deleting is two steps: the row button stores the record's name in itemRemove, and
 * the confirm button deletes by that name, then reloads the list.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ZXing.Net.Mobile.Forms;
using ZXing;
using Xamarin.Essentials;
using Xamarin.CommunityToolkit.Extensions;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class QrCodesListPage : ContentPage
{
    private readonly QrCodeListViewModel viewModel;
    private ActivationRecord selectedItem;
    private string itemRemove;

    public QrCodesListPage()
    {
        // Holds the name of the record awaiting deletion; it stays empty until a delete popup is
        // opened.
        itemRemove = "";
        InitializeComponent();

        BindingContext = viewModel = new QrCodeListViewModel();
    }

    private void ItemsListView_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        Console.WriteLine("ITEM TAPPED: " + e.ItemIndex);
        // Clears the selection so the tapped row does not stay highlighted.
        ItemsListView.SelectedItem = null;
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();

        titleTemplate.UpdateNfcStatus();
        MessagingCenter.Send<string>("true", "IsQRCodesListPage");

        // Reloads on every appearance, so records added through the PIN code page show on return.
        viewModel.LoadItemsCommand.Execute(null);

        selectedItem = null;

        ToolbarItems.Clear();

        if (Device.RuntimePlatform == Device.Android)
        {
            DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("qr_codes_page_navigation_bar_background_color");
            DependencyService.Get<IPlatformService>().ApplyStatusBarColor("qr_codes_page_status_bar_background_color");
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        MessagingCenter.Send<string>("false", "IsQRCodesListPage");
    }

    private async Task OnAddQRCode()
    {
        var scanner = new ZXingScannerPage(null, null);
        scanner.Title = "Scan QR code";

        scanner.OnScanResult += (result) =>
        {
            // The camera goes on reading the code until the scanner is closed: one result is enough.
            scanner.IsAnalyzing = false;
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopAsync();

                // An empty result leaves the user back on the list with nothing added.
                if (result.Text != "")
                {
                    await Navigation.PushAsync(new PinCodePage(result.Text));
                    Navigation.RemovePage(scanner);
                }
            });
        };

        await Navigation.PushAsync(scanner);
    }

    private async void OnCameraSelected(object sender, EventArgs e)
    {
        // verify camera permission
        var status = await Permissions.CheckStatusAsync<Permissions.Camera>();
        // Permission is requested only when the status is Denied; any other status opens the
        // scanner directly.
        if (status == PermissionStatus.Denied)
        {
            status = await Permissions.RequestAsync<Permissions.Camera>();
            if (status == PermissionStatus.Granted)
                await OnAddQRCode();
        }
        else
        {
            await OnAddQRCode();
        }
    }

    private void OnGallerySelected(object sender, EventArgs e)
    {
        MessagingCenter.Send<QrCodeListViewModel>(viewModel, "ScanQrCodeFromGallery");
    }

    private void deleteBlur_Clicked(object sender, EventArgs e)
    {
        deletePopup.IsVisible = false;
    }

    private void showDeletePopup_Clicked(object sender, EventArgs e)
    {
        var item = ((Button)sender).CommandParameter as ActivationRecord;

        if (item != null)
        {
            deletePopup.IsVisible = true;
            label_confirm_delete.Text = CaltaDor.Resources.Strings.qr_delete_areyousure + " " + item.Name + "?";
            // Deletion is keyed by name, so btDelete_Clicked removes whichever record carries this
            // name.
            itemRemove = item.Name;
        }
    }

    private async void btDelete_Clicked(object sender, EventArgs e)
    {
        deletePopup.IsVisible = false;
        await DependencyService.Get<IDataStore<ActivationRecord>>().DeleteItemAsync(itemRemove);
        // Reloads the items so the deleted record disappears from the list.
        viewModel.LoadItemsCommand.Execute(null);
        DependencyService.Get<IPlatformService>().ShowSuccessToast();
    }
}
