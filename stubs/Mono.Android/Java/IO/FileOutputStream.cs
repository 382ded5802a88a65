// Stand-in for java.io.FileOutputStream (Mono.Android): writes a file from its start.
using System.IO;

namespace Java.IO
{
    public partial class FileOutputStream : Java.Lang.Object
    {
        readonly FileStream stream;

        public FileOutputStream(File file)
        {
            // Errors surface as System.IO exceptions, not Java.IO.FileNotFoundException.
            stream = new FileStream(file.Path, FileMode.Create, FileAccess.Write);
        }

        public void Write(byte[] buffer)
        {
            stream.Write(buffer, 0, buffer.Length);
        }

        public void Flush()
        {
            stream.Flush();
        }

        public void Close()
        {
            stream.Dispose();
        }
    }
}
