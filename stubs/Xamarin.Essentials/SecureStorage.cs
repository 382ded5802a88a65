// Stand-in for Xamarin.Essentials.SecureStorage: one file per key in the phone's storage. Like the Android
// implementation the returned tasks are already complete, so callers that do not await still see the value.
using System.IO;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class SecureStorage
    {
        static string PathOf(string key) => Path.Combine(Android.Stand.Phone.StorageRoot, "securestorage", key);

        public static Task<string> GetAsync(string key)
        {
            var path = PathOf(key);
            return Task.FromResult(File.Exists(path) ? File.ReadAllText(path) : null);
        }

        public static Task SetAsync(string key, string value)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(PathOf(key)));
            File.WriteAllText(PathOf(key), value);
            return Task.CompletedTask;
        }
    }
}
