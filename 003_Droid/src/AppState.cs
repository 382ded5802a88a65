/// <summary>
/// App-wide reader state; ScanResultReceiver clears the connection flag when a lost signal returns.
/// </summary>
public static class AppState
{
    public static bool READER_CONNECTION;
}
