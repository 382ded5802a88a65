// Stand-in for fi.symeria.mobilecommunication.DeviceControlActivity (the vendor SDK's service that talks
// to readers) and its LocalBinder: connects and presents IDs to readers the phone's radio hears, keeps
// their custom parameters, sends them data, and does the byte work of the exchange.
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography;
using Android.Content;
using Android.Stand;

namespace fi.symeria.mobilecommunication
{
    [Jni("fi/symeria/mobilecommunication/DeviceControlActivity")]
    public class DeviceControlActivity
    {
        public static int K = 1;             // version of the exchange
        public bool isBusy;
        public MelriRix c;                   // the SDK that connected last
        public string d;                     // label
        public string[] e;
        public byte[] f, g, h, i;
        public int[] j;
        public Hashtable l;
        public byte[] m;                     // nonce: IV of the service's transforms
        public string n;                     // address of the reader connected to
        public byte[] o;                     // key material of TransformBytes
        public byte[] p;
        public bool q;                       // started
        public bool r;
        public int s, t, u;
        public ArrayList unusableMACs = new ArrayList();
        public long v;
        public bool w;
        public int x;
        public bool y;                       // connected
        public bool z;                       // secure connection

        [Jni("()V")]
        public DeviceControlActivity()
        {
        }

        static Reader InRange(string address)
        {
            return address != null && Phone.Readers.TryGetValue(address.ToUpperInvariant(), out var reader) && reader.InRange ? reader : null;
        }

        /// <summary>Connects to the reader at address and presents it the ID comm holds for it.</summary>
        [Jni("Connect.(Lfi/symeria/mobilecommunication/MelriRix;Ljava/lang/String;[Ljava/lang/String;[B[B[IZZ)V")]
        public void Connect(MelriRix comm, string address, string[] uuids, byte[] pair, byte[] falseHmac, int[] unpairData, bool useFalseHmac, bool secureConnection)
        {
            c = comm;
            n = address;
            z = secureConnection;
            var reader = InRange(address);
            y = reader != null;
            if (reader == null)
            {
                comm.addToLog("connect: reader not in range: " + address);
                return;
            }
            reader.Connected = true;
            reader.PresentedId = comm.d[reader.Mac] as string;
            comm.lastConnectedReader = reader.Mac;
        }

        [Jni("DefineDefaultParameters.(Ljava/lang/String;[B)V")]
        public void DefineDefaultParameters(string address, byte[] initParam)
        {
            if (InRange(address) is Reader reader)
                reader.Parameters = (byte[])initParam.Clone();
        }

        /// <summary>Sets the address aside (add) or takes it back.</summary>
        [Jni("DeviceBuffer.(Ljava/lang/String;Z)V")]
        public void DeviceBuffer(string address, bool add)
        {
            unusableMACs.Remove(address);
            if (add)
                unusableMACs.Add(address);
        }

        [Jni("GetCustomParameters.(Ljava/lang/String;)[B")]
        public byte[] GetCustomParameters(string address)
        {
            return InRange(address)?.Parameters;
        }

        /// <summary>Sends the value (big-endian) to the reader connected to.</summary>
        [Jni("SendPtr.(I)V")]
        public void SendPtr(int ptr)
        {
            Send(BitConverter.GetBytes(ptr).Reverse().ToArray());
        }

        [Jni("SendPtr64.(J)V")]
        public void SendPtr64(long ptr64)
        {
            Send(BitConverter.GetBytes(ptr64).Reverse().ToArray());
        }

        void Send(byte[] data)
        {
            if (y && InRange(n) is Reader reader)
                reader.Data = data;
        }

        /// <summary>HMAC-SHA256 of the bytes with the key material.</summary>
        [Jni("a.([B)[B")]
        public byte[] TransformBytes(byte[] data)
        {
            return HMACSHA256.HashData(o ?? new byte[0], data);
        }

        [Jni("a.([B[B)[B")]
        public byte[] MergeBytes(byte[] first, byte[] second)
        {
            return first.Concat(second).ToArray();
        }

        /// <summary>AES-CBC: encrypts (true) or decrypts the data with key and iv.</summary>
        [Jni("a.([B[B[BZ)[B")]
        public byte[] TransformBytesWithFlag(byte[] data, byte[] key, byte[] iv, bool encrypt)
        {
            using var aes = Aes.Create();
            aes.Key = key;
            return encrypt ? aes.EncryptCbc(data, iv) : aes.DecryptCbc(data, iv);
        }

        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V")]
        public static void Start(DeviceControlActivity service)
        {
            service.q = true;
        }

        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B)[I")]
        public static int[] ConvertToIntArray(DeviceControlActivity service, byte[] data)
        {
            return data.Select(b => (int)b).ToArray();
        }

        /// <summary>AES-CBC with the service's nonce as IV.</summary>
        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BZ)[B")]
        public static byte[] TransformServiceBytes(DeviceControlActivity service, byte[] data, byte[] key, bool encrypt)
        {
            return service.TransformBytesWithFlag(data, key, service.m ?? new byte[16], encrypt);
        }

        /// <summary>AES-CBC encryption with the index (big-endian, in the last four bytes) as IV.</summary>
        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;[B[BI)[B")]
        public static byte[] TransformServiceBytesWithIndex(DeviceControlActivity service, byte[] data, byte[] key, int index)
        {
            var iv = new byte[16];
            BitConverter.GetBytes(index).Reverse().ToArray().CopyTo(iv, 12);
            return service.TransformBytesWithFlag(data, key, iv, true);
        }

        /// <summary>Sends a command (two bytes and a flag) with its data to the reader connected to.</summary>
        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;IIZ[B)V")]
        public static void SendServiceData(DeviceControlActivity service, int command, int parameter, bool flag, byte[] data)
        {
            service.Send(new[] { (byte)command, (byte)parameter, (byte)(flag ? 1 : 0) }.Concat(data ?? new byte[0]).ToArray());
        }

        [Jni("a.(Lfi/symeria/mobilecommunication/DeviceControlActivity;Ljava/lang/String;)V")]
        public static void SetServiceLabel(DeviceControlActivity service, string label)
        {
            service.d = label;
        }

        /// <summary>How many bytes differ (a longer array's extra bytes count too).</summary>
        [Jni("b.([B[B)I")]
        public static int ComputeDifference(byte[] first, byte[] second)
        {
            int common = Math.Min(first.Length, second.Length);
            return Enumerable.Range(0, common).Count(n => first[n] != second[n]) + Math.Abs(first.Length - second.Length);
        }

        [Jni("onBind.(Landroid/content/Intent;)Landroid/os/IBinder;")]
        public object onBind(Intent intent)
        {
            return new LocalBinder(this);
        }

        [Jni("fi/symeria/mobilecommunication/DeviceControlActivity$LocalBinder")]
        public class LocalBinder
        {
            public DeviceControlActivity a;

            [Jni("(Lfi/symeria/mobilecommunication/DeviceControlActivity;)V")]
            public LocalBinder(DeviceControlActivity service)
            {
                a = service;
            }
        }
    }
}
