using Android.App;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Provider;
using Android.Util;
using System;

internal class ThrottledSample : INfcSession
{
   

    private int nfcMode;

    private ProtocolPacket configuration;
    private DateTime lastTimeAsked;
    private Android.Net.Uri fileUri;
    private int nError = 0;
    private bool bHasError;
  

    public int NfcMode()
    {
        // lastTimeAsked starts at DateTime.MinValue, so the first call passes. After that, the
        // stored mode is returned at most once every 3 seconds. Any call in between returns 0,
        // which looks the same as a stored mode of 0.
        if ((DateTime.UtcNow - this.lastTimeAsked).TotalSeconds >= 3)
        {
            this.lastTimeAsked = DateTime.UtcNow;
            return nfcMode;
        }
        return 0;
    }

    public void SetNfcMode(int mode)
    {
        nfcMode = mode; 
    }

    public void SetFileUri(Android.Net.Uri fileUri)
    {
        this.fileUri = fileUri;
    }

    public Android.Net.Uri FileUri()
    {
        return fileUri;
    }

    public void SetConfiguration(ProtocolPacket configuration)
    {
        this.configuration = configuration;
    }

    public ProtocolPacket Configuration()
    {
        return this.configuration;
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
