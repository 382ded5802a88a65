// Stand-in for android.webkit.MimeTypeMap (Mono.Android): nothing of it is called; it only gives
// the namespace that MainActivity's `using Android.Webkit;` names.
namespace Android.Webkit
{
    public partial class MimeTypeMap : Java.Lang.Object
    {
    }
}
