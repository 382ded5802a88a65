// Stand-in for FFImageLoading.Forms.Platform.CachedImageRenderer (Android): its set-up call. The text device
// draws no pictures, so there is nothing to set up.
namespace FFImageLoading.Forms.Platform
{
    public class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
