/*
 * Renders the text with ZXing into four bytes per pixel, then writes the pixels row by row behind
 * a 54-byte BMP header, returning the path under the given folder.
 */
using System;
using System.IO;
using ZXing;
using ZXing.QrCode;

/// <summary>Draws a QR code with ZXing.Net into a 24-bit BMP file, as a phone's camera or gallery would hold it.</summary>
static class QrPicture
{
    public static string Draw(string folder, string name, string text)
    {
        var writer = new BarcodeWriterPixelData { Format = BarcodeFormat.QR_CODE, Options = new QrCodeEncodingOptions { Width = 300, Height = 300, Margin = 4 } };
        var pixels = writer.Write(text);
        // BMP rows are padded to a multiple of 4 bytes. A width of 300 gives 900 bytes, which is
        // already aligned, while a width of 301 would give 903, rounded up to 904.
        int stride = (pixels.Width * 3 + 3) & ~3;
        using var bmp = new BinaryWriter(File.Create(Path.Combine(Directory.CreateDirectory(folder).FullName, name)));
        // The file size counts the 54 header bytes plus every padded row, and the last value is
        // the offset where pixels begin.
        bmp.Write((byte)'B'); bmp.Write((byte)'M'); bmp.Write(54 + stride * pixels.Height); bmp.Write(0); bmp.Write(54);
        bmp.Write(40); bmp.Write(pixels.Width); bmp.Write(pixels.Height); bmp.Write((short)1); bmp.Write((short)24);
        bmp.Write(0); bmp.Write(stride * pixels.Height); bmp.Write(2835); bmp.Write(2835); bmp.Write(0); bmp.Write(0);
        // A positive height marks a bottom-up bitmap, so the last image row is written first. Each
        // pixel keeps its first three bytes and drops the fourth.
        for (int y = pixels.Height - 1; y >= 0; y--)
        {
            var row = new byte[stride];
            for (int x = 0; x < pixels.Width; x++)
            {
                int i = (y * pixels.Width + x) * 4;
                row[x * 3] = pixels.Pixels[i]; row[x * 3 + 1] = pixels.Pixels[i + 1]; row[x * 3 + 2] = pixels.Pixels[i + 2];
            }
            bmp.Write(row);
        }
        return Path.Combine(folder, name);
    }
}
