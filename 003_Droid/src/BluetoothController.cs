using System;

using Xamarin.Forms;
using Android.Content;
using Android.Bluetooth;
using Android.OS;
using SymeriaMobileCommunication;
using Android.OS.Storage;
using static Android.Bluetooth.BluetoothClass;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(BluetoothController))]

class BluetoothController : IBluetoothService
{
    private Context context;
    private BluetoothManager bluetoothManager;
    MobileCommunication Bluetooth;
    private BluetoothStateReceiver stateReceiver;
    public BluetoothController()
    {
        this.context = Android.App.Application.Context;
        Bluetooth = new MobileCommunication();
        this.bluetoothManager = (BluetoothManager)Android.App.Application.Context.GetSystemService("bluetooth");
        this.stateReceiver = new BluetoothStateReceiver();
        SetStateListening(true);
    }

    public void RequestPermissions()
    {
        // Bluetooth scan and connect are runtime permissions only from Android 12 (API S).
        if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.S)
            Permissions.RequestAsync<BluetoothScanPermission>();
    }

    public void SetStateListening(bool register)
    {
        if (register)
        {
            this.context.RegisterReceiver(this.stateReceiver,
                                         new IntentFilter("android.bluetooth.adapter.action.STATE_CHANGED"));
        }
        else
        {
            // UnregisterReceiver throws if the receiver is not registered; that case is ignored.
            try
            {
                this.context.UnregisterReceiver(this.stateReceiver);
            }
            catch
            {
            }
        }
    }

    public bool IsBluetoothEnabled()
    {
        bool status;
        try
        {
            // Adapter is null on devices without Bluetooth, so this reports false.
            status = this.bluetoothManager.Adapter.IsEnabled;
        }
        catch (Exception)
        { status = false; }

        return status;
    }

    public void SendScannedIntent()
    {
        // The action must match ScanResultReceiver's intent filter, or no averages are reported.
        Bluetooth.InitializeWithScanAction(this.context, 5, false, "fi.symeria.SYMERIA_CODER_SCANNED");
    }

    void IBluetoothService.SetScanning(bool enabled)
    {
        Bluetooth.StartScan(enabled);
    }

    void IBluetoothService.SetScanning(bool enabled, string readerMac)
    {
        Bluetooth.StartScanForReader(enabled, readerMac);
    }
}
