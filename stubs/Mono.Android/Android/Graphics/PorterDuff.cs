// Stand-in for android.graphics.PorterDuff (Mono.Android).
namespace Android.Graphics
{
    public partial class PorterDuff : Java.Lang.Object
    {
        public sealed partial class Mode : Java.Lang.Object
        {
            public static Mode SrcAtop { get; } = new Mode();
        }
    }
}
