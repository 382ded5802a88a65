// Example: a caller of the SymeriaMobileCommunication binding. It scans for a reader and reads its
// signal, connects and presents an ID, then activates and registers that ID, and tries an activation
// the ID service refuses. The reader is one the phone's radio hears (as the device host's
// `reader MAC RSSI` does); the login is enrolled with the ID service first, which issues its code.
//
//   dotnet run --project 001_part/example -- [READER-MAC] [RSSI] [LOGIN] [PHONE-MAC]
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Stand;
using SymeriaMobileCommunication;

class ScanPrinter : BroadcastReceiver
{
    public override void OnReceive(Context context, Intent intent)
    {
        Console.WriteLine("  broadcast " + intent.Action + ": ScannedRssi=" + intent.GetIntExtra("ScannedRssi", 0));
    }
}

static class Program
{
    const string ScanAction = "fi.symeria.SYMERIA_CODER_SCANNED";

    static string Hex(byte[] bytes) => bytes == null ? "(none)" : string.Concat(bytes.Select(b => b.ToString("X2")));

    static void Main(string[] args)
    {
        string reader = args.Length > 0 ? args[0] : "C4:7C:8D:6A:10:2F";
        int rssi = args.Length > 1 ? int.Parse(args[1]) : -58;
        string login = args.Length > 2 ? args[2] : "alice";
        string phone = args.Length > 3 ? args[3] : "02:00:00:00:00:01";
        var context = Application.Context;
        context.RegisterReceiver(new ScanPrinter(), new IntentFilter(ScanAction));

        var comm = new MobileCommunication();
        comm.InitializeWithScanAction(context, 5, false, ScanAction);
        Console.WriteLine("scan:");
        comm.StartScan(true);
        Phone.Hear(reader, rssi);
        Console.WriteLine("  signal of " + reader + ": " + comm.GetSignalStrength(reader));
        Console.WriteLine("  devices in range: " + string.Join(", ", comm.GetDevicesInRange(1000)));
        comm.StartScan(false);

        Console.WriteLine("connect:");
        comm.Connect(login, new[] { reader }, new byte[0], new byte[0], true);
        Console.WriteLine("  last connected reader: " + comm.LastConnectedReader + ", busy: " + comm.IsBusy());
        comm.ControlActivity.DefineDefaultParameters(reader, new byte[] { 0x05, (byte)(-rssi) });
        Console.WriteLine("  custom parameters of " + reader + ": " + Hex(comm.GetCustomParameters(reader)));

        Console.WriteLine("activate " + login + ":");
        string code = fi.symeria.mobilecommunication.IdService.Enroll(login);
        Print(comm.ActivateId(code, phone, login));
        var registered = comm.RegisterId(phone, login);
        Console.WriteLine("register " + login + ": success " + registered.Success + (registered.Success ? "" : ", " + registered.FailInfo));

        Console.WriteLine("activate mallory (not enrolled):");
        Print(comm.ActivateId("123456", phone, "mallory"));
        comm.Close();
    }

    static void Print(ActivateStatus status)
    {
        Console.WriteLine("  success: " + status.GetSuccess() + ", error: " + status.GetErrorCode().Name());
        if (!status.GetSuccess())
            return;
        Console.WriteLine("  application id: " + status.GetApplicationId() + ", host: " + status.GetHostName());
        Console.WriteLine("  token: " + status.GetToken() + ", key: " + status.GetEncryptionKey());
        Console.WriteLine("  uuid: " + status.GetUuidFromHost() + " (" + status.GetUuidType().Name() + ", " + status.GetUuidLengthInBits().IntValue() + " bits)");
    }
}
