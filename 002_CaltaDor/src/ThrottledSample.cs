using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Util;
using System;

internal class ThrottledSample : IMediaPlayer
{
   

    private int askingTimeSpan;

    private ProtocolPacket mainScreen;
    private DateTime lastTimeAsked;
    private Android.Net.Uri fileUri;
    private int nError = 0;
    private bool bHasError;
  

    public int Position()
    {
        // lastTimeAsked starts at DateTime.MinValue, so the first call passes. After that, the
        // stored span is returned at most once every 3 seconds. Any call in between returns 0,
        // which looks the same as a stored span of 0.
        if ((DateTime.UtcNow - this.lastTimeAsked).TotalSeconds >= 3)
        {
            this.lastTimeAsked = DateTime.UtcNow;
            return askingTimeSpan;
        }
        return 0;
    }

    public void SetPosition(int time)
    {
        askingTimeSpan = time; 
    }

    public void SetSource(Android.Net.Uri pictureUri)
    {
        fileUri = pictureUri;
    }

    public Android.Net.Uri Source()
    {
        return fileUri;
    }

    public void SetState(ProtocolPacket mainScreen)
    {
        this.mainScreen = mainScreen;
    }

    public ProtocolPacket State()
    {
        return this.mainScreen;
    }

    int SwipeTimeout = 20;

    /// <summary>
    /// The first call returns 21, and after that the sequence runs 1, 2, … 21 and repeats. The
    /// value is always between 1 and 21.
    /// </summary>
    public int Volume()
    {
        if (SwipeTimeout > 20)
        {
            SwipeTimeout = 0;
        }
        SwipeTimeout++;
        return SwipeTimeout;
    }

    public void SetVolume(int count)
    {
        nError = count;
    }

    public int Duration()
    {
        return nError;
    }

    public void SetEnabled(bool bError)
    {
        bHasError = bError;
    }
    public bool IsEnabled()
    {
        return bHasError;
    }
}
