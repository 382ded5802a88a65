// Stand-in for android.graphics.Bitmap (Mono.Android): a picture held as 8-bit RGBA pixels.
using System.IO;
using StbImageSharp;

namespace Android.Graphics
{
    public partial class Bitmap : Java.Lang.Object
    {
        public Bitmap(int width, int height, byte[] rgba)
        {
            Width = width;
            Height = height;
            Rgba = rgba;
        }

        public int Width { get; }
        public int Height { get; }

        /// <summary>Width * Height * 4 bytes, row by row.</summary>
        public byte[] Rgba { get; }

        /// <summary>A mutable copy; the pixels stay 8-bit RGBA whatever the config.</summary>
        public Bitmap Copy(Config config, bool isMutable)
        {
            return new Bitmap(Width, Height, (byte[])Rgba.Clone());
        }

        /// <summary>Decodes a PNG, JPEG, BMP or GIF picture.</summary>
        internal static Bitmap Decode(Stream stream)
        {
            var image = ImageResult.FromStream(stream, ColorComponents.RedGreenBlueAlpha);
            return new Bitmap(image.Width, image.Height, image.Data);
        }

        public sealed partial class Config : Java.Lang.Object
        {
            public static Config RgbaF16 { get; } = new Config();
        }
    }
}
