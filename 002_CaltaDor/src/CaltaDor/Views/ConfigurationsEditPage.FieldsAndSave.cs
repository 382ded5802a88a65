using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using FFImageLoading.Svg.Forms;
using CaltaDor.Templates;
namespace CaltaDor.Views;

/// <summary>
/// The state the other pieces read, the hook-up of the pickers and switches that have no XAML
/// event, and saving the controls as a ProtocolPacket.
/// </summary>
public partial class ConfigurationsEditPage : ContentPage
{
    ConfigurationReader configurationReader;
    JObject editSettings;
    // The packet the page was opened with, and the reader's state it compares the controls with.
    ProtocolPacket configuration;
    ProtocolPacket configurationModel;
    // The reader's Bluetooth MAC ("" without Bluetooth).
    string readerMac;
    // The protocol label ("OSDPv2", "ATS" or "Wiegand") and the NFC mode kept while the live value editor is open.
    string protocolLabel;
    int savedNfcMode;
    int securityLevel;
    string pageMode;
    List<string> bleModes;
    bool isRssiShown;
    readonly ScreenLogger screenLogger = new ScreenLogger(nameof(ConfigurationsEditPage));

    void InitializeView()
    {
        InitializeComponent();
        // ItemPicker and the switches below have no event the XAML can name.
        secureChannelSelector.AddSelectionChanged(OnPickerSelectionChanged);
        sensorSelector.AddSelectionChanged(OnPickerSelectionChanged);
        flagSelectorA.AddSelectionChanged(OnPickerSelectionChanged);
        flagSelectorB.AddSelectionChanged(OnPickerSelectionChanged);
        flagSelectorC.AddSelectionChanged(OnPickerSelectionChanged);
        // Compared once the text change is done, so a packet being applied is compared whole.
        readerAddressEntry.TextChanged += (sender, e) => Device.BeginInvokeOnMainThread(() => RefreshProtocolSummary());
        enableSwitch.Toggled += (sender, e) => RefreshProtocolSummary();
        backlightColorSelector.AddSelectionChanged((sender, e) => RefreshBacklightSummary(""));
        backlightSwitch.Toggled += (sender, e) => RefreshBacklightSummary("");
        keypadFormatSelector.AddSelectionChanged((sender, e) => RefreshKeypadSummary());
    }

    /// <summary>
    /// Shows the threshold row's previous value when the slider differs from the reader's, and
    /// the count on the Bluetooth header.
    /// </summary>
    void RefreshThresholdSummary()
    {
        int counter = 0;
        if ((int)signalSliderTemplate.GetSliderValue() != configurationModel.Timeout)
        {
            counter++;
            thresholdChangedRow.IsVisible = true;
            thresholdPreviousLabel.Text = CaltaDor.Resources.Strings.settings_previous_value + "-" + configurationModel.Timeout + "dBm";
        }
        else
        {
            thresholdChangedRow.IsVisible = false;
        }
        sectionTwoHeader.SetCounter(counter.ToString());
    }

    /// <summary>
    /// Builds the packet the controls show (the inverse of ApplyConfiguration), stores it in Add
    /// mode and hands it to the NFC write (mode 2).
    /// </summary>
    async Task SaveAsync()
    {
        var packet = new ProtocolPacket();
        packet.Label = configuration.Label;
        packet.Description = configuration.Description;
        packet.ExpiresAt = configuration.ExpiresAt;
        packet.Payload = configuration.Payload;
        packet.Signature = configuration.Signature;
        packet.IsDirty = configuration.IsDirty;
        packet.IsRemote = configuration.IsRemote;
        packet.IsAsync = configuration.IsAsync;
        packet.IsSealed = configuration.IsSealed;
        packet.IsCompressed = configuration.IsCompressed;
        packet.IsValid = configuration.IsValid;
        packet.Status = configuration.Status;
        packet.CreatedAt = DateTime.Now;

        int.TryParse(RereadDelayEntry.Text, out int length);
        packet.Length = length;
        packet.Name = NameEntry.Text;
        packet.Timeout = (int)signalSliderTemplate.GetSliderValue();
        int.TryParse(readerAddressEntry.Text, out int priority);
        packet.Priority = priority;
        packet.IsEnabled = secureChannelSelector.GetSelectedIndex() == 1;
        int.TryParse(valueEntry.Text, out int mask);
        packet.Mask = mask;
        packet.IsHidden = TamperDetectionSwitch.IsToggled;
        packet.Kind = (ProtocolPacket.PacketKind)Index(backlightColorSelector);
        packet.IsReady = backlightConstantSwitch.IsToggled;
        packet.Retries = (int)backlightTimeSlider.GetSliderValue();
        packet.IsLocked = backlightSwitch.IsToggled;
        packet.IsVisible = keypadSoundSwitch.IsToggled;
        packet.Checksum = MapIndexToInt(Index(keypadFormatSelector));
        packet.Level = (ProtocolPacket.PacketLevel)MapIndexToInt(Index(bleModeSelector));
        packet.Offset = (int)BuzzerVolumeSlider.GetSliderValue();
        packet.Code = (byte)(MapIndexToByte(Index(flagSelectorA)) << 5 | MapIndexToByte(Index(flagSelectorC)) << 2);
        packet.Stride = (int)keypadSensitivitySlider.GetSliderValue();
        packet.Channel = (byte)(Index(dataSelectorLow) | Index(dataSelectorHigh) << 4);
        packet.Version = Index(bleSecurityLevelSelector) + 1;
        // The packed form of DecodeFlags: top bit set, sense in bit 6, type in bits 3-5, channel in bits 0-2.
        packet.Tag = (byte)(0x80 | (enableSwitch.IsToggled ? 0x40 : 0) | Index(sensorSelector) << 3 | Index(flagSelectorB));

        if (pageMode == "Add")
        {
            await DependencyService.Get<IDataStore<ProtocolPacket>>().UpdateItemAsync(packet);
        }
        DependencyService.Get<INfcSession>().SetConfiguration(packet);
        DependencyService.Get<INfcSession>().SetNfcMode(2);
    }

    // The picker's position, the first item while none is selected.
    static int Index(ItemPicker picker)
    {
        return Math.Max(picker.GetSelectedIndex(), 0);
    }

    // The inverse of MapIntToIndex.
    static int MapIndexToInt(int index)
    {
        return new[] { 4, 6, 8, 18, 26, 32 }[index];
    }

    // The inverse of MapByteToIndex.
    static byte MapIndexToByte(int index)
    {
        return new byte[] { 0, 0b00000111, 0b00000100, 0b00000010, 0b00000001 }[index];
    }
}
