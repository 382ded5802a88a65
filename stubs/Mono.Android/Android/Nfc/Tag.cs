// Stand-in for android.nfc.Tag, android.nfc.tech.Ndef, NdefMessage and NdefRecord (Mono.Android):
// a reader's NFC tag is a text file on this machine, one NDEF text record per line (see the README).
// Each I/O takes a little radio time and fails with TagLostException once the tag is taken away;
// what the app writes is stored back into the file.
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.Stand;

namespace Android.Nfc
{
    public sealed partial class NfcAdapter
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";
    }

    public sealed class Tag : Java.Lang.Object
    {
        internal Tag(string file)
        {
            File = file;
        }

        internal string File { get; }

        internal bool Present = true;
    }

    public class TagLostException : Java.IO.IOException
    {
        public TagLostException() : base("Tag was lost.")
        {
        }
    }

    public sealed class NdefRecord : Java.Lang.Object
    {
        readonly byte[] payload;

        NdefRecord(byte[] payload)
        {
            this.payload = payload;
        }

        /// <summary>An NFC Forum text record: a status byte with the language length, the language, the UTF-8 text.</summary>
        public static NdefRecord CreateTextRecord(string languageCode, string text)
        {
            byte[] language = Encoding.ASCII.GetBytes(languageCode ?? "en");
            return new NdefRecord(new[] { (byte)language.Length }.Concat(language).Concat(Encoding.UTF8.GetBytes(text)).ToArray());
        }

        public byte[] GetPayload()
        {
            return (byte[])payload.Clone();
        }

        internal string Text => Encoding.UTF8.GetString(payload, 1 + (payload[0] & 0x3F), payload.Length - 1 - (payload[0] & 0x3F));
    }

    public sealed class NdefMessage : Java.Lang.Object
    {
        readonly NdefRecord[] records;

        public NdefMessage(NdefRecord[] records)
        {
            this.records = records;
        }

        public NdefRecord[] GetRecords()
        {
            return records;
        }
    }
}

namespace Android.Nfc.Tech
{
    public sealed class Ndef : Java.Lang.Object
    {
        const int RadioTimeMs = 100;
        readonly Tag tag;

        Ndef(Tag tag)
        {
            this.tag = tag;
        }

        public static Ndef Get(Tag tag)
        {
            return tag == null ? null : new Ndef(tag);
        }

        public void Connect()
        {
            Radio();
        }

        public void Close()
        {
        }

        public NdefMessage NdefMessage
        {
            get
            {
                Radio();
                return new NdefMessage(System.IO.File.ReadAllLines(tag.File).Select(line => NdefRecord.CreateTextRecord("en", line)).ToArray());
            }
        }

        public void WriteNdefMessage(NdefMessage message)
        {
            Radio();
            System.IO.File.WriteAllLines(tag.File, message.GetRecords().Select(record => record.Text));
        }

        void Radio()
        {
            Thread.Sleep(RadioTimeMs);
            if (!tag.Present)
                throw new TagLostException();
        }
    }
}

namespace Android.Stand
{
    public static partial class Phone
    {
        static Android.Nfc.Tag heldTag;

        /// <summary>The activity whose NFC foreground dispatch is on (NfcAdapter.EnableForegroundDispatch).</summary>
        internal static Android.App.Activity NfcDispatch;

        /// <summary>Holds a reader's tag (a file) to the phone: while NFC is on, the activity whose foreground
        /// dispatch is on gets it in OnNewIntent.</summary>
        public static void HoldTag(string file)
        {
            RemoveTag();
            heldTag = new Android.Nfc.Tag(Path.GetFullPath(file));
            var intent = new Android.Content.Intent(Android.Nfc.NfcAdapter.ActionTagDiscovered);
            intent.PutExtra(Android.Nfc.NfcAdapter.ExtraTag, heldTag);
            var activity = NfcDispatch;
            if (NfcOn && activity != null)
                Post(() => activity.NewIntent(intent));
        }

        /// <summary>Takes the tag away: its I/O from now on fails.</summary>
        public static void RemoveTag()
        {
            if (heldTag != null)
                heldTag.Present = false;
            heldTag = null;
        }
    }
}
