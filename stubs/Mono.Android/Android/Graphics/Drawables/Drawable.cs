// Stand-in for android.graphics.drawable.Drawable (Mono.Android): remembers its colour filter.
namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
        public Color? FilterColor { get; private set; }

        public void SetColorFilter(Color color, PorterDuff.Mode mode)
        {
            FilterColor = color;
        }
    }
}
