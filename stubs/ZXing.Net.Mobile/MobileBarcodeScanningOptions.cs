// Stand-in for ZXing.Mobile.MobileBarcodeScanningOptions: the scanner's options; the app passes none.
namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
    }
}
