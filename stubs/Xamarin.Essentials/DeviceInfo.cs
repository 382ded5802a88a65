// Stand-in for Xamarin.Essentials.DeviceInfo and DeviceDisplay: the device is an Android 13 phone with a 1080x2400 screen.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static Version Version => new Version(13, 0);
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(2400);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double height)
        {
            Height = height;
        }

        public double Height { get; }
    }
}
