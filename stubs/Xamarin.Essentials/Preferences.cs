// Stand-in for Xamarin.Essentials.Preferences: values kept one a line ("key=value") in a file in the phone's storage.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static string FilePath => Path.Combine(Android.Stand.Phone.StorageRoot, "preferences.txt");

        public static void Set(string key, bool value)
        {
            var lines = File.Exists(FilePath) ? File.ReadAllLines(FilePath).ToList() : new List<string>();
            lines.RemoveAll(line => line.StartsWith(key + "="));
            lines.Add(key + "=" + value);
            Directory.CreateDirectory(Android.Stand.Phone.StorageRoot);
            File.WriteAllLines(FilePath, lines);
        }
    }
}
