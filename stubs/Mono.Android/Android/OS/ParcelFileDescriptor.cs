// Stand-in for android.os.ParcelFileDescriptor (Mono.Android): only the size of the opened file.
namespace Android.OS
{
    public partial class ParcelFileDescriptor : Java.Lang.Object
    {
        internal ParcelFileDescriptor(long statSize)
        {
            StatSize = statSize;
        }

        public long StatSize { get; }
    }
}
