/*
 * Covers the ways a key reaches the PIN page (camera scan, gallery picture and link) and what
 * follows: the PIN check, and storing, listing and deleting keys. Pictures are drawn by QrPicture
 * into the device's storage, and screens are split on "\n> " with index 0 as the start screen.
 */
using System;
using System.IO;
using Xunit;

public class QrKeyTests
{
    /// <summary>
    /// These are the three commands that store a key: open it by link, type its PIN and confirm.
    /// </summary>
    static string[] Store(string key, string pin) => new[] { "link " + key, "type PINCodeEntry " + pin, "tap OK" };

    [Fact]
    public void CameraScanOpensThePinPage()
    {
        using var device = new Device();
        string picture = QrPicture.Draw(device.Storage, "front.bmp", Keys.FrontDoor);
        string[] screens = device.Run("tap btCamera", "camera " + picture, "back").Split("\n> ");

        Assert.Contains("page ZXingScannerPage", screens[1]);
        Assert.Contains("page PinCodePage", screens[2]);
        // The code stays in view for more than one frame: one PIN page opens, and back leaves it for Home.
        Assert.Contains("page HomePage", screens[3]);
    }

    [Fact]
    public void GalleryPictureOpensThePinPage()
    {
        using var device = new Device();
        string picture = QrPicture.Draw(Path.Combine(device.Storage, "pictures"), "garage.bmp", Keys.Garage);
        string output = device.Run("tap btGallery", "pick " + picture, "type PINCodeEntry 4321", "done PINCodeEntry");

        Assert.Contains("activity started: android.intent.action.GET_CONTENT", output);
        // "done" on the PIN entry confirms like tap OK, and the right PIN returns to Home with
        // this toast.
        Assert.Contains("toast: toastfaild_symeria", Device.Last(output));
        Assert.Contains("page HomePage", Device.Last(output));

        // A picture with no code in it (the same one, all white) opens no PIN page.
        byte[] white = File.ReadAllBytes(picture);
        // Bytes from 54 on are the pixels after the header that QrPicture writes, so the header
        // stays valid and only the image turns white.
        Array.Fill(white, (byte)255, 54, white.Length - 54);
        File.WriteAllBytes(picture, white);
        Assert.DoesNotContain("PinCodePage", device.Run("tap btGallery", "pick " + picture));
    }

    [Fact]
    public void LinkOpensThePinPage()
    {
        using var device = new Device();
        Assert.Contains("page PinCodePage", Device.Last(device.Run("link " + Keys.FrontDoor)));
    }

    [Fact]
    public void PinCheckAcceptsOnlyTheRightPinOfAnUnexpiredKey()
    {
        using var device = new Device();
        // Screen 2 is OK with no PIN, 4 is after abcd, 6 is after 1235 and 8 is after the right
        // 1234. Screens 9 to 11 open an expired key and give it the right PIN, which is still
        // refused, so the PIN page stays.
        string output = device.Run("link " + Keys.FrontDoor, "tap OK", "type PINCodeEntry abcd", "tap OK", "type PINCodeEntry 1235", "tap OK",
            "type PINCodeEntry 1234", "tap OK", "link " + Keys.OldOffice, "type PINCodeEntry 1234", "tap OK");
        string[] screens = output.Split("\n> ");

        foreach (int wrong in new[] { 2, 4, 6, 11 })
            Assert.Contains("label input_error_text: Confirm PIN does not match the Pin Number.", screens[wrong]);
        Assert.Contains("toast: toastfaild_symeria", screens[8]);
        Assert.Contains("page HomePage", screens[8]);
        Assert.Contains("page PinCodePage", screens[11]);
    }

    [Fact]
    public void StoredKeysAreListedAfterARestart()
    {
        using var device = new Device();
        // Each Run is a separate session, so the list shown in the third run holds keys kept from
        // the first two.
        device.Run(Store(Keys.FrontDoor, "1234"));
        device.Run(Store(Keys.Garage, "4321"));
        string list = Device.Last(device.Run("menu QR Codes"));

        Assert.Contains("label: Garage\n    label: Expiration\n    label: 06/30/2099", list);
        Assert.Contains("label: Front door\n    label: Expiration\n    label: 12/30/2099", list);
    }

    [Fact]
    public void DeleteAsksAndRemovesTheKey()
    {
        using var device = new Device();
        device.Run(Store(Keys.FrontDoor, "1234"));
        // Garage is stored inside this run so that its screens count. Screen 4 is the list, 6 is
        // the first Delete's question and 7 is after Cancel. A second Delete at 8 asks again, and
        // the Delete at 9 confirms it.
        string[] screens = device.Run(Store(Keys.Garage, "4321")[0], Store(Keys.Garage, "4321")[1], "tap OK", "menu QR Codes",
            "tap Garage", "tap Delete", "tap Cancel", "tap Delete", "tap Delete").Split("\n> ");

        Assert.Contains("Are you sure you want to permanently delete this QR code? Garage?", screens[6]);
        Assert.Contains("label: Garage", screens[7]);
        Assert.Contains("toast: toastsuccess_symeria", screens[9]);
        Assert.DoesNotContain("Garage", screens[9]);
        Assert.Contains("label: Front door", screens[9]);
    }
}
