// Stand-in for android.content.res.ColorStateList (Mono.Android): here a single colour for every state.
namespace Android.Content.Res
{
    public partial class ColorStateList : Java.Lang.Object
    {
        ColorStateList(Android.Graphics.Color color)
        {
            DefaultColor = color.ToArgb();
        }

        public int DefaultColor { get; }

        public static ColorStateList ValueOf(Android.Graphics.Color color)
        {
            return new ColorStateList(color);
        }
    }
}
