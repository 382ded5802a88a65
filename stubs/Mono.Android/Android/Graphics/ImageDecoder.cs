// Stand-in for android.graphics.ImageDecoder (Mono.Android).
using Android.Content;

namespace Android.Graphics
{
    public sealed partial class ImageDecoder : Java.Lang.Object
    {
        public static Source CreateSource(ContentResolver cr, Android.Net.Uri uri)
        {
            return new Source(cr, uri);
        }

        public static Bitmap DecodeBitmap(Source src)
        {
            // Decoding goes through Bitmap.Decode, so WebP and HEIF pictures, which Android's
            // decoder reads, are not supported.
            using (var stream = src.Resolver.OpenInputStream(src.Uri))
                return Bitmap.Decode(stream);
        }

        public sealed partial class Source : Java.Lang.Object
        {
            internal Source(ContentResolver resolver, Android.Net.Uri uri)
            {
                Resolver = resolver;
                Uri = uri;
            }

            internal ContentResolver Resolver { get; }
            internal Android.Net.Uri Uri { get; }
        }
    }
}
