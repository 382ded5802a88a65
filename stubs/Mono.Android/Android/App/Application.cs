// Stand-in for android.app.Application (Mono.Android): the app's process-wide context.
using Android.Content;

namespace Android.App
{
    public partial class Application : Context
    {
        public static Context Context { get; set; } = new Application();
    }
}
