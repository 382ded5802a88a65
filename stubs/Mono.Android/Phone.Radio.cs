// Stand-in for the phone's Bluetooth radio and the BLE readers it hears (not an Android API).
//   Phone.Hear(mac, rssi)  the device host's `reader MAC RSSI`: while Bluetooth is on, the radio hears that
//                          reader at that strength (RSSI 0: no longer heard) and raises Phone.Heard(mac, rssi)
//                          for whoever scans (the vendor SDK stand-in).
//   Phone.Readers          every reader heard, by MAC (upper case).
//   Reader                 one reader: its MAC, last RSSI and when it was heard; the value of its GATT data
//                          characteristic (what BluetoothGatt reads and writes); the custom parameters it keeps
//                          and the ID last presented to it (what the vendor SDK gives it); whether a phone is connected.
using System;
using System.Collections.Concurrent;

namespace Android.Stand
{
    public static partial class Phone
    {
        public static event Action<string, int> Heard;

        public static readonly ConcurrentDictionary<string, Reader> Readers = new ConcurrentDictionary<string, Reader>();

        public static void Hear(string mac, int rssi)
        {
            if (!BluetoothOn)
                return;
            var reader = Readers.GetOrAdd(mac.ToUpperInvariant(), m => new Reader(m));
            reader.Rssi = rssi;
            reader.HeardAt = DateTime.UtcNow;
            Heard?.Invoke(reader.Mac, rssi);
        }
    }

    public sealed class Reader
    {
        public const string ServiceUuid = "53594d45-5249-4100-8000-000000000001";
        public const string DataUuid = "53594d45-5249-4100-8000-000000000002";

        internal Reader(string mac)
        {
            Mac = mac;
        }

        public string Mac { get; }
        public int Rssi { get; internal set; }
        public DateTime HeardAt { get; internal set; }
        public bool InRange => Rssi != 0;

        public byte[] Data { get; set; } = new byte[0];
        public byte[] Parameters { get; set; }
        public string PresentedId { get; set; }
        public bool Connected { get; set; }
    }
}
