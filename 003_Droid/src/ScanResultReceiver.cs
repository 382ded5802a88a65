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

/// <summary>
/// Receives the reader scan broadcast that BluetoothController.SendScannedIntent asks for; not
/// exported, so only this app's broadcasts arrive.
/// </summary>
[BroadcastReceiver(Enabled = true, Exported = false)]
[IntentFilter(new[] { ScanIntents.ScannedIntentAction })]
public class ScanResultReceiver : BroadcastReceiver
{
    List<int> RSSIList = new List<int>();

    Thread TimerThread;
    static int counter;
    static readonly int SampleSize;
    static bool hasRead;
    static bool signalSend;
    static ScanResultReceiver()
    {
        counter = 0;
        SampleSize = 5;
        hasRead = false;
        signalSend = false;
    }

    override public void OnReceive(Context context, Intent intent)
    {
        int rssi;
        int TagHistoryRSSI;


        // An RSSI of 0 is treated as no reading and is not counted.
        rssi = intent.GetIntExtra("ScannedRssi", 0); // Beacon RSSI
        if (rssi == 0)
            return;
        RSSIList.Add(rssi);
        hasRead = true;
        // Averages only once 16 samples have arrived, to smooth single readings.
        if (RSSIList.Count <= 15)
            return;
        // The monitor thread exits after reporting signal loss, so it is restarted by the next
        // full batch.
        if (TimerThread == null || !TimerThread.IsAlive)
        {
            TimerThread = new Thread(new ThreadStart(SignalMonitoring));
            TimerThread.Start();
        }
        // The signal is back after a SignalOFF report, so the connection flag is reset once.
        if (signalSend)
        {
            AppState.READER_CONNECTION = false;
            signalSend = false;
        }
        // The cast truncates toward zero, e.g. an average of -70.6 is sent as -70.
        TagHistoryRSSI = (int)RSSIList.Average();
        MessagingCenter.Send(TagHistoryRSSI.ToString(), "ScannedReader");
        RSSIList.Clear();
    }

    static void SignalMonitoring()
    {
        // Stops after 5 consecutive one-second checks with no new reading; any reading resets the
        // count.
        while (counter < SampleSize)
        {
            Thread.Sleep(1000);
            if (hasRead)
            {
                counter = 0;
                hasRead = false;
            }
            else
            {
                counter++;
            }
        }
        MessagingCenter.Send("", "SignalOFF");
        signalSend = true;
        counter = 0;
    }
}
