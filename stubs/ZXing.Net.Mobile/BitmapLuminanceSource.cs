// Stand-in for ZXing.BitmapLuminanceSource (ZXing.Net.Mobile, Android): the luminance of an Android bitmap,
// computed by ZXing.Net's own RGBLuminanceSource over the bitmap's RGBA bytes.
namespace ZXing
{
    public class BitmapLuminanceSource : RGBLuminanceSource
    {
        public BitmapLuminanceSource(Android.Graphics.Bitmap bitmap)
            : base(bitmap.Rgba, bitmap.Width, bitmap.Height, BitmapFormat.RGBA32)
        {
        }
    }
}
