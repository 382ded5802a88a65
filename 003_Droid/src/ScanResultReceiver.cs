/*
 * Receives scan broadcasts that carry an RSSI, batches the readings and publishes their average
 * through MessagingCenter as "ScannedReader". A background thread publishes "SignalOFF" once
 * broadcasts stop arriving. OnReceive and that thread share the static flags without locking.
 * OnReceive sets heardSinceLastCheck and the thread clears it each second. signalOffSent tells the
 * next published batch to reset AppState.READER_CONNECTION.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using SymeriaMobileCommunication;
using Xamarin.Forms;

[BroadcastReceiver(Enabled = true, Exported = false)]
[IntentFilter(new[] { ScanIntents.ScannedIntentAction })]
public class ScanResultReceiver : BroadcastReceiver
{
    List<int> rssiSamples = new List<int>();

    Thread signalMonitor;
    static int silentChecks;
    static readonly int SilentChecksBeforeSignalOff;
    static bool heardSinceLastCheck;
    static bool signalOffSent;
    static ScanResultReceiver()
    {
        silentChecks = 0;
        SilentChecksBeforeSignalOff = 5;
        heardSinceLastCheck = false;
        signalOffSent = false;
    }

    public override void OnReceive(Context context, Intent intent)
    {
        int rssi;
        int averageRssi;


        rssi = intent.GetIntExtra("ScannedRssi", 0); // Beacon RSSI
        // Zero is the GetIntExtra default, so a broadcast without the extra, or one with a zero
        // reading, is dropped.
        if (rssi == 0)
            return;
        rssiSamples.Add(rssi);
        heardSinceLastCheck = true;
        // A batch is published only once it holds 16 samples: the 16th reading averages all 16.
        if (rssiSamples.Count <= 15)
            return;
        // The monitor starts on the first full batch and is restarted only after the previous
        // thread has exited.
        if (signalMonitor == null || !signalMonitor.IsAlive)
        {
            signalMonitor = new Thread(new ThreadStart(SignalMonitoring));
            signalMonitor.Start();
        }
        if (signalOffSent)
        {
            AppState.READER_CONNECTION = false;
            signalOffSent = false;
        }
        // The cast truncates toward zero, so an average of -60.5 becomes -60.
        averageRssi = (int)rssiSamples.Average();
        MessagingCenter.Send(averageRssi.ToString(), "ScannedReader");
        rssiSamples.Clear();
    }

    static void SignalMonitoring()
    {
        // Checks run one second apart, and any receipt resets the count. SignalOFF therefore fires
        // after about five seconds with no broadcasts.
        while (silentChecks < SilentChecksBeforeSignalOff)
        {
            Thread.Sleep(1000);
            if (heardSinceLastCheck)
            {
                silentChecks = 0;
                heardSinceLastCheck = false;
            }
            else
            {
                silentChecks++;
            }
        }
        MessagingCenter.Send("", "SignalOFF");
        signalOffSent = true;
        silentChecks = 0;
    }
}
