// Stand-in for android.content.ServiceConnection (Mono.Android): only held in a field of the SDK.
using Android.Runtime;

namespace Android.Content
{
    public interface IServiceConnection : IJavaObject
    {
    }
}
