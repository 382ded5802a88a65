// Stand-in for ZXing.Net.Mobile.Forms.ZXingScannerPage: a page that shows the camera and raises OnScanResult for
// each frame in which ZXing.Net finds a code while it is analysing. The device hands it the pictures its camera
// sees (CameraSees); a picture held up stays in view for two frames, read before the app's main thread runs.
using System.IO;
using StbImageSharp;
using Xamarin.Forms;
using ZXing.Common;
using ZXing.Mobile;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerPage : ContentPage
    {
        public delegate void ScanResultDelegate(Result result);

        static ZXingScannerPage open;

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            Content = customOverlay;
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsAnalyzing { get; set; } = true;

        protected override void OnAppearing()
        {
            base.OnAppearing();
            open = this;
        }

        protected override void OnDisappearing()
        {
            if (open == this)
                open = null;
            base.OnDisappearing();
        }

        /// <summary>The camera sees the picture in the file imagePath. If a scanner page is open and ZXing.Net
        /// finds a code in the picture, the page raises OnScanResult for each of two frames while it is analysing.
        /// Returns the code's text, else null.</summary>
        public static string CameraSees(string imagePath)
        {
            var page = open;
            if (page == null)
                return null;

            var image = ImageResult.FromMemory(File.ReadAllBytes(imagePath), ColorComponents.RedGreenBlueAlpha);
            var frame = new Android.Graphics.Bitmap(image.Width, image.Height, image.Data);
            var result = new MultiFormatReader().decode(new BinaryBitmap(new HybridBinarizer(new BitmapLuminanceSource(frame))));
            if (result == null)
                return null;

            for (int shown = 0; shown < 2 && page.IsAnalyzing; shown++)
                page.OnScanResult?.Invoke(result);
            return result.Text;
        }
    }
}
