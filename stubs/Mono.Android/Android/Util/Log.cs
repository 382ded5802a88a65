// Stand-in for android.util.Log (Mono.Android): nothing of it is called; it only gives the
// namespace that ThrottledSample's `using Android.Util;` names.
namespace Android.Util
{
    public sealed partial class Log : Java.Lang.Object
    {
    }
}
