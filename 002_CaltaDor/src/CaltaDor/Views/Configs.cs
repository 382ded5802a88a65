namespace CaltaDor.Views;

/// <summary>
/// The reader's four input configuration bytes, in the form DecodeFlags reads.
/// </summary>
public static class Configs
{
    public static class Configurations
    {
        public static class Input
        {
            public static byte Input1;
            public static byte Input2;
            public static byte Input3;
            public static byte Input4;
        }
    }
}

/// <summary>
/// Holds the four inputs as the configuration page decoded them.
/// </summary>
public static class Network
{
    public static byte[] Channels = new byte[4];
    public static bool[] Senses = new bool[4];
    public static byte[] SenseTypes = new byte[4];

    public static void SetInput(byte channel1, byte channel2, byte channel3, byte channel4, bool sense1, bool sense2, bool sense3, bool sense4, byte senseType1, byte senseType2, byte senseType3, byte senseType4)
    {
        Channels = new[] { channel1, channel2, channel3, channel4 };
        Senses = new[] { sense1, sense2, sense3, sense4 };
        SenseTypes = new[] { senseType1, senseType2, senseType3, senseType4 };
    }
}

/// <summary>
/// Notes each showing of a screen in the debug log.
/// </summary>
public class ScreenLogger
{
    readonly string screen;

    public ScreenLogger(string screen)
    {
        this.screen = screen;
    }

    public void loadScreenLog()
    {
        System.Diagnostics.Debug.WriteLine("Screen shown: " + screen);
    }
}
