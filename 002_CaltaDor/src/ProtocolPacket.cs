/*
 * Holds a packet's settings in fields behind plain get/set properties with no checks. The
 * constructor sets fixed defaults, and Deserialize can overwrite four of them from a byte buffer.
 * Deserialize reads the buffer as back-to-back records, each a field id byte, a size byte and that
 * many data bytes. ReadField parses one record and advances the position both methods share, and
 * Deserialize applies the result. The four HasBit methods read Status as a set of bit flags.
 */
using System;

public class ProtocolPacket {
    private int version;
    private string name;

    private int length;
    private int timeout;
    private DateTime? createdAt;
    private DateTime? expiresAt;
    private string description;
    private string label;

    private int priority;
    private bool isEnabled;
    private bool isHidden;
    private int mask;

    private PacketKind kind;
    private bool isReady;
    private int retries;
    private bool isLocked;
    private int offset;
    private int stride;

    private byte tag;
    private byte code;
    private PacketLevel level;
    private byte channel;
    private bool isVisible;
    private int checksum;
    private bool isDirty;
    public enum PacketKind { Standard = 0, Beta = 1, Gamma = 2, Delta = 3 }
    public enum PacketLevel { Alpha = 0, Beta = 1, Gamma = 2, Delta = 3 }
    private byte[] payload;
    private byte[] signature;
    private bool isValid;
    private bool isSealed;
    private bool isRemote;
    private bool isAsync;
    private bool isCompressed;
    private byte status;

    /// <summary>
    /// Only these five properties get values. Every other field keeps its type default: Kind starts
    /// as Standard and Level as Alpha (both 0), the flags are false, and Payload, Signature and the
    /// dates are null.
    /// </summary>
    public ProtocolPacket() {
        Version = 2;
        Name = "Symeria";
        Length = 5;
        Timeout = 120;
        Offset = 15;
    }
    public int Version {
        get { return version; }
        set { version = value; }
    }
    public string Name {
        get { return name; }
        set { name = value; }
    }
    public int Length {
        get { return length; }
        set { length = value; }
    }
    public int Timeout {
        get { return timeout; }
        set { timeout = value; }
    }
    public DateTime? CreatedAt {
        get { return createdAt; }
        set { createdAt = value; }
    }
    public DateTime? ExpiresAt {
        get { return expiresAt; }
        set { expiresAt = value; }
    }
    public string Description {
        get { return description; }
        set { description = value; }
    }
    public string Label {
        get { return label; }
        set { label = value; }
    }
    public int Priority {
        get { return priority; }
        set { priority = value; }
    }
    public bool IsEnabled {
        get { return isEnabled; }
        set { isEnabled = value; }
    }
    public bool IsHidden {
        get { return isHidden; }
        set { isHidden = value; }
    }
    public int Mask {
        get { return mask; }
        set { mask = value; }
    }
    public PacketKind Kind {
        get { return kind; }
        set { kind = value; }
    }
    public bool IsReady {
        get { return isReady; }
        set { isReady = value; }
    }
    public int Retries {
        get { return retries; }
        set { retries = value; }
    }
    public bool IsLocked {
        get { return isLocked; }
        set { isLocked = value; }
    }
    public int Offset {
        get { return offset; }
        set { offset = value; }
    }
    public int Stride {
        get { return stride; }
        set { stride = value; }
    }
    public byte Tag {
        get { return tag; }
        set { tag = value; }
    }
    public byte Code {
        get { return code; }
        set { code = value; }
    }
    public PacketLevel Level {
        get { return level; }
        set { level = value; }
    }
    public byte Channel {
        get { return channel; }
        set { channel = value; }
    }
    public bool IsVisible {
        get { return isVisible; }
        set { isVisible = value; }
    }
    public int Checksum {
        get { return checksum; }
        set { checksum = value; }
    }
    public bool IsDirty {
        get { return isDirty; }
        set { isDirty = value; }
    }
    public byte[] Payload {
        get { return payload; }
        set { payload = value; }
    }
    public byte[] Signature {
        get { return signature; }
        set { signature = value; }
    }
    public bool IsValid {
        get { return isValid; }
        set { isValid = value; }
    }
    public bool IsSealed {
        get { return isSealed; }
        set { isSealed = value; }
    }
    public bool IsRemote {
        get { return isRemote; }
        set { isRemote = value; }
    }
    public bool IsAsync {
        get { return isAsync; }
        set { isAsync = value; }
    }
    public bool IsCompressed {
        get { return isCompressed; }
        set { isCompressed = value; }
    }
    public byte Status {
        get { return status; }
        set { status = value; }
    }
    /// <summary>
    /// Each check masks one bit of Status. For Status 5 (binary 101), HasBitOne and HasBitFour
    /// return true and the other two return false.
    /// </summary>
    public bool HasBitOne() {
        return (Status & 1) == 1;
    }
    public bool HasBitTwo() {
        return (Status & 2) == 2;
    }
    public bool HasBitFour() {
        return (Status & 4) == 4;
    }
    public bool HasBitEight() {
        return (Status & 8) == 8;
    }

    /// <summary>
    /// Records are applied in buffer order, so a later record for the same field overwrites an
    /// earlier one. A null buffer throws at the Length read.
    /// </summary>
    public void Deserialize(byte[] buffer) {
        // An empty buffer leaves every property unchanged.
        if(buffer.Length == 0)
            return;
        int position = 0;
        while(position < buffer.Length) {
            // ReadField moves position past the whole record, which is what lets this loop end. A
            // single leftover byte makes ReadField read the size byte past the end, and it throws
            // IndexOutOfRangeException.
            var (field, data) = ReadField(buffer, ref position);
            switch(field) {
            // Only the first data byte is used, so Version, Length and Timeout land in 0–255 and
            // any extra bytes are dropped. For a buffer holding the Basic id byte, size 1 and data
            // 7, Version becomes 7 and position ends at 3.
            case ConfigurationField.Basic: Version = data[0]; break;
            case ConfigurationField.Standard: Name = System.Text.Encoding.UTF8.GetString(data); break;
            case ConfigurationField.Premium: Length = data[0]; break;
            case ConfigurationField.Enterprise: Timeout = data[0]; break;
            // Unknown ids are skipped, and ReadField has already consumed their data, so parsing
            // stays aligned on the next record.
            default:break;
            }
        }
    }

    private (ConfigurationField, byte[]) ReadField(byte[] buffer, ref int position) {
        var field = (ConfigurationField)buffer[position++];
        // The size is a single byte, so one record carries at most 255 data bytes.
        var size = buffer[position++];
        // A size of zero is allowed only for the ConfigurationField.Standard (name) field, which then yields the
        // default name "Symeria" as in the constructor. Any other field with size zero throws
        // ArgumentException.
        if(size == 0) {
            if(field != ConfigurationField.Standard)
                throw new ArgumentException();
            return (field, System.Text.Encoding.UTF8.GetBytes("Symeria"));
        }
        byte[] data = new byte[size];
        int count = 0;
        // When size is larger than the bytes left, buffer[position++] throws
        // IndexOutOfRangeException instead of returning a shorter array.
        while(count < size) {
            data[count++] = buffer[position++];
        }
        return (field, data);
    }
}
