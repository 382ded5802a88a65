/*
 * Decodes a scanned activation code into a key, a validity window and a name, and carries a list
 * background color read from application resources. DecodePayload drops a 12-character prefix,
 * parses the rest as hex, and passes the access-rights bytes, an 8-byte block, the salt and the
 * remaining ciphertext to the platform ICipher service. The decrypted bytes are read in order:
 * key, flag byte, expiry, optional start time, then length-prefixed sequences. Properties are set
 * during parsing, so a false return can leave some of them filled.
 */
using System;
using Xamarin.Forms;
using System.Collections;
using System.Linq;
using System.Text;

public class ActivationRecord
{
    private string _name;
    private string _GUID;
    byte[] _Salt; //[8] 
    byte[] _Key;  //[16] 
    DateTime? _TOC;
    DateTime? _startingTime;
    DateTime? _expirationTime;
    DateTime? _TOCAdjustedToTimeZone;
    string _expires;
    Color _backgroundColor;





    public string Name { get => _name; set => _name = value; }

    public string GUID { get => _GUID; set => _GUID = value; }

    public byte[] Salt { get => _Salt; set => _Salt = value; }

    public byte[] Key { get => _Key; set => _Key = value; }

    public DateTime? TimeOfCreation { get => _TOC; set => _TOC = value; }

    public DateTime? StartingTime { get => _startingTime; set => _startingTime = value; }

    public DateTime? ExpirationTime { get => _expirationTime; set => _expirationTime = value; }

    public DateTime? ExpirationTimeCurrentTimezone { get => _TOCAdjustedToTimeZone; set => _TOCAdjustedToTimeZone = value; }

    public string Expires { get => _expires; set => _expires = value; }
    public Color BackgroundColor { get => _backgroundColor; set => _backgroundColor = value; }

    /// <summary>
    /// Needs Application.Current and the resource key; if the key is missing, resource stays null
    /// and the unboxing cast throws.
    /// </summary>
    public ActivationRecord()
    {
        object resource;
        Application.Current.Resources.TryGetValue($"qr_codes_page_list_item_background", out resource);

        this.BackgroundColor = (Color)resource;

    }


    public bool DecodePayload(string code, byte[] bytesEncryptedAccessRights)
    {
        if (code.Length == 0)
            return false;

        if (code.Length < 12)
            return false;

        // The remaining text must have an even number of hex digits, at least 32, which is 16
        // bytes.
        code = code.Substring(12);

        if (code.Length < 32 || code.Length % 2 != 0)
            return false;

        // GUID keeps the first 16 hex characters as text, the same span that becomes
        // encryptedPart1.
        GUID = code.Substring(0, 16);

        // Each pair of hex digits becomes one byte, so "0aff" gives {0x0A, 0xFF}; a non-hex pair
        // throws FormatException.
        byte[] total = Enumerable.Range(0, code.Length)
            .Where((index) => index % 2 == 0)
            .Select((index) => Convert.ToByte(code.Substring(index, 2), 16))
            .ToArray();

        int offset = 0;

        byte[] encryptedPart1 = new byte[8];

        Buffer.BlockCopy(total, offset = 0, encryptedPart1, 0, 8);

        Salt = new byte[8];

        Buffer.BlockCopy(total, offset += 8, Salt, 0, 8);

        // This reverses the caller's array in place.
        if (BitConverter.IsLittleEndian)
            Array.Reverse(bytesEncryptedAccessRights);

        // Bytes 16 onward are the ciphertext.
        byte[] decryptedPart = DependencyService.Get<ICipher>().Transform(bytesEncryptedAccessRights, encryptedPart1, Salt, total.Skip(16).ToArray());

        offset = 0;

        if (decryptedPart == null)
            return false;

        // 21 is 16 key bytes plus 1 flag byte plus 4 expiry bytes, the fixed part read without
        // further checks.
        if (decryptedPart.Length < 21)
            return false;

        Key = new byte[16];
        Buffer.BlockCopy(decryptedPart, offset, Key, 0, 16);

        byte[] twoBytes = new byte[1];
        Buffer.BlockCopy(decryptedPart, offset += 16, twoBytes, 0, 1);

        BitArray flags = new BitArray(twoBytes);

        byte[] fourBytes = new byte[4];
        Buffer.BlockCopy(decryptedPart, offset += 1, fourBytes, 0, 4);

        if (BitConverter.IsLittleEndian)
            Array.Reverse(fourBytes);

        // Big-endian count of minutes after the base timestamp; for example, 1440 adds one day.
        int endTimeInMinutesFromBaseTimeStamp = BitConverter.ToInt32(fourBytes, 0);
        var baseTimeStamp = new DateTime(2020, 1, 1);
        ExpirationTime = baseTimeStamp.AddMinutes(endTimeInMinutesFromBaseTimeStamp);

        offset += 4;

        // BitArray index 7 is the high bit of the flag byte; when it is set, a 4-byte start time
        // follows the expiry.
        if (flags[7])
        {
            if (offset + 4 > decryptedPart.Length)
                return false;

            byte[] fourBytesStartTime = new byte[4];
            Buffer.BlockCopy(decryptedPart, offset, fourBytesStartTime, 0, 4);

            if (BitConverter.IsLittleEndian)
                Array.Reverse(fourBytesStartTime);

            int startTimeInMinutesFromBaseTimeStamp = BitConverter.ToInt32(fourBytesStartTime, 0);
            baseTimeStamp = new DateTime(2020, 1, 1);
            StartingTime = baseTimeStamp.AddMinutes(startTimeInMinutesFromBaseTimeStamp);

            offset += 4;
        }
        else
        {
            // Without a start time, the record counts as valid from now, in UTC.
            StartingTime = DateTime.UtcNow;
        }

        // Copies the low nibble of the flag byte (bits 0–3) into a 4-bit counter.
        BitArray bits = new BitArray(4);
        int bitIndex = 0;

        foreach (bool flag in flags)
        {
            bits[bitIndex] = flags[bitIndex];

            if (bitIndex < 3)
                bitIndex++;
            else
                break;
        }

        // Example: flag byte 0x82 has low nibble 2, so each sequence carries a type byte and the
        // loop runs 3 times; a nibble of 0 means one untyped sequence.
        int[] checkerStorage = new int[1];
        bits.CopyTo(checkerStorage, 0);

        bool hasSequenceType = false;

        if (checkerStorage[0] > 0)
            hasSequenceType = true;

        checkerStorage[0]++;

        int sequenceType = 0;
        bool isNameRead = false;
        int sequenceLength = 0;

        // Each pass reads the length, then the type if typed, then the data, checking bounds first
        // so truncated input returns false.
        while (checkerStorage[0] > 0)
        {
            if (offset >= decryptedPart.Length)
                return false;

            sequenceLength = Convert.ToInt32(decryptedPart[offset]); //lenth in [0..255]

            if (hasSequenceType)
            {
                if (offset + 1 >= decryptedPart.Length)
                    return false;

                sequenceType = Convert.ToInt32(decryptedPart[++offset]);
            }

            if (offset + 1 + sequenceLength > decryptedPart.Length)
                return false;

            byte[] bytesName = new byte[sequenceLength];
            Buffer.BlockCopy(decryptedPart, ++offset, bytesName, 0, sequenceLength);

            // Only the first type-0 sequence sets Name, and untyped sequences count as type 0.
            if (sequenceType == 0 && !isNameRead)
            {
                Name = Encoding.UTF8.GetString(bytesName);
                isNameRead = true;
            }

            offset += sequenceLength; // we add this length to skip these many bytes

            checkerStorage[0]--;
        }

        return true;

    }
}
