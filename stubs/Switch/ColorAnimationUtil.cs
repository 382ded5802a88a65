// Stand-in for Switch.Helpers.ColorAnimationUtil: the colour a fraction t (0..1) of the way from one colour to another.
using Xamarin.Forms;

namespace Switch.Helpers
{
    public static class ColorAnimationUtil
    {
        public static Color ColorAnimation(Color from, Color to, double t) =>
            new Color(
                from.R + (to.R - from.R) * t,
                from.G + (to.G - from.G) * t,
                from.B + (to.B - from.B) * t,
                from.A + (to.A - from.A) * t);
    }
}
