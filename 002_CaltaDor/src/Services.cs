/*
 * Declares contracts only, with no implementations: NFC session settings, page UI flags, a
 * byte-array cipher, platform UI and system calls, Bluetooth control, and a generic async item
 * store. Each getter here is paired with a setter except Duration.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

public interface INfcSession
{
    int NfcMode();
    void SetNfcMode(int mode);
    void SetFileUri(Android.Net.Uri fileUri);
    Android.Net.Uri FileUri();
    void SetConfiguration(ProtocolPacket configuration);
    ProtocolPacket Configuration();
    int Volume();
    void SetVolume(int volume);
    /// <summary>
    /// Duration has no setter, so callers using this interface can only read it.
    /// </summary>
    int Duration();
}

public interface IPageState
{
    string GetEditMode();
    void SetEditMode(string mode);

    bool IsMuted();
    void SetMuted(bool muted);
    bool IsReaderInfoShown();
    void SetReaderInfoShown(bool shown);
    bool IsLocked();
    void SetLocked(bool locked);
}
public enum Level
{
    /// <summary>
    /// Because None is 0, default(Level) is None, and the rising values let code compare levels
    /// numerically, such as level &gt;= Level.Medium.
    /// </summary>
    None = 0,
    Low = 1,
    Medium = 2,
    High = 3
}
/// <summary>
/// The tags of a configuration's TLV fields (version, name, length, timeout). There is no 0
/// member, so default(ConfigurationField) is not a named value; check with Enum.IsDefined before
/// trusting it.
/// </summary>
public enum ConfigurationField
{
    Basic = 1,
    Standard = 2,
    Premium = 3,
    Enterprise = 4
}
public interface ICipher
{
    byte[] Transform(byte[] data, byte[] key, byte[] iv, byte[] extra);
}
public interface IPlatformService
{
    void ApplyStatusBarColor(string color);
    void ApplyNavigationBarColor(string color);
    void SetLightStatusBar(bool isLight);
    void ShowToast(string text);
    void ShowSuccessToast();
    void ShowFailedToast();
    void ShowEpcToast();
    void ShowEpcSameToast();
    void OpenNfcSettings();
    void EnableLocationAsync();
    bool IsGpsEnabled();
}
public interface IBluetoothService
{
    void RequestPermissions();
    void SetStateListening(bool register);
    void SetScanning(bool enabled, string readerMac);
    void SendScannedIntent();
    bool IsBluetoothEnabled();
    /// <summary>
    /// Overload of the SetScanning above, taking no reader MAC.
    /// </summary>
    void SetScanning(bool enabled);
}

public interface IDataStore<T>
{
    Task<bool> AddItemAsync(T item);
    Task<bool> UpdateItemAsync(T item);
    Task<bool> DeleteItemAsync(string name);
    Task<T> GetItemAsync(string id, string searchBy);
    /// <summary>
    /// Omitting refresh passes false.
    /// </summary>
    Task<IEnumerable<T>> GetItemsAsync(bool refresh = false);
    /// <summary>
    /// Serialize is synchronous, unlike every other member of this interface, which returns a Task.
    /// </summary>
    byte[] Serialize(T item);
}
