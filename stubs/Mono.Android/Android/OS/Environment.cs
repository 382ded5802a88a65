// Stand-in for android.os.Environment (Mono.Android).
using Android.Stand;

namespace Android.OS
{
    public partial class Environment : Java.Lang.Object
    {
        /// <summary>Phone.ExternalStorage, created.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                System.IO.Directory.CreateDirectory(Phone.ExternalStorage);
                return new Java.IO.File(Phone.ExternalStorage);
            }
        }
    }
}
