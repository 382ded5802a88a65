// Stand-in for android.content.Context (Mono.Android).
using System;
using System.Collections.Generic;
using System.IO;
using Android.Stand;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string BluetoothService = "bluetooth";

        // Receivers registered by any context of the app: (receiver, filter, context).
        static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        static readonly ContentResolver contentResolver = new ContentResolver();

        public ContentResolver ContentResolver => contentResolver;

        /// <summary>&lt;external storage&gt;/Android/data/&lt;package&gt;/files[/type], created.</summary>
        public Java.IO.File GetExternalFilesDir(string type)
        {
            string dir = Path.Combine(Phone.ExternalStorage, "Android", "data", Phone.PackageName, "files");
            if (!string.IsNullOrEmpty(type))
                dir = Path.Combine(dir, type);
            Directory.CreateDirectory(dir);
            return new Java.IO.File(dir);
        }

        public Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case LayoutInflaterService:
                    return new Android.Views.LayoutInflater(this);
                case LocationService:
                    return new Android.Locations.LocationManager();
                case BluetoothService:
                    return new Android.Bluetooth.BluetoothManager();
            }
            return null;
        }

        public Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers)
                receivers.Add((receiver, filter, this));
            // Always null: Android returns the last sticky broadcast that matches the filter, but
            // this stub keeps no sticky broadcasts.
            return null;
        }

        public void UnregisterReceiver(BroadcastReceiver receiver)
        {
            lock (receivers)
            {
                // This removes the receiver whichever context registered it, while Android only
                // unregisters receivers registered through the same context.
                if (receivers.RemoveAll(r => r.receiver == receiver) == 0)
                    throw new ArgumentException("Receiver not registered: " + receiver);
            }
        }

        public void SendBroadcast(Intent intent)
        {
            Deliver(intent);
        }

        /// <summary>Hands the intent to each receiver whose filter has its action, on the main thread.</summary>
        internal static void Deliver(Intent intent)
        {
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> matching;
            lock (receivers)
                matching = receivers.FindAll(r => r.filter.HasAction(intent.Action));
            foreach (var r in matching)
                Phone.Post(() => r.receiver.OnReceive(r.context, intent));
        }

        public virtual void StartActivity(Intent intent)
        {
            // This only shows the action on the phone, where Android would resolve and launch an
            // activity.
            Phone.Show("activity started: " + intent.Action);
        }
    }
}
