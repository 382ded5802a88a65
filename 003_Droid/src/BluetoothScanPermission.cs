/*
 * Defines a Xamarin.Essentials permission whose request asks Android for both BLUETOOTH_SCAN and
 * BLUETOOTH_CONNECT as runtime permissions. BluetoothController requests it on Android 12 and
 * later.
 */
using System.Collections.Generic;
using Xamarin.Essentials;

public class BluetoothScanPermission : Xamarin.Essentials.Permissions.BasePlatformPermission

{
    public override (string androidPermission, bool isRuntime)[] RequiredPermissions
    {
        get
        {
            var permissions = new List<(string androidPermission, bool isRuntime)>();
            permissions.Add((Android.Manifest.Permission.BluetoothScan, true));
            permissions.Add((Android.Manifest.Permission.BluetoothConnect, true));
            return permissions.ToArray();
        }
    }
}
