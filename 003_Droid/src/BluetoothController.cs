/*
 * Android implementation of IBluetoothService, registered with the Xamarin.Forms dependency
 * service. It checks the adapter state, requests runtime scan permissions and forwards scan
 * requests to a MobileCommunication instance. Construction registers a receiver for adapter state
 * changes on the application context. SetStateListening(false) is the matching teardown.
 */
using System;

using Xamarin.Forms;
using Android.Content;
using Android.Bluetooth;
using Android.OS;
using SymeriaMobileCommunication;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(BluetoothController))]

class BluetoothController : IBluetoothService
{
    private Context context;
    private BluetoothManager bluetoothManager;
    MobileCommunication mobileCommunication;
    private BluetoothStateReceiver stateReceiver;
    public BluetoothController()
    {
        this.context = Android.App.Application.Context;
        mobileCommunication = new MobileCommunication();
        this.bluetoothManager = (BluetoothManager)Android.App.Application.Context.GetSystemService(Context.BluetoothService);
        this.stateReceiver = new BluetoothStateReceiver();
        SetStateListening(true);
    }

    public void RequestPermissions()
    {
        // The Bluetooth scan and connect runtime permissions exist from Android 12 (API 31) on.
        // The request is not awaited, so this returns before the user answers.
        if (Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.S)
            Permissions.RequestAsync<BluetoothScanPermission>();
    }

    public void SetStateListening(bool register)
    {
        if (register)
        {
            this.context.RegisterReceiver(this.stateReceiver,
                                         new IntentFilter(BluetoothAdapter.ActionStateChanged));
        }
        else
        {
            // Android throws when unregistering a receiver that is not registered. The exception
            // is swallowed, so a repeated teardown does nothing.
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
        // A device without an adapter, or any failure in the lookup, is reported as disabled
        // instead of throwing.
        try
        {
            status = this.bluetoothManager.Adapter.IsEnabled;
        }
        catch (Exception)
        { status = false; }

        return status;
    }

    public void SendScannedIntent()
    {
        // Results are broadcast with ScanIntents.ScannedIntentAction, the action that
        // ScanResultReceiver filters on.
        mobileCommunication.InitializeWithScanAction(this.context, 5, false, ScanIntents.ScannedIntentAction);
    }

    void IBluetoothService.SetScanning(bool enabled)
    {
        mobileCommunication.StartScan(enabled);
    }

    void IBluetoothService.SetScanning(bool enabled, string readerMac)
    {
        mobileCommunication.StartScanForReader(enabled, readerMac);
    }
}
