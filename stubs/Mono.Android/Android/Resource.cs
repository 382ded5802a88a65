// Stand-in for android.R, the framework's resource ids (Mono.Android).
namespace Android
{
    public sealed partial class Resource : Java.Lang.Object
    {
        public sealed partial class Layout : Java.Lang.Object
        {
            public const int SimpleListItem1 = 0x01090003;
        }
    }
}
