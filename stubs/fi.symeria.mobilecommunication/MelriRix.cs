// Stand-in for fi.symeria.mobilecommunication.MelriRix (the vendor SDK's entry class): scans through the
// phone's radio and broadcasts each reader heard, presents IDs to readers, activates and registers IDs.
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Android.Content;
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    [Jni("fi/symeria/mobilecommunication/MelriRix")]
    public class MelriRix
    {
        public Context a;                    // the app's context, set by initialize
        public DeviceControlActivity b;      // the service that talks to readers
        public Hashtable c;                  // MAC -> last RSSI heard
        public Hashtable d;                  // MAC -> ID presented there
        public string e;                     // token of the activated ID
        public byte[] f;                     // key made by initializeKey
        public int g;                        // mode given to initialize
        public long h;                       // when a reader was last heard (ms since 1970)
        public bool i;                       // scanning
        public string j;                     // action of the scan broadcast
        public MobileIdClient k;             // client of the ID service
        public IServiceConnection l;
        public BroadcastReceiver m;
        public string debugLog;
        public string lastConnectedReader;
        public Hashtable dynamicIDSupportHashMap;
        public ArrayList unknownAppIDMACs = new ArrayList();

        bool verbose;
        string scanOnly;

        [Jni("()V")]
        public MelriRix()
        {
        }

        [Jni("initialize.(Landroid/content/Context;IZ)V")]
        public void initialize(Context context, int mode, bool verbose)
        {
            a = context;
            g = mode;
            this.verbose = verbose;
            b = new DeviceControlActivity();
            c = new Hashtable();
            d = new Hashtable();
            Phone.Heard -= Heard;
            Phone.Heard += Heard;
        }

        /// <summary>As initialize, and each reader heard while scanning is broadcast with this action.</summary>
        [Jni("initialize.(Landroid/content/Context;IZLjava/lang/String;)V")]
        public void initialize(Context context, int mode, bool verbose, string action)
        {
            initialize(context, mode, verbose);
            j = action;
        }

        [Jni("startScan.(Z)V")]
        public void startScan(bool on)
        {
            startScan(on, null);
        }

        /// <summary>Starts (true) or stops (false) scanning; with a MAC, only that reader is reported.</summary>
        [Jni("startScan.(ZLjava/lang/String;)V")]
        public void startScan(bool on, string mac)
        {
            i = on;
            scanOnly = string.IsNullOrEmpty(mac) ? null : mac.ToUpperInvariant();
        }

        void Heard(string mac, int rssi)
        {
            c[mac] = rssi;
            h = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            if (verbose)
                addToLog("heard " + mac + " " + rssi);
            if (i && rssi != 0 && (scanOnly == null || scanOnly == mac) && j != null)
                a.SendBroadcast(new Intent(j).PutExtra("ScannedRssi", rssi));
        }

        [Jni("isBusy.()Z")]
        public bool isBusy()
        {
            return b != null && b.isBusy;
        }

        [Jni("addToLog.(Ljava/lang/String;)V")]
        public void addToLog(string text)
        {
            debugLog += text + "\n";
        }

        /// <summary>Stops scanning and listening to the radio and leaves the reader connected to.</summary>
        [Jni("close.()V")]
        public void close()
        {
            i = false;
            Phone.Heard -= Heard;
            if (lastConnectedReader != null && Phone.Readers.TryGetValue(lastConnectedReader, out var reader))
                reader.Connected = false;
            if (b != null)
                b.y = false;
        }

        [Jni("connect.(Ljava/lang/String;[Ljava/lang/String;[B[BZ)V")]
        public void connect(string idString, string[] selectionParameters, byte[] certificatesBlob, byte[] mBlob, bool protect)
        {
            connect(idString, selectionParameters, certificatesBlob, mBlob, null, protect);
        }

        /// <summary>Presents the ID to the strongest reader in range that is usable (one of selectionParameters' MACs when given).</summary>
        [Jni("connect.(Ljava/lang/String;[Ljava/lang/String;[B[B[IZ)V")]
        public void connect(string idString, string[] selectionParameters, byte[] certificatesBlob, byte[] mBlob, int[] bufferSizes, bool protect)
        {
            var reader = Phone.Readers.Values
                .Where(r => r.InRange && !isMACUnusable(r.Mac))
                .Where(r => selectionParameters == null || selectionParameters.Length == 0 || selectionParameters.Contains(r.Mac, StringComparer.OrdinalIgnoreCase))
                .OrderByDescending(r => r.Rssi)
                .FirstOrDefault();
            if (reader == null)
            {
                addToLog("connect: no reader in range");
                return;
            }
            d[reader.Mac] = idString;
            b.isBusy = true;
            b.Connect(this, reader.Mac, selectionParameters, certificatesBlob, mBlob, bufferSizes, false, protect);
            b.isBusy = false;
        }

        [Jni("getCustomParameters.(Ljava/lang/String;)[B")]
        public byte[] getCustomParameters(string mac)
        {
            return b.GetCustomParameters(mac);
        }

        /// <summary>The readers heard in the last timeToWait ms, strongest first.</summary>
        [Jni("getDevicesInRange.(I)Ljava/util/ArrayList;")]
        public ArrayList getDevicesInRange(int timeToWait)
        {
            var since = DateTime.UtcNow.AddMilliseconds(-timeToWait);
            return new ArrayList(Phone.Readers.Values.Where(r => r.InRange && r.HeardAt >= since).OrderByDescending(r => r.Rssi).Select(r => r.Mac).ToList());
        }

        [Jni("getSignalStrength.(Ljava/lang/String;)I")]
        public int getSignalStrength(string mac)
        {
            return mac != null && Phone.Readers.TryGetValue(mac.ToUpperInvariant(), out var reader) ? reader.Rssi : 0;
        }

        /// <summary>Fills wkValue with the working key made from the key's id, context, object, operation and PIN.</summary>
        [Jni("initializeKey.(IIIILjava/lang/String;[B)V")]
        public void initializeKey(int id, int context, int @object, int operation, string pinValue, byte[] wkValue)
        {
            initializeKey64(id, context, @object, operation, pinValue, wkValue);
        }

        [Jni("initializeKey64.(JIIILjava/lang/String;[B)V")]
        public void initializeKey64(long id, int context, int @object, int operation, string pinValue, byte[] wkValue)
        {
            var key = SHA256.HashData(Encoding.UTF8.GetBytes(id + "|" + context + "|" + @object + "|" + operation + "|" + pinValue));
            for (int n = 0; n < wkValue.Length; n++)
                wkValue[n] = key[n % key.Length];
            f = (byte[])wkValue.Clone();
        }

        /// <summary>A reader is unusable when it does not know the app's ID or the service set it aside.</summary>
        [Jni("isMACUnusable.(Ljava/lang/String;)Z")]
        public bool isMACUnusable(string mac)
        {
            return unknownAppIDMACs.Contains(mac) || (b != null && b.unusableMACs.Contains(mac));
        }

        /// <summary>Activates the login's ID for this phone (mac1) with the code the ID service issued.</summary>
        [Jni("activateId.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/ActivateStatus;")]
        public ActivateStatus activateId(string loginCode, string mac1, string loginId)
        {
            k = new MobileIdClient(mac1);
            var status = k.activateId(loginId, loginCode);
            if (status.a)
                e = status.e;
            return status;
        }

        /// <summary>Registers the activated ID under mac1LoginId, shown as mac1.</summary>
        [Jni("registerId.(Ljava/lang/String;Ljava/lang/String;)Lfi/symeria/mobilecommunication/RegisterStatus;")]
        public RegisterStatus registerId(string mac1, string mac1LoginId)
        {
            return k == null ? new RegisterStatus(false, "not activated") : k.registerId(mac1LoginId, mac1);
        }
    }
}
