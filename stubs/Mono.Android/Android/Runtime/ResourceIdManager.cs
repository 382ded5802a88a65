// Stand-in for Android.Runtime.ResourceIdManager (Mono.Android).
namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Android copies the application's resource ids into the Resource classes of the
        /// libraries it uses. No library here ships Android resources, so the ids compiled into the
        /// app's Resource class are already the ones in use and there is nothing to copy.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
