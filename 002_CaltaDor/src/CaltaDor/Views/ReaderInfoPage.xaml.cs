/*
 * A Xamarin.Forms page that shows a reader's serial number, firmware version and protocol label,
 * and its Bluetooth MAC and BLE firmware text when the configuration payload gives a non-zero
 * address. The constructor fills the labels and sets button visibility from enabled-settings JSON
 * and from flag checks on the configuration. OnAppearing overlays the current configuration's
 * fields onto the NFC session's stored configuration, and the settings button passes that object
 * to the editor. Bluetooth scanning starts in OnAppearing and stops in OnDisappearing, and a
 * shared page-state service records whether this page is shown.
 */
using System;
using System.Text;
using CaltaDor.Resources;
using Newtonsoft.Json.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ReaderInfoPage : ContentPage
{
    /// <summary>
    /// Holds the NFC session's stored packet after OnAppearing has copied this reader's display
    /// fields onto it. This is the object handed to ConfigurationsEditPage.
    /// </summary>
    private ProtocolPacket editorConfiguration = null;
    private ProtocolPacket currentConfiguration;

    /// <summary>
    /// Mode values passed to UpdateConfigurationPage to choose between a firmware update and a
    /// configuration update.
    /// </summary>
    private const int READER_FW_UPDATE_PAGE = 0;
    private const int CONFIGURATION_UPDATE_PAGE = 1;

    private readonly ConfigurationReader _configs;

    private readonly JObject _cfg;
    /// <summary>
    /// The page is built from the reader's serial number, firmware version and configuration. The
    /// configuration must not be null because it is dereferenced right away.
    /// </summary>
    public ReaderInfoPage((string serialNumber, string firmwareVersion, ProtocolPacket configuration) param)
    {
        InitializeComponent();

        _configs = new ConfigurationReader();
        // .Result blocks the constructor until the settings task completes. The JObject supplies
        // the booleans "reader_settings", "firmware_update" and "configuration_files".
        _cfg = _configs.GetReaderInfoEnabledSettings().Result;
        currentConfiguration = param.configuration;

        SerialNumberLabel.Text = param.serialNumber;
        FirmwareVersionLabel.Text = param.firmwareVersion;

        ProtocolLabel.Text = currentConfiguration.Label;
        var bluetoothMacaddress = "";
        if (currentConfiguration.Payload != null)
        {
            bluetoothMacaddress = FormatMacAddress(currentConfiguration.Payload);
        }

        // The string is empty when the payload is null or an empty array. In both cases, and for
        // an all-zero six-byte address, the MAC and BLE firmware rows are hidden.
        if (bluetoothMacaddress.Equals(string.Empty) || bluetoothMacaddress.Equals("00:00:00:00:00:00"))
        {
            MACLabel_title.IsVisible = false;
            MACLabel.IsVisible = false;
            readerinfo_ble_firmware_title.IsVisible = false;
            readerinfo_ble_firmware.IsVisible = false;
        }
        else
        {
            // Formats the payload a second time, which gives the same text as bluetoothMacaddress.
            MACLabel.Text = FormatMacAddress(currentConfiguration.Payload);
            readerinfo_ble_firmware.Text = DecodeText(currentConfiguration.Signature);
            // The scanned intent is sent only when the Bluetooth service reports that Bluetooth is
            // enabled.
            if (Xamarin.Forms.DependencyService.Get<IBluetoothService>().IsBluetoothEnabled())
            {
                Xamarin.Forms.DependencyService.Get<IBluetoothService>().SendScannedIntent();
            }
        }

        // btSettings is always set from the JSON. The other two buttons are changed only when
        // their flag checks pass; otherwise they keep their XAML visibility.
        btSettings.IsVisible = _cfg.Value<bool>("reader_settings");
        if (currentConfiguration.HasBitFour() || currentConfiguration.HasBitTwo())
        {
            fileTransferButton.IsVisible = _cfg.Value<bool>("firmware_update");
        }

        if (currentConfiguration.HasBitOne())
        {
            btConfigurationUpdate.IsVisible = _cfg.Value<bool>("configuration_files");
        }

        DeviceDisplay.MainDisplayInfo.Height.ToString();
        // Any string sender that publishes "ShowReaderConfigured" makes this page show its
        // configured popup.
        MessagingCenter.Subscribe<string>(this, "ShowReaderConfigured", a =>
        {
            ShowReaderConfigured();
        });

        // The flag is true from a ReaderInfoPage's OnAppearing until its OnDisappearing. While it
        // is true, the last entry in the main page's navigation stack is removed.
        if (Xamarin.Forms.DependencyService.Get<IPageState>().IsReaderInfoShown())
        {
            Application.Current.MainPage.Navigation.RemovePage(Application.Current.MainPage.Navigation.NavigationStack[Application.Current.MainPage.Navigation.NavigationStack.Count - 1]);
        }
    }

    private void OnSettingsClicked(object sender, EventArgs e)
    {
        // Clears the edit mode with an empty string before the editor is opened.
        Xamarin.Forms.DependencyService.Get<IPageState>().SetEditMode("");
        var bluetoothMacaddress = "";
        if (currentConfiguration.Payload != null)
        {
            bluetoothMacaddress = FormatMacAddress(currentConfiguration.Payload);
        }

        // editorConfiguration stays null until OnAppearing finds a state, so the editor can receive
        // null here.
        Application.Current.MainPage.Navigation.PushAsync(new ConfigurationsEditPage(editorConfiguration, SerialNumberLabel.Text + " " + ProtocolLabel.Text, bluetoothMacaddress));
    }


    protected override void OnAppearing()
    {
        base.OnAppearing();

        // Marks the page as shown. The constructor's stack check reads this flag, and
        // OnDisappearing resets it together with the flyout behaviour.
        Xamarin.Forms.DependencyService.Get<IPageState>().SetReaderInfoShown(true);
        titleTemplate.UpdateNfcStatus();

        Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;
        Xamarin.Forms.DependencyService.Get<INfcSession>().SetNfcMode(1);
        var storedConfiguration = Xamarin.Forms.DependencyService.Get<INfcSession>().Configuration();

        if (storedConfiguration != null)
        {
            // Overwrites payload, signature, label, flags and status so that the editor sees this
            // reader's values instead of the stored ones.
            editorConfiguration = storedConfiguration;
            editorConfiguration.Payload = currentConfiguration.Payload;
            editorConfiguration.Signature = currentConfiguration.Signature;
            editorConfiguration.Label = currentConfiguration.Label;
            editorConfiguration.IsDirty = currentConfiguration.IsDirty;
            editorConfiguration.IsRemote = currentConfiguration.IsRemote;
            editorConfiguration.IsAsync = currentConfiguration.IsAsync;
            editorConfiguration.IsSealed = currentConfiguration.IsSealed;
            editorConfiguration.IsCompressed = currentConfiguration.IsCompressed;
            editorConfiguration.IsValid = currentConfiguration.IsValid;
            editorConfiguration.Status = currentConfiguration.Status;
        }

        if (Device.RuntimePlatform == Device.Android)
        {
            Xamarin.Forms.DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("reader_info_page_navigation_bar_background_color");
            Xamarin.Forms.DependencyService.Get<IPlatformService>().ApplyStatusBarColor("reader_info_page_status_bar_background_color");
        }

        // SetScanning(true) here is matched by SetScanning(false) in OnDisappearing, and both are
        // guarded by the same payload check.
        if (currentConfiguration.Payload != null)
        {
            Xamarin.Forms.DependencyService.Get<IBluetoothService>().SetScanning(true);
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        Xamarin.Forms.DependencyService.Get<IPageState>().SetReaderInfoShown(false);
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Flyout;

        if (currentConfiguration.Payload != null)
        {
            Xamarin.Forms.DependencyService.Get<IBluetoothService>().SetScanning(false);
        }
    }



    private void OnFileTransferButtonClicked(object sender, EventArgs e)
    {
        // Opens the update page in firmware mode, titled with the serial number and protocol
        // label.
        Application.Current.MainPage.Navigation.PushAsync(new UpdateConfigurationPage(SerialNumberLabel.Text + " " + ProtocolLabel.Text, READER_FW_UPDATE_PAGE));
    }

    private void OnConfigurationUpdateButtonClicked(object sender, EventArgs e)
    {
        // Opens the same update page in configuration mode, with the same title.
        Application.Current.MainPage.Navigation.PushAsync(new UpdateConfigurationPage(SerialNumberLabel.Text + " " + ProtocolLabel.Text, CONFIGURATION_UPDATE_PAGE));
    }

    /// <summary>
    /// Writes each byte as two uppercase hex digits followed by a colon, then drops the trailing
    /// colon. For example, {0x0A, 0xFF} becomes "0A:FF": 0x0A&gt;&gt;4=0 gives '0', and
    /// 0x0A&amp;0xF=10 gives 'A'. An empty array returns "".
    /// </summary>
    public static string FormatMacAddress(byte[] bytes)
    {
        StringBuilder sb = new StringBuilder(bytes.Length * 2);
        string hexDigits = "0123456789ABCDEF";
        foreach(byte b in bytes)
        {
            sb.Append(hexDigits[b >> 4]);
            sb.Append(hexDigits[b & 0xF]);
            sb.Append(":");
        }
        if (sb.Length > 0)
        {
            sb.Remove(sb.Length - 1, 1);
        }
        return sb.ToString();
    }

    public static string DecodeText(byte[] revision)
    {
        // Uses the platform's default encoding. revision must not be null, because GetString
        // throws on a null array.
        return Encoding.Default.GetString(revision);
    }

    private void OnPopupOkButtonClicked(object sender, EventArgs e)
    {
        readerConfiguredPopup.IsVisible = false;
    }

    private void ShowReaderConfigured(string obj = null)
    {
        // The popup stays visible until OnPopupOkButtonClicked hides it.
        readerConfiguredPopup.IsVisible = true;
    }
}
