/// <summary>
/// Operation states: progress uses 0–3, and the failure states count down from 255.
/// </summary>
public class ResultCodes
{
    public enum ResultCode
    {
        Idle = 0,
        Reading = 1,
        Writing = 2,
        Done = 3,
        Cancelled = 255,
        TimedOut = 254,
        Disconnected = 253,
    }
}
