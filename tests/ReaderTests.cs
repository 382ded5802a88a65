/*
 * Fakes NFC readers as tag files holding one record per line, and checks what the app shows when
 * one is held to the phone: the reader page with its labels, or the connection error. The status
 * bits decide which reader rows and buttons appear, and a tag is read only while NFC is on.
 */
using System.IO;
using Xunit;

public class ReaderTests
{
    /// <summary>A reader's tag file (README): serial number, firmware version, state JSON, live tamper value.</summary>
    public static string Tag(Device device, string name, params string[] records)
    {
        // Creates the storage folder if needed, so that a tag can be written before the app has
        // saved anything.
        string file = Path.Combine(Directory.CreateDirectory(device.Storage).FullName, name);
        File.WriteAllLines(file, records);
        return file;
    }

    // Bluetooth MAC C0:4B:B8:2C:C1:7F, Bluetooth firmware "BLE 1.2", every capability bit.
    public static string BluetoothReader(Device device) => Tag(device, "ble.txt", "SN-1001", "FW 2.4.1",
        "{\"Name\":\"Door 1\",\"Label\":\"OSDPv2\",\"Payload\":\"wEu4LMF/\",\"Signature\":\"QkxFIDEuMg==\",\"Status\":7}", "128");

    [Fact]
    public void TagOpensTheReaderPageOrTheConnectionError()
    {
        using var device = new Device();
        // Screen 2 is the reader page after the reader is held for 800 ms. Screen 6 is the error
        // for a file with a single record, 7 is after dismissing it, and 11 is the error when the
        // tag is removed before the wait ends.
        string[] screens = device.Run("tag " + BluetoothReader(device), "wait 800", "back", "wait 3000",
            "tag " + Tag(device, "note.txt", "hello"), "wait 800", "tap OK", "wait 3000",
            "tag " + BluetoothReader(device), "untag", "wait 800").Split("\n> ");

        Assert.Contains("page ReaderInfoPage", screens[2]);
        Assert.Contains("label SerialNumberLabel: SN-1001", screens[2]);
        Assert.Contains("label FirmwareVersionLabel: FW 2.4.1", screens[2]);
        Assert.Contains("label ProtocolLabel: OSDPv2", screens[2]);
        Assert.Contains("view connectionErrorPopup", screens[6]);
        Assert.DoesNotContain("view connectionErrorPopup", screens[7]);
        Assert.Contains("view connectionErrorPopup", screens[11]);
        Assert.DoesNotContain("page ReaderInfoPage", screens[11]);

        // Only while NFC is on does a held tag reach the app.
        string[] off = device.RunWith("--nfc off", "tap No", "tag " + BluetoothReader(device), "wait 800", "untag", "nfc on",
            "tag " + BluetoothReader(device), "wait 800").Split("\n> ");
        // off[3] is the wait with NFC off, and off[7] is the same tag after nfc on. With NFC
        // absent, switching it on does not let the tag through.
        Assert.DoesNotContain("page ReaderInfoPage", off[3]);
        Assert.Contains("page ReaderInfoPage", off[7]);
        Assert.DoesNotContain("page ReaderInfoPage", device.RunWith("--nfc absent", "tap OK", "nfc on", "tag " + BluetoothReader(device), "wait 800"));
    }

    [Fact]
    public void ReaderPageShowsTheRowsAndButtonsOfItsBitsAndSettings()
    {
        using var device = new Device();
        string bluetooth = Device.Last(device.Run("tag " + BluetoothReader(device), "wait 800"));
        // This reader has Status 0 and only a Label in its state JSON, for comparison with the
        // all-bits Bluetooth reader.
        string plain = Device.Last(device.Run("tag " + Tag(device, "wiegand.txt", "SN-2002", "FW 1.0.3", "{\"Label\":\"Wiegand\",\"Status\":0}", "40"), "wait 800"));

        foreach (string line in new[] { "label MACLabel: C0:4B:B8:2C:C1:7F", "label readerinfo_ble_firmware: BLE 1.2", "button btSettings",
            "button btConfigurationUpdate", "button fileTransferButton" })
            Assert.Contains(line, bluetooth);
        Assert.Contains("label ProtocolLabel: Wiegand", plain);
        // The settings button shows for both readers, while the Bluetooth rows and the update and
        // transfer buttons show only for the reader with status bits set.
        Assert.Contains("button btSettings", plain);
        foreach (string absent in new[] { "MACLabel", "readerinfo_ble_firmware", "btConfigurationUpdate", "fileTransferButton" })
            Assert.DoesNotContain(absent, plain);
    }
}
