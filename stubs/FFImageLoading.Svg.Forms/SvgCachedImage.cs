// Stand-in for FFImageLoading.Svg.Forms.SvgCachedImage: a CachedImage whose source is an SVG file.
namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : FFImageLoading.Forms.CachedImage
    {
    }
}
