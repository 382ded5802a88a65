/*
 * Sets up and fills a page for editing a reader configuration held in a ProtocolPacket. The
 * constructor loads edit settings and shows or hides sections based on the protocol label, the NFC
 * session model's flags and the settings' booleans. It also fills the pickers' item lists and
 * picks toolbar actions by edit mode. OnAppearing copies fields of the passed packet into controls
 * and subscribes to slider, tamper, title bar and, when a reader MAC is set, Bluetooth messages.
 * It ends by calling ApplyConfiguration with the NFC session's configuration, which maps packet
 * fields onto controls and unpacks bit fields with SplitCode and DecodeOutputPowers.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZXing.Net.Mobile.Forms;
using Xamarin.Forms;
using Xamarin.Essentials;
using CaltaDor.Resources;
namespace CaltaDor.Views;

public partial class ConfigurationsEditPage : ContentPage
{
    public ConfigurationsEditPage(ProtocolPacket readerConfiguration, string readerTitle, string bluetoothMac)
    {
        InitializeView();
        configurationReader = new ConfigurationReader();
        // Result blocks the constructor until the settings task completes. The Value<bool> lookups
        // below read section switches from this object.
        editSettings = configurationReader.GetEditConfigurationSettings().Result;
        BindingContext = this;
        configuration = readerConfiguration;

        configurationModel = DependencyService.Get<INfcSession>().Configuration();
        readerMac = bluetoothMac;

        // Only a MAC other than the empty string enters this branch, and null passes the test too.
        // OnAppearing tests readerMac against null instead, so an empty MAC still gets the
        // Bluetooth subscriptions there. Labels other than these three leave the protocol sections
        // untouched.
        if (bluetoothMac != "")
        {
            protocolLabel = readerConfiguration.Label;
            if (protocolLabel == "OSDPv2")
            {
                // The main section follows the edit setting, while the address and secure channel
                // sections are shown regardless of it.
                ProtocolSection.IsVisible = editSettings.Value<bool>("protocol_configuration");
                sectionOneHeader.SetTitle(Strings.settings_protocol_osdp);
                ReaderAddressSection.IsVisible = true;
                SecureChannelSection.IsVisible = true;
            }
            else if (protocolLabel == "ATS")
            {
                ProtocolSection.IsVisible = editSettings.Value<bool>("protocol_configuration");
                sectionOneHeader.SetTitle(Strings.settings_protocol_ats);
                ReaderAddressSection.IsVisible = true;
                LabelSecurityTitle.Text = Strings.setting_protocol_a_addressrange;
            }
            else if (protocolLabel == "Wiegand")
            {
                WiegandSection.IsVisible = editSettings.Value<bool>("wiegand_configuration");
                WiegandLedSection.IsVisible = true;
                keypadFormatGrid.IsVisible = true;
            }
        }

        // The major version is compared without checking the platform, so any OS reporting 12 or
        // higher gets this text.
        if (DeviceInfo.Version.Major >= 12)
        {
            signalStatusLabel.Text = Strings.bluetooth_off_android_12_;
        }

        if (configurationModel.IsValid)
        {
            TamperSection.IsVisible = editSettings.Value<bool>("tamper_configuration");
        }
        if (configurationModel.IsRemote)
        {
            BuzzerVolumeSection.IsVisible = editSettings.Value<bool>("buzzer_configuration");
        }

        // Only the first matching branch applies. IsDirty shows both backlight and keypad
        // sections, IsAsync only keypad, and IsSealed only backlight. When none of these holds and
        // the model is not compressed, the keypad grid is hidden.
        if (readerConfiguration.IsDirty)
        {
            BacklightSection.IsVisible = editSettings.Value<bool>("backlight_configuration");
            KeypadSection.IsVisible = editSettings.Value<bool>("keypad_configuration");
        }
        else if (configurationModel.IsAsync)
        {
            KeypadSection.IsVisible = editSettings.Value<bool>("keypad_configuration");
        }
        else if (configurationModel.IsSealed)
        {
            BacklightSection.IsVisible = editSettings.Value<bool>("backlight_configuration");
        }
        else if (!configurationModel.IsCompressed)
        {
            keypadGrid.IsVisible = false;
        }

        if (readerConfiguration.Payload != null)
        {
            // A payload of exactly six zero bytes hides BleThresholdSection, but the options grid and
            // read buffer are still shown. A payload of any other length or content keeps the
            // editor visible.
            if (readerConfiguration.Payload.SequenceEqual(new byte [6]))
            {
                BleThresholdSection.IsVisible = false;
            }
            optionsGrid.IsVisible = true;
            BluetoothSection.IsVisible = true;
        }

        // The three BLE modes are kept in bleModes. ApplyConfiguration selects among them with
        // MapIntToIndex(packet.Level).
        bleModes = new List<string>()
                { Strings.settings_ble_mode1_mobile_id_enabled, Strings.settings_ble_mode2_ble_off_advertising_enabled, Strings.settings_ble_mode3_ble_off_advertising_disabled };
        backlightColorSelector.SetItemsSource(new List<string>()
                { Strings.settings_value_off, Strings.colorstring_green, Strings.colorstring_red, Strings.colorstring_blue });
        bleModeSelector.SetItemsSource(bleModes);

        bleSecurityLevelSelector.SetItemsSource(new List<string>()
            { Strings.security_level_1, Strings.security_level_2, Strings.security_level_3 });

        // Both power pickers list the same eight levels in the same order. Indexes 0 to 7 match
        // FormatMeasurement's cases and the 3-bit values DecodeOutputPowers returns.
        dataSelectorLow.SetItemsSource(new List<string>()
            { "0 dBm (Max. 15m)", "-1 dBm (Max. 15m)", "-2 dBm (Max. 15m)", "-3 dBm (Max. 13m)", "-6 dBm (Max. 13m)", "-12 dBm (Max. 10m)", "-18 dBm (Max. 1,6m)", "+3 dBm (Max. 16,5m)" });
        dataSelectorHigh.SetItemsSource(new List<string>()
            { "0 dBm", "-1 dBm", "-2 dBm", "-3 dBm", "-6 dBm", "-12 dBm", "-18 dBm", "+3 dBm" });

        keypadFormatSelector.SetItemsSource(new List<string>()
            { "4 bit", "6 bit", "8 bit", "18 bit (4x4)", "26 bit (6x4)", "32 bit (4x8)" });

        secureChannelSelector.SetItemsSource(new List<string>()
            { "Installation mode", "Secure mode" });

        // sensorSelector and flagSelectorB share these eight entries. ApplyConfiguration selects
        // them from the second and first values of DecodeFlags(packet.Tag) respectively.
        sensorSelector.SetItemsSource(new List<string>()
            { Strings.settings_value_off, Strings.colorstring_green, Strings.colorstring_red, Strings.colorstring_yellow, Strings.colorstring_blue, Strings.colorstring_white, Strings.colorstring_lightblue, Strings.colorstring_purple });
        // flagSelectorA and flagSelectorC share these five entries but are selected by code, not
        // by position. Code 0 gives index 0, 7 gives 1, 4 gives 2, 2 gives 3 and 1 gives 4.
        flagSelectorA.SetItemsSource(new List<string>()
            { "Current LED Mode", "Force wire LED mode", "Red wire override", "Green wire override", "Red + green wire override" });

        flagSelectorB.SetItemsSource(new List<string>()
            { Strings.settings_value_off, Strings.colorstring_green, Strings.colorstring_red, Strings.colorstring_yellow, Strings.colorstring_blue, Strings.colorstring_white, Strings.colorstring_lightblue, Strings.colorstring_purple });
        flagSelectorC.SetItemsSource(new List<string>()
            { "Current LED Mode", "Force wire LED mode", "Red wire override", "Green wire override", "Red + green wire override" });

        // The picker index is the level minus one, so level 1 selects security_level_1. This uses
        // securityLevel as it is at construction; OnAppearing and ApplyConfiguration later replace
        // it with the packet's Version.
        bleSecurityLevelSelector.SetSelectedIndex(securityLevel - 1);
        // The fetched items are discarded; Result only makes the constructor wait for the fetch to
        // finish.
        _ = DependencyService.Get<IDataStore<ActivationRecord>>().GetItemsAsync(false).Result;
        DependencyService.Get<INfcSession>().SetNfcMode(2);
        pageMode = DependencyService.Get<IPageState>().GetEditMode();
        if (DeviceDisplay.MainDisplayInfo.Height < 900)
        {
            SectionsStack.Padding = 10;
        }
        // In "Add" mode a single Save item runs ResetState with default order. Any other mode puts
        // Save (InitializeDefaults) and Load (RunPushPageAsync) in the secondary order.
        if (pageMode == "Add")
        {
            ToolbarItems.Clear();
            ToolbarItems.Add(new ToolbarItem(Strings.save, null, (ResetState), ToolbarItemOrder.Default, 0));
        }
        else {
            ToolbarItems.Clear();
            ToolbarItems.Add(new ToolbarItem(Strings.save, null, (InitializeDefaults), ToolbarItemOrder.Secondary, 0));
            ToolbarItems.Add(new ToolbarItem(Strings.load, null, () => RunPushPageAsync(), ToolbarItemOrder.Secondary, 0));
        }

        MessagingCenter.Subscribe<string>(this, "NFCGetConfiguration", ResetStatusText);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        screenLogger.loadScreenLog();
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;
        // Slider templates report changes as a string array whose first item names the slider, and
        // OnSliderValueChanged switches on it.
        MessagingCenter.Subscribe<string[]>(this, "SliderTemplateValueChanged", OnSliderValueChanged);
        // These values come from the packet given to the constructor. ApplyConfiguration at the
        // end of this method sets NameEntry, securityLevel and the signal slider again from the
        // session's configuration when that is not null.
        RereadDelayEntry.Text = configuration.Length.ToString();
        NameEntry.Text = configuration.Name;
        securityLevel = configuration.Version;
        TamperDetectionAdjustLayout.IsVisible = configuration.IsHidden;
        
        signalSliderTemplate.SetSliderValue(configuration.Timeout);

        // A ready packet disables the backlight time slider and sends "Disabled" on
        // "SliderTemplateDisabled". Otherwise the slider is enabled and an empty string is sent on
        // the same message.
        if (configuration.IsReady)
        {
            backlightTimeSlider.IsEnabled = false;
            MessagingCenter.Send<string>("Disabled", "SliderTemplateDisabled");
        }
        else
        {
            backlightTimeSlider.IsEnabled = true;
            MessagingCenter.Send<string>("", "SliderTemplateDisabled");
        }

        DependencyService.Get<INfcSession>().SetNfcMode(2);

        if (Device.RuntimePlatform == "Android")
        {
            DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("configurations_edit_page_navigation_bar_background_color");
            DependencyService.Get<IPlatformService>().ApplyStatusBarColor("configurations_edit_page_status_bar_background_color");
        }

        // The Bluetooth handlers and the permission request are set up only when a MAC is present.
        // A null MAC also skips the scan start below.
        if (readerMac != null)
        {
            MessagingCenter.Subscribe<string>(this, "ScannedReader", ShowRssiReading);
            MessagingCenter.Subscribe<string>(this, "TurnOFFBluetooth", ShowStatusLabel);
            MessagingCenter.Subscribe<string>(this, "TurnONScanning", StartSignalMonitor);
            MessagingCenter.Subscribe<string>(this, "SignalOFF", DispatchSignalOff);
            DependencyService.Get<IBluetoothService>().RequestPermissions();
        }

        MessagingCenter.Subscribe<string>(this, "TitleBarActionButtonClicked", ReloadOnChange);
        MessagingCenter.Subscribe<string>(this, "TamperLiveValue", ShowLiveTamperValue);
        UpdateTamperArrowState();

        // These four labels read the switch states as they stand here, before ApplyConfiguration
        // below sets the same switches from the session's packet. The tamper value entry is
        // editable only while tamper detection is on.
        if (TamperDetectionSwitch.IsToggled == false)
        {
            valueEntry.IsEnabled = false;
            TamperDetectionSwitchLabel.Text = Strings.settings_value_off;
            TamperDetectionSwitchLabel.TextColor = Color.FromHex("#CC3D33");
        } 
        else 
        {
            valueEntry.IsEnabled = true;
            TamperDetectionSwitchLabel.Text = Strings.settings_value_on;
            TamperDetectionSwitchLabel.TextColor = Color.FromHex("#4CBF5C");
        }

        if (backlightSwitch.IsToggled == false)
        {
            backlightSwitchStateLabel.Text = Strings.settings_value_off;
            backlightSwitchStateLabel.TextColor = Color.FromHex("#CC3D33");
        } 
        else 
        {
            backlightSwitchStateLabel.Text = Strings.settings_value_on;
            backlightSwitchStateLabel.TextColor = Color.FromHex("#4CBF5C");
        }

        if (keypadSoundSwitch.IsToggled == false)
        {
            keypadSoundStateLabel.Text = Strings.settings_value_off;
            keypadSoundStateLabel.TextColor = Color.FromHex("#CC3D33");
        } 
        else 
        {
            keypadSoundStateLabel.Text = Strings.settings_value_on;
            keypadSoundStateLabel.TextColor = Color.FromHex("#4CBF5C");
        }

        if (enableSwitch.IsToggled == false)
        {
            enableStateLabel.Text = Strings.settings_value_off;
            enableStateLabel.TextColor = Color.FromHex("#CC3D33");
        } 
        else 
        {
            enableStateLabel.Text = Strings.settings_value_on;
            enableStateLabel.TextColor = Color.FromHex("#4CBF5C");
        }

        // Scanning for this reader starts only when a MAC is set and Bluetooth is switched on.
        if (readerMac != null && DependencyService.Get<IBluetoothService>().IsBluetoothEnabled())
        {
            DependencyService.Get<IBluetoothService>().SetScanning(true, readerMac);
        }

        ApplyConfiguration(DependencyService.Get<INfcSession>().Configuration());
    }

    void OnSliderValueChanged(string[] values)
    {
        // The first element names the slider, and names other than these four are ignored. An
        // empty array throws IndexOutOfRangeException here.
        switch (values[0])
        {
            case "Volume":
                RefreshBuzzerSummary();
                break;
            case "Keypad":
                RefreshKeypadSummary();
                break;
            case "Timeout":
                RefreshBacklightSummary("");
                break;
            case "Threshold":
                RefreshThresholdSummary();
                // The slider value is truncated to int and shown negated as dBm together with its
                // distance. For example, 80 under power index 0 gives "-80dBm ≈ 2.2m". A value
                // outside 55 to 120 leaves nothing after "≈ ".
                signalValueLabel.Text = "-" + (int)signalSliderTemplate.GetSliderValue() + "dBm ≈ " + FormatMeasurement((int)signalSliderTemplate.GetSliderValue());
                break;
        }
    }

    void ApplyConfiguration(ProtocolPacket packet)
    {
        if (packet == null)
        {
            return;
        }

        readerAddressEntry.Text = packet.Priority.ToString();
        secureChannelSelector.SetSelectedIndex(packet.IsEnabled ? 1 : 0);
        valueEntry.Text = packet.Mask.ToString();
        TamperDetectionSwitch.IsToggled = packet.IsHidden;

        // The indexes follow the order of the list given to backlightColorSelector in the constructor. A
        // kind outside these four leaves the picker unchanged.
        switch (packet.Kind)
        {
            case ProtocolPacket.PacketKind.Standard:
                backlightColorSelector.SetSelectedIndex(0);
                break;
            case ProtocolPacket.PacketKind.Beta:
                backlightColorSelector.SetSelectedIndex(1);
                break;
            case ProtocolPacket.PacketKind.Gamma:
                backlightColorSelector.SetSelectedIndex(2);
                break;
            case ProtocolPacket.PacketKind.Delta:
                backlightColorSelector.SetSelectedIndex(3);
                break;
        }

        backlightConstantSwitch.IsToggled = packet.IsReady;
        backlightTimeSlider.SetSliderValue(packet.Retries);

        backlightSwitch.IsToggled = packet.IsLocked;
        keypadSoundSwitch.IsToggled = packet.IsVisible;
        // Checksum and Level go through MapIntToIndex instead of being used directly as picker
        // indexes.
        keypadFormatSelector.SetSelectedIndex(MapIntToIndex(packet.Checksum));
        bleModeSelector.SetSelectedIndex(MapIntToIndex((int)packet.Level));
        BuzzerVolumeSlider.SetSliderValue(packet.Offset);

        (byte, byte) codeFields = SplitCode(packet.Code);
        // First-field values other than 0, 1, 2, 4 and 7 leave flagSelectorA unchanged. For
        // example, 0xA8 splits into 5 and 2, so only flagSelectorC changes, to index 3.
        switch (codeFields.Item1)
        {
            case 0:
                flagSelectorA.SetSelectedIndex(0);
                break;
            case 1:
                flagSelectorA.SetSelectedIndex(4);
                break;
            case 2:
                flagSelectorA.SetSelectedIndex(3);
                break;
            case 4:
                flagSelectorA.SetSelectedIndex(2);
                break;
            case 7:
                flagSelectorA.SetSelectedIndex(1);
                break;
        }
        // Uses the same code-to-index table as flagSelectorA, applied to the second code field.
        switch (codeFields.Item2)
        {
            case 0:
                flagSelectorC.SetSelectedIndex(0);
                break;
            case 1:
                flagSelectorC.SetSelectedIndex(4);
                break;
            case 2:
                flagSelectorC.SetSelectedIndex(3);
                break;
            case 4:
                flagSelectorC.SetSelectedIndex(2);
                break;
            case 7:
                flagSelectorC.SetSelectedIndex(1);
                break;
        }

        keypadSensitivitySlider.SetSliderValue(packet.Stride);
        keypadSoundSwitch.IsToggled = packet.IsVisible;
        bleModeSelector.SetSelectedIndex(MapIntToIndex((int)packet.Level));
        (int, int) outputPower = DecodeOutputPowers(packet.Channel);
        dataSelectorLow.SetSelectedIndex(outputPower.Item1);
        dataSelectorHigh.SetSelectedIndex(outputPower.Item2);
        NameEntry.Text = packet.Name;
        signalSliderTemplate.SetSliderValue(packet.Timeout);
        securityLevel = packet.Version;
        // Version 1 selects the first security level entry. The same value is stored in
        // securityLevel, which the constructor used for this picker.
        bleSecurityLevelSelector.SetSelectedIndex(packet.Version - 1);
        (byte, byte, bool) flags = DecodeFlags(packet.Tag);
        flagSelectorB.SetSelectedIndex(flags.Item1);
        sensorSelector.SetSelectedIndex(flags.Item2);
        enableSwitch.IsToggled = flags.Item3;
    }

    (byte, byte) SplitCode(byte code)
    {
        // Splits the code byte into two 3-bit fields. The first is bits 7..5; the second is bits
        // 4..2, isolated by shifting left 3, truncating to a byte and shifting right 5. Bits 1..0
        // are dropped. For example, 0xA8 (1010 1000) gives 5 and then (0x40 >> 5) = 2.
        return ((byte)(code >> 5), (byte)((byte)(code << 3) >> 5));
    }

    (int, int) DecodeOutputPowers(byte powers)
    {
        // A BitArray built from a byte numbers its bits from the least significant, so bits[0] is
        // the lowest bit.
        BitArray bits = new BitArray(new byte[] { powers });
        // Bits 0 to 2 form the low value and bits 4 to 6 the high one; bits 3 and 7 are dropped.
        // CopyTo packs each 3-bit array into a byte from its lowest bit, so 0x53 (0101 0011) gives
        // low 3 and high 5, and each result lies in 0 to 7.
        BitArray lowBits = new BitArray(new bool[] { bits[0], bits[1], bits[2] });
        byte[] lowPower = new byte[1];
        lowBits.CopyTo(lowPower, 0);
        BitArray highBits = new BitArray(new bool[] { bits[4], bits[5], bits[6] });
        byte[] highPower = new byte[1];
        highBits.CopyTo(highPower, 0);
        return (lowPower[0], highPower[0]);
    }
}
