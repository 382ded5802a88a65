using System;
using System.Collections.Generic;
using System.Threading.Tasks;

/// <summary>
/// Implementations bind to Android.Net.Uri, so this contract compiles only where Mono.Android is
/// referenced, not from pure .NET Standard code.
/// </summary>
public interface IMediaPlayer
{
    int Position();
    void SetPosition(int position);
    void SetSource(Android.Net.Uri source);
    Android.Net.Uri Source();
    void SetState(ProtocolPacket state);
    ProtocolPacket State();
    int Volume();
    void SetVolume(int volume);
    int Duration();
}

public interface IPreferences
{
    string GetName();
    void SetName(string name);

    bool IsMuted();
    void SetMuted(bool muted);
    bool IsHidden();
    void SetHidden(bool hidden);
    bool IsLocked();
    void SetLocked(bool locked);
}
/// <summary>
/// None is 0, so an unset Level field defaults to None.
/// </summary>
public enum Level
{
    None = 0,
    Low = 1,
    Medium = 2,
    High = 3
}
/// <summary>
/// Tier has no 0 member, so default(Tier) is not a named value; check with Enum.IsDefined before
/// trusting it.
/// </summary>
public enum Tier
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
public interface ILogWriter
{
    void Append(string text);
    void Insert(string text);
    void SetFlag(bool flag);
    void Remove(string text);
    void Start();
    void Stop();
    void Pause();
    void Resume();
    void Reset();
    void Flush();
    bool IsRunning();
}
public interface IDialog
{
    void Open();
    void SetVisible(bool visible);
    void ShowMessage(bool visible, string message);
    void Close();
    bool IsVisible();
    void SetActive(bool active);
}

public interface IRepository<T>
{
    Task<bool> ContainsAsync(T item);
    Task<bool> DeleteAsync(T item);
    Task<bool> ExistsAsync(string id);
    Task<T> CreateAsync(string id, string name);
    Task<IEnumerable<T>> LoadAllAsync(bool refresh = false);
    /// <summary>
    /// Serialize is the only synchronous member here, unlike the Task-returning storage calls.
    /// </summary>
    byte[] Serialize(T item);
}
