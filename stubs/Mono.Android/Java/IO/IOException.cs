// Stand-in for java.io.IOException (Mono.Android).
namespace Java.IO
{
    public class IOException : System.Exception
    {
        public IOException(string message) : base(message)
        {
        }
    }
}
