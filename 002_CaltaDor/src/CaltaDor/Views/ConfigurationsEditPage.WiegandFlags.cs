/*
 * Turns the four stored input configuration bytes into channel, sense-type and sense-flag values
 * and hands them to the network layer in one call. DecodeFlags reads a single byte, and
 * ProcessAsync decodes Input1 to Input4 with it before calling Network.SetInput.
 */
using System.Collections;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

public partial class ConfigurationsEditPage : ContentPage
{
    /// <summary>
    /// Bytes 0 to 9 come from a fixed table. Other bytes are split into bit fields only when bit 7
    /// is set. Any remaining byte, 10 to 127, keeps the defaults: channel 0, sense type 0 and sense
    /// false.
    /// </summary>
    private (byte channel, byte senseType, bool sense) DecodeFlags(byte b)
    {
        // BitArray index 0 is the least significant bit of b.
        var bits = new BitArray(new byte[] { b });

        bool sense = false;

        // These are one-byte arrays so that BitArray.CopyTo can write a three-bit field straight
        // into them.
        byte[] senseType = new byte[1];
        byte[] channel = new byte[1];

        switch (b)
        {
            case 0:
                senseType[0] = 2;
                channel[0] = 1;
                sense = true;
                break;
            case 1:
                senseType[0] = 2;
                channel[0] = 1;
                sense = false;
                break;
            case 2:
                senseType[0] = 0;
                channel[0] = 1;
                sense = true;
                break;
            case 3:
                senseType[0] = 0;
                channel[0] = 1;
                sense = false;
                break;
            case 4:
                senseType[0] = 2;
                channel[0] = 0;
                sense = true;
                break;
            case 5:
                senseType[0] = 2;
                channel[0] = 0;
                sense = false;
                break;
            case 6:
                senseType[0] = 0;
                channel[0] = 0;
                sense = true;
                break;
            case 7:
                senseType[0] = 0;
                channel[0] = 0;
                sense = false;
                break;
            case 8:
                senseType[0] = 0;
                channel[0] = 3;
                sense = false;
                break;
            case 9:
                senseType[0] = 4;
                channel[0] = 1;
                sense = true;
                break;
            default:
                // Example: 0x8D is 1000 1101, so bits 0 to 2 give channel 5, bits 3 to 5 give
                // sense type 1, and bit 6 gives sense false.
                if (bits[7])
                {
                    var three_bits_slc = new BitArray(new bool[] { bits[0], bits[1], bits[2] });
                    three_bits_slc.CopyTo(channel, 0);

                    var three_bits_type = new BitArray(new bool[] { bits[3], bits[4], bits[5] });
                    three_bits_type.CopyTo(senseType, 0);

                    sense = bits[6];
                }
                break;

        }
        return (channel[0],senseType[0],sense);
    }

    private async Task ProcessAsync()
    {

        var g1 = DecodeFlags(Configs.Configurations.Input.Input1);
        var g2 = DecodeFlags(Configs.Configurations.Input.Input2);
        var g3 = DecodeFlags(Configs.Configurations.Input.Input3);
        var g4 = DecodeFlags(Configs.Configurations.Input.Input4);

        // Arguments are grouped by field rather than by input: first the four channels, then the
        // four sense flags, then the four sense types.
        Network.SetInput(g1.channel, g2.channel, g3.channel, g4.channel, g1.sense, g2.sense, g3.sense, g4.sense, g1.senseType, g2.senseType, g3.senseType, g4.senseType);

    }

    /// <summary>
    /// This only awaits ProcessAsync, which performs the decoding and the SetInput call.
    /// </summary>
    private async void RefreshAsync()
    {
        await ProcessAsync();
    }
}
