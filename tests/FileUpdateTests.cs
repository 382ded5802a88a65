/*
 * Drives the reader page's firmware and configuration-file update through Device command scripts.
 * Prepare writes a Bluetooth reader's tag and random files into the phone storage and returns the
 * three commands that hold and release that tag, after which the page's buttons are tapped. Pick
 * answers the document picker with a file path, and Copy gives where the app keeps its copy of a
 * picked file. Output is split at each prompt with nothing skipped, so index k is the screen after
 * command k, with commands 1 to 3 coming from Prepare. Transfers go to the tag file ble.txt, whose
 * lines from the fifth on hold the hex blocks written.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Firmware and configuration file update (issue 7): the reader page's firmware button (.bin) or
/// configuration-file button (.cfg) opens the update page; files are picked, listed, selected,
/// deleted and transferred to the reader's tag.
/// </summary>
public class FileUpdateTests
{
    /// <summary>Writes the reader's tag and the files (name, size) into the phone's folder.</summary>
    static string[] Prepare(Device device, params (string name, int size)[] files)
    {
        string tag = ReaderTests.BluetoothReader(device);
        // The fixed seed 7 gives the same file contents on every run.
        var random = new Random(7);
        foreach (var (name, size) in files)
        {
            byte[] bytes = new byte[size];
            random.NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(device.Storage, name), bytes);
        }
        return new[] { "tag " + tag, "wait 800", "untag" };
    }

    static string Pick(Device device, string name) => "pick " + Path.Combine(device.Storage, name);

    /// <summary>
    /// Picked files are copied under the app's external files folder, into "Firmware files" or
    /// "Configuration files" by kind.
    /// </summary>
    static string Copy(Device device, string folder, string name) =>
        Path.Combine(device.Storage, "external/Android/data/caltador.droid/files", folder, name);

    [Fact]
    public void PickCopiesTheFileAndSelectsTheNewestOrRefusesTheWrongKind()
    {
        using var device = new Device();
        string[] open = Prepare(device, ("a.bin", 300), ("b.bin", 100), ("c.cfg", 50));
        string[] firmware = device.Run(open.Concat(new[] { "tap fileTransferButton", "tap btSearchFile", Pick(device, "a.bin"),
            "tap btSearchFile", Pick(device, "b.bin"), "tap btSearchFile", Pick(device, "c.cfg") }).ToArray()).Split("\n> ");
        string[] configuration = device.Run(open.Concat(new[] { "tap btConfigurationUpdate", "tap btSearchFile", Pick(device, "c.cfg"),
            "tap btSearchFile", Pick(device, "a.bin") }).ToArray()).Split("\n> ");

        // Index 5 follows the first btSearchFile, which opens the document picker with the
        // firmware title.
        Assert.Contains("activity started: android.intent.action.OPEN_DOCUMENT (Select Firmware File)", firmware[5]);
        Assert.Contains("label selectedConfigurationLabel: a.bin", firmware[6]);
        // The most recently picked file becomes the selection, and a selected file shows the
        // delete button.
        Assert.Contains("label selectedConfigurationLabel: b.bin", firmware[8]);
        Assert.Contains("image deleteButton", firmware[8]);
        // A .cfg picked for firmware is refused with notification2; the selection stays b.bin and
        // the file is not copied.
        Assert.Contains("toast: notification2", firmware[10]);
        Assert.Contains("label selectedConfigurationLabel: b.bin", firmware[10]);
        Assert.Equal(File.ReadAllBytes(Path.Combine(device.Storage, "a.bin")), File.ReadAllBytes(Copy(device, "Firmware files", "a.bin")));
        Assert.False(File.Exists(Copy(device, "Firmware files", "c.cfg")));

        Assert.Contains("activity started: android.intent.action.OPEN_DOCUMENT (Select CFG File)", configuration[5]);
        Assert.Contains("label selectedConfigurationLabel: c.cfg", configuration[6]);
        // The newline after notification keeps this from matching notification2: a .bin picked for
        // configuration is refused with the other message.
        Assert.Contains("toast: notification\n", configuration[8]);
        Assert.True(File.Exists(Copy(device, "Configuration files", "c.cfg")));
        Assert.False(File.Exists(Copy(device, "Configuration files", "a.bin")));
    }

    [Fact]
    public void TappingAFileSelectsItAndTappingItAgainClearsTheSelection()
    {
        using var device = new Device();
        string[] open = Prepare(device, ("a.cfg", 60), ("b.cfg", 40));
        string[] screens = device.Run(open.Concat(new[] { "tap btConfigurationUpdate", "tap btSearchFile", Pick(device, "a.cfg"),
            "tap btSearchFile", Pick(device, "b.cfg"), "tap a.cfg", "tap a.cfg" }).ToArray()).Split("\n> ");

        Assert.Contains("label: a.cfg", screens[8]);
        Assert.Contains("label: b.cfg", screens[8]);
        Assert.Contains("label selectedConfigurationLabel: b.cfg", screens[8]);
        // Tapping a listed file selects it; tapping the selected file again clears the selection
        // to "-" and hides the delete button.
        Assert.Contains("label selectedConfigurationLabel: a.cfg", screens[9]);
        Assert.Contains("image deleteButton", screens[9]);
        Assert.Contains("label selectedConfigurationLabel: -", screens[10]);
        Assert.DoesNotContain("image deleteButton", screens[10]);
    }

    [Fact]
    public void DeleteAsksThenRemovesTheFileFromTheListAndTheFolder()
    {
        using var device = new Device();
        string[] open = Prepare(device, ("a.bin", 60), ("b.bin", 40));
        string[] screens = device.Run(open.Concat(new[] { "tap fileTransferButton", "tap btSearchFile", Pick(device, "a.bin"),
            "tap btSearchFile", Pick(device, "b.bin"), "tap deleteButton", "tap Cancel", "tap deleteButton", "tap Delete" }).ToArray()).Split("\n> ");

        // The confirmation names the selected file, b.bin, the latest pick.
        Assert.Contains("label label_confirm_delete: Are you sure you want to delete the firmware file? b.bin?", screens[9]);
        // Cancel on screen 10 leaves the list unchanged.
        Assert.DoesNotContain("label_confirm_delete", screens[10]);
        Assert.Contains("label: b.bin", screens[10]);
        Assert.Contains("toast: toaste_epc_same", screens[12]);
        Assert.Contains("label selectedConfigurationLabel: -", screens[12]);
        Assert.Contains("label: a.bin", screens[12]);
        Assert.DoesNotContain("label: b.bin", screens[12]);
        Assert.False(File.Exists(Copy(device, "Firmware files", "b.bin")));
    }

    [Fact]
    public void TransferWritesTheFileToTheTagInBlocksWithProgress()
    {
        using var device = new Device();
        string[] open = Prepare(device, ("a.bin", 300), ("c.cfg", 150));
        string tag = "tag " + Path.Combine(device.Storage, "ble.txt");
        string[] firmware = device.Run(open.Concat(new[] { "tap fileTransferButton", "tap btSearchFile", Pick(device, "a.bin"),
            "wait 3000", tag, "wait 2500" }).ToArray()).Split("\n> ");
        // The transferred data starts at the tag file's fifth line, one hex block per line.
        string[] blocks = File.ReadAllLines(Path.Combine(device.Storage, "ble.txt")).Skip(4).ToArray();
        Assert.Contains("toast: toaste_epc\n", firmware[9]);
        Assert.Contains("page HomePage", firmware[9]);
        Assert.Equal(Convert.ToHexString(File.ReadAllBytes(Path.Combine(device.Storage, "a.bin"))), string.Concat(blocks));
        // 300 bytes are 600 hex digits: two blocks of 256 digits (128 bytes each) and a last block
        // of 88 (44 bytes).
        Assert.Equal(new[] { 256, 256, 88 }, blocks.Select(block => block.Length));

        // Writes the reader's tag again before the configuration run; the returned path is not
        // used.
        ReaderTests.BluetoothReader(device);
        string configuration = device.Run(open.Concat(new[] { "tap btConfigurationUpdate", "tap btSearchFile", Pick(device, "c.cfg"),
            "wait 3000", tag, "wait 2000" }).ToArray());
        // A configuration transfer ends with its own toast, unlike firmware's toaste_epc.
        Assert.Contains("toast: File transferred.", Device.Last(configuration));
        // The 150-byte file, 300 hex digits, is compared as a whole.
        Assert.Equal(Convert.ToHexString(File.ReadAllBytes(Path.Combine(device.Storage, "c.cfg"))),
            string.Concat(File.ReadAllLines(Path.Combine(device.Storage, "ble.txt")).Skip(4)));
    }

    [Fact]
    public void TakingTheTagAwayMidTransferShowsConnectionLostAndCancelHidesIt()
    {
        using var device = new Device();
        // 4000 bytes make 8000 hex digits, or 32 blocks (31 of 256 and one of 64), so the transfer
        // is still running 1.5 s after the tag is held.
        string[] open = Prepare(device, ("big.bin", 4000));
        string tag = "tag " + Path.Combine(device.Storage, "ble.txt");
        string[] screens = device.Run(open.Concat(new[] { "tap fileTransferButton", "tap btSearchFile", Pick(device, "big.bin"),
            "wait 3000", tag, "wait 1500", "untag", "wait 4500", "tap Cancel", tag, "untag", "wait 4500" }).ToArray()).Split("\n> ");

        // The pattern admits 1% to 99% only, since neither 0% nor 100% match, so the transfer is
        // under way.
        Assert.Matches(@"label label_percentage: [1-9]\d?%", screens[9]);
        Assert.Contains("label label_update_fw_header: Updating your reader", screens[9]);
        // Screen 11 follows the 4.5 s wait after untag.
        Assert.Contains("label label_update_fw_header: Connection with reader lost", screens[11]);
        // Cancel on screen 12 closes the update view and stays on the update page.
        Assert.DoesNotContain("label_update_fw_header", screens[12]);
        Assert.Contains("page UpdateConfigurationPage", screens[12]);
        // Taken away before the first block is written.
        Assert.Contains("label label_update_fw_header: Connection with reader lost", screens[15]);
    }
}
