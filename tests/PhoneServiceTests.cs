/*
 * Drives the app through the Device harness and checks phone-level behaviour: the NFC status line
 * on each page's title bar, the start-up prompts when NFC is off or missing, the back button, the
 * bar colours and the location prompt. Each Run or RunWith returns its screens joined by "\n> ".
 * Index 0 is the start screen, and index n is the screen after the nth command.
 */
using Xunit;

public class PhoneServiceTests
{
    const string NfcOn = "label NFCstatusLabel: Hold your reader near your phone antenna.";
    const string NfcOff = "label NFCstatusLabel: Your device NFC is turned off.";

    [Fact]
    public void NfcSwitchUpdatesEveryTitleBar()
    {
        using var device = new Device();
        // screens[3] is the QR Codes page, still showing NFC on. screens[4] checks that a switch
        // made there updates that page's bar, not only Home's.
        string[] screens = device.Run("nfc off", "nfc on", "menu QR Codes", "nfc off").Split("\n> ");

        Assert.Contains(NfcOn, screens[0]);
        Assert.Contains(NfcOff, screens[1]);
        Assert.Contains(NfcOn, screens[2]);
        Assert.Contains(NfcOff, screens[4]);
    }

    [Fact]
    public void StartingWithNfcOffOrAbsentTellsTheUser()
    {
        using var device = new Device();
        // The leading "--nfc off" is a start option, not a command, so off[1] is after tap No and
        // off[3] is after back, which leaves the app.
        string[] off = device.RunWith("--nfc off", "tap No", "nfc on", "back").Split("\n> ");
        string absent = device.RunWith("--nfc absent");

        Assert.Contains("toast: Turn on NFC.", off[0]);
        Assert.Contains("view nfcOffPopup", off[0]);
        Assert.DoesNotContain("view nfcOffPopup", off[1]);
        Assert.Contains("home screen", off[3]);
        Assert.Contains("alert: Nfc configuration disabled | This phone has no nfc. | [OK]", absent);

        string yes = device.RunWith("--nfc off", "tap Yes");
        Assert.Contains("activity started: android.settings.NFC_SETTINGS", Device.Last(yes));
    }

    [Fact]
    public void BackReturnsToTheStartPageAndLeavesFromHome()
    {
        using var device = new Device();
        // Back from About and from QR Codes both land on Home (screens 2 and 4), and a further
        // back from Home leaves the app (screens[5]).
        string[] screens = device.Run("menu About", "back", "menu QR Codes", "back", "back").Split("\n> ");

        Assert.Contains("page HomePage", screens[2]);
        Assert.Contains("page HomePage", screens[4]);
        Assert.Contains("home screen", screens[5]);
    }

    [Fact]
    public void PagesSetTheBarColoursOfTheirColorKeys()
    {
        using var device = new Device();
        Assert.Contains("bars: status #FF35383C navigation #FF35383C", device.Run("menu About"));
    }

    [Fact]
    public void GpsOffAtStartAsksToTurnOnLocation()
    {
        using var device = new Device();
        Assert.Contains("dialog: For a better experience, turn on device location", device.RunWith("--gps off"));
        Assert.DoesNotContain("turn on device location", device.RunWith("--gps on"));
    }
}
