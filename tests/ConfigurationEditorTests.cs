/*
 * Drives the app through Device as a user would, with one command script per run, and checks the
 * text of the screens it prints. Each test writes a reader tag from one of the two JSON
 * configurations with Tag, opens the editor from the reader page with Editor, and reads either the
 * last screen (Device.Last) or every screen in order (Screens). The JSON values appear in the
 * editor's fields: Priority as the reader address, Mask as the tamper value entry, Length as the
 * reread delay and Timeout as the signal slider. Each Run starts a new app process on the same
 * phone storage, which is how the tests check what persists.
 */
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// The reader configuration editor, opened from the reader page's settings button, for an OSDPv2
/// reader with Bluetooth and a Wiegand reader without (its all-zero MAC).
/// </summary>
public class ConfigurationEditorTests
{
    const string Osdp = "{\"Name\": \"Door 1\", \"Label\": \"OSDPv2\", \"Payload\": \"wEu4LMF/\", \"Signature\": \"QkxFIDEuMg==\", \"Version\": 2, \"Length\": 5, \"Timeout\": 70, "
        + "\"Priority\": 3, \"IsEnabled\": true, \"IsHidden\": true, \"Mask\": 40, \"Kind\": 1, \"Retries\": 10, \"IsLocked\": true, \"Offset\": 7, \"Stride\": 5, "
        + "\"IsVisible\": true, \"IsValid\": true, \"IsRemote\": true, \"IsDirty\": true, \"IsCompressed\": true}";
    const string Wiegand = "{\"Name\": \"Gate\", \"Label\": \"Wiegand\", \"Payload\": \"AAAAAAAA\", \"Version\": 1, \"Length\": 3, \"Timeout\": 60, "
        + "\"Checksum\": 26, \"Tag\": 201, \"Code\": 136, \"IsValid\": true, \"IsAsync\": true, \"Mask\": 10}";
    /// <summary>
    /// The MAC named in the readings of the Bluetooth test; the editor shows their RSSI while the
    /// OSDP tag is held.
    /// </summary>
    const string Mac = "C0:4B:B8:2C:C1:7F";

    /// <summary>
    /// The "128" given last here is the live tamper value that LiveTamperValueComesFromTheHeldTag
    /// expects to read from the held tag.
    /// </summary>
    static string Tag(Device device, string state) => ReaderTests.Tag(device, "tag.txt", "SN-1001", "FW 2.4.1", state, "128");

    /// <summary>Holds the tag, opens the editor from the reader page, then the commands: screen k is after command k.</summary>
    static string[] Editor(string tag, params string[] commands) =>
        new[] { "tag " + tag, "wait 800", "tap btSettings" }.Concat(commands).ToArray();

    /// <summary>
    /// Drops the first three pieces of the split output, so index 0 is the screen after tap
    /// btSettings and index k is the screen after the k-th given command.
    /// </summary>
    static string[] Screens(string output) => output.Split("\n> ").Skip(3).ToArray();

    /// <summary>
    /// Sixteen readings of one RSSI for the OSDP reader's MAC; the Bluetooth test checks the screen
    /// after the sixteenth.
    /// </summary>
    static string[] Readings(int rssi) => Enumerable.Repeat("reader " + Mac + " " + rssi, 16).ToArray();

    [Fact]
    public void ShowsTheReadersConfigurationInItsSections()
    {
        using var device = new Device();
        string osdp = Device.Last(device.Run(Editor(Tag(device, Osdp))));
        foreach (string shown in new[] { "page ConfigurationsEditPage", "label ConfigHeaderTitle: OSDP", "entry readerAddressEntry: 3", "picker secureChannelSelector: Secure mode",
            "entry NameEntry: Door 1", "slider customSlider: 70", "label signalValueLabel: -70dBm ≈ 60cm", "entry RereadDelayEntry: 5", "view BuzzerVolumeSection",
            "switch TamperDetectionSwitch: on", "entry valueEntry: 40", "picker backlightColorSelector: Green", "switch backlightSwitch: on", "view KeypadSection" })
            Assert.Contains(shown, osdp);
        // Nothing has been changed yet, so no change count is shown.
        Assert.DoesNotContain("WiegandSection", osdp);
        Assert.DoesNotContain("ConfigChangesIndicator", osdp);

        // For the Wiegand reader, the protocol, Bluetooth threshold and buzzer sections are left
        // out.
        string wiegand = Device.Last(device.Run(Editor(Tag(device, Wiegand))));
        foreach (string shown in new[] { "view WiegandSection", "picker sensorSelector: Green", "picker flagSelectorA: Red wire override",
            "picker flagSelectorB: Green", "picker flagSelectorC: Green wire override", "switch enableSwitch: on", "picker keypadFormatSelector: 26 bit (6x4)",
            "entry NameEntry: Gate", "switch TamperDetectionSwitch: off" })
            Assert.Contains(shown, wiegand);
        Assert.DoesNotContain("ProtocolSection", wiegand);
        Assert.DoesNotContain("BleThresholdSection", wiegand);
        Assert.DoesNotContain("BuzzerVolumeSection", wiegand);
        Assert.DoesNotContain("ConfigChangesIndicator", wiegand);

        // Flag code 5 is code 4 with the sense off: LED off, red sensor.
        string code5 = Device.Last(device.Run(Editor(Tag(device, Wiegand.Replace("\"Tag\": 201", "\"Tag\": 5")))));
        foreach (string shown in new[] { "picker flagSelectorB: Off", "picker sensorSelector: Red", "switch enableSwitch: off" })
            Assert.Contains(shown, code5);
    }

    [Fact]
    public void ChangesShowTheCountAndThePreviousValue()
    {
        using var device = new Device();
        // Screens are indexed by command: osdp[1] follows the select and osdp[6] follows the
        // tamper arrow.
        string[] osdp = Screens(device.Run(Editor(Tag(device, Osdp), "select secureChannelSelector Installation mode", "tap ReaderAddressArrowRight",
            "slide signalSliderTemplate 95", "toggle backlightSwitch", "type valueEntry 300", "tap TamperDetectionSwitchArrowRight")));

        Assert.Contains("label secureChannelSelectorOverlayLabel: Previous SelectionSecure mode", osdp[1]);
        Assert.Contains("label readerAddressEntryOverlayLabel: Previous Value:3", osdp[2]);
        // Two edits, the secure channel and the address, give the count 2.
        Assert.Contains("ConfigChangesIndicator:  2Value Changes", osdp[2]);
        // A slider at 95 reads -95dBm ≈ 11m, where 70 read -70dBm ≈ 60cm.
        Assert.Contains("label signalValueLabel: -95dBm ≈ 11m", osdp[3]);
        Assert.Contains("label thresholdPreviousLabel: Previous Value:-70dBm", osdp[3]);
        Assert.Contains("label backlightPreviousLabel: Previous SelectionOn", osdp[4]);
        // The tamper threshold takes 1..255: 300 puts the previous text back.
        Assert.Contains("entry valueEntry: 40", osdp[5]);
        // The rejected 300 left the entry at 40, so the arrow gives 41 while the previous value
        // stays 40.
        Assert.Contains("entry valueEntry: 41", osdp[6]);
        Assert.Contains("label TamperThresholdPreviousOptionOverlayLabel: Previous Value:40", osdp[6]);

        string[] wiegand = Screens(device.Run(Editor(Tag(device, Wiegand), "select sensorSelector Red", "toggle enableSwitch",
            "slide keypadSensitivitySlider 9", "toggle TamperDetectionSwitch", "type valueEntry 0")));
        Assert.Contains("label sensorSelectorOverlayLabel: Previous SelectionGreen", wiegand[1]);
        Assert.Contains("label enableSwitchOverlayLabel: Previous SelectionOn", wiegand[2]);
        Assert.Contains("ConfigChangesIndicator:  2Value Changes", wiegand[2]);
        // Sliding the keypad sensitivity shows its value, 9, in a popup.
        Assert.Contains("label PopupNumber: 9", wiegand[3]);
        Assert.Contains("label TamperDetectionPreviousOptionOverlayLabel: Previous SelectionOff", wiegand[4]);
        // Zero is below the range: the entry becomes 1.
        Assert.Contains("entry valueEntry: 1", wiegand[5]);
    }

    [Fact]
    public void SaveWritesTheConfigurationIntoTheHeldTag()
    {
        using var device = new Device();
        string tag = Tag(device, Osdp);
        // After Save the same tag is held again, and the record is then read back from that tag
        // file's fifth line (index 4).
        string output = device.Run(Editor(tag, "type NameEntry Front", "slide signalSliderTemplate 90", "tap RereadDelayArrowRight",
            "select secureChannelSelector Installation mode", "toggle TamperDetectionSwitch", "tap Save", "wait 3000", "tag " + tag, "wait 1000", "back"));

        // Version 2, name "Front", length 6, timeout 90, as AccountStore.Serialize makes them.
        Assert.Equal("010102020546726F6E7403010604015A", File.ReadAllLines(tag)[4]);
        // The popup is on the screen after back, the last command.
        Assert.Contains("view readerConfiguredPopup", Device.Last(output));

        tag = Tag(device, Wiegand);
        output = device.Run(Editor(tag, "type NameEntry Side", "tap RereadDelayArrowLeft", "select sensorSelector Red", "toggle enableSwitch",
            "slide keypadSensitivitySlider 9", "tap Save", "wait 3000", "tag " + tag, "wait 1000", "back"));
        // The Wiegand reader's record is read from the fifth line of its tag file as well.
        Assert.Equal("01010102045369646503010204013C", File.ReadAllLines(tag)[4]);
        Assert.Contains("view readerConfiguredPopup", Device.Last(output));
    }

    [Fact]
    public void SavedConfigurationsLoadIntoTheEditorAndStayDeletedAfterARestart()
    {
        using var device = new Device();
        string tag = Tag(device, Osdp);
        // The saved configurations are written into the phone's securestorage folder as a JSON
        // array before the app runs.
        Directory.CreateDirectory(Path.Combine(device.Storage, "securestorage"));
        File.WriteAllText(Path.Combine(device.Storage, "securestorage", "configurations"),
            "[{\"Name\": \"Lobby\", \"Label\": \"OSDPv2\", \"Timeout\": 100, \"Priority\": 12, \"Mask\": 99, \"IsHidden\": true}, {\"Name\": \"Back\", \"Label\": \"OSDPv2\"}]");

        // Row 1 opens Lobby, whose Priority 12 and Mask 99 then fill the address and tamper value.
        string[] load = Screens(device.Run(Editor(tag, "tap Load", "tap row 1")));
        Assert.Contains("page ConfigurationsListPage", load[1]);
        Assert.Contains("label: Lobby", load[1]);
        Assert.Contains("label: Back", load[1]);
        Assert.Contains("page ConfigurationsEditPage", load[2]);
        Assert.Contains("entry NameEntry: Lobby", load[2]);
        Assert.Contains("entry readerAddressEntry: 12", load[2]);
        Assert.Contains("entry valueEntry: 99", load[2]);
        // The previous value is still the held reader's address 3, so a loaded configuration
        // counts as a change to that reader.
        Assert.Contains("label readerAddressEntryOverlayLabel: Previous Value:3", load[2]);

        // Index 3 is the screen after Remove: the app asks before deleting, and Yes confirms.
        Assert.Contains("alert: Delete Configuration", Screens(device.Run(Editor(tag, "tap Load", "tap Back", "tap Remove", "tap Yes")))[3]);
        // A new run, and so a new app process on the same storage, lists Lobby without Back, so
        // the deletion was stored.
        string list = Device.Last(device.Run(Editor(tag, "tap Load")));
        Assert.Contains("label: Lobby", list);
        Assert.DoesNotContain("label: Back", list);
    }

    [Fact]
    public void LiveTamperValueComesFromTheHeldTag()
    {
        using var device = new Device();
        string tag = Tag(device, Osdp);
        // Screen 1 follows the first SHOW, screen 4 the wait after the tag is held, 5 the live
        // value button, 6 the second SHOW and 7 Cancel.
        string[] screens = Screens(device.Run(Editor(tag, "tap SHOW", "wait 3000", "tag " + tag, "wait 1000", "tap liveValueButton", "tap SHOW", "tap Cancel")));

        Assert.Contains("view liveValuePanel", screens[1]);
        Assert.Contains("label liveValueLabel: 128", screens[4]);
        Assert.Contains("slider liveValueSlider: 0.5", screens[4]);
        Assert.Contains("button liveValueButton: Save (128)", screens[4]);
        Assert.DoesNotContain("view liveValuePanel", screens[5]);
        // Saving the live value closes the panel and puts 128 into the tamper value entry, while
        // Cancel on screen 7 only closes it.
        Assert.Contains("entry valueEntry: 128", screens[5]);
        Assert.Contains("view liveValuePanel", screens[6]);
        Assert.DoesNotContain("view liveValuePanel", screens[7]);
    }

    [Fact]
    public void BluetoothSignalShowsTheReadersRssi()
    {
        using var device = new Device();
        // The -60 readings are commands 1 to 16, the 6 s wait is 17, the -70 readings 18 to 33,
        // Bluetooth off 34 and on 35, and the -80 readings 36 to 51.
        string[] commands = Readings(-60).Append("wait 6000").Concat(Readings(-70)).Append("bluetooth off").Append("bluetooth on").Concat(Readings(-80)).ToArray();
        string[] screens = Screens(device.Run(Editor(Tag(device, Osdp), commands)));

        Assert.Contains("label rssiLabel: Realtime RSSI: -60", screens[16]);
        // After six seconds with no readings, the signal shows as off.
        Assert.Contains("label signalStatusLabel: Signal Off", screens[17]);
        Assert.Contains("label rssiLabel: Realtime RSSI: -70", screens[33]);
        // Turning Bluetooth off removes the RSSI label and leaves the status label.
        Assert.DoesNotContain("rssiLabel", screens[34]);
        Assert.Contains("label signalStatusLabel", screens[34]);
        Assert.Contains("label rssiLabel: Realtime RSSI: -80", screens[51]);
    }
}
