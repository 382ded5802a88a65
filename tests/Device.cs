using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>
/// Runs the app on the device (stubs/AndroidHost) as a user would: its own phone storage folder,
/// one command a line on standard input, the screens it prints as text.
/// </summary>
public sealed class Device : IDisposable
{
    public string Storage { get; } = Path.Combine(Path.GetTempPath(), "caltador-test-" + Guid.NewGuid().ToString("N"));

    public string Run(params string[] commands) => RunWith("", commands);

    /// <summary>Starts the app with the device's start options (e.g. "--nfc off"), runs the commands and quits.</summary>
    public string RunWith(string options, params string[] commands)
    {
        string host = Path.Combine(AppContext.BaseDirectory, "AndroidHost.dll");
        var start = new ProcessStartInfo("dotnet", "\"" + host + "\" " + options)
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
            UseShellExecute = false,
        };
        start.Environment["CALTADOR_PHONE_STORAGE"] = Storage;
        using var process = Process.Start(start);
        var error = process.StandardError.ReadToEndAsync();
        foreach (string command in commands.Append("quit"))
            process.StandardInput.WriteLine(command);
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        Assert.True(process.WaitForExit(120000), "the device did not quit");
        return output;
    }

    /// <summary>The screen printed after the last command before quit.</summary>
    public static string Last(string output)
    {
        string[] screens = output.Split("\n> ");
        return screens[screens.Length - 2];
    }

    public void Dispose()
    {
        if (Directory.Exists(Storage))
            Directory.Delete(Storage, true);
    }
}
