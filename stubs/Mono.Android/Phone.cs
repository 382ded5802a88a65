// Stand-in for the phone itself (not an Android API): the state of the device that the Android
// stand-in reports, shared by the stand-ins and the device host (stubs/AndroidHost).
using System;
using System.IO;

namespace Android.Stand
{
    public static partial class Phone
    {
        /// <summary>The phone's storage: external storage, the app's files, SecureStorage and Preferences.
        /// Set by CALTADOR_PHONE_STORAGE, else a folder in the user's home.</summary>
        public static string StorageRoot =
            Environment.GetEnvironmentVariable("CALTADOR_PHONE_STORAGE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".caltador-phone");

        /// <summary>Where the phone shows what appears outside the app's pages: toasts, alerts, started activities.</summary>
        public static Action<string> Show = line => Console.WriteLine(line);

        /// <summary>Runs an action on the main (UI) thread; the device host sets its main loop here.</summary>
        public static Action<Action> Post = action => action();
    }
}
