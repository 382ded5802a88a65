// Stand-in for java.net.URI (Mono.Android): the URI text java.io.File.toURI makes.
namespace Java.Net
{
    public sealed partial class URI : Java.Lang.Object
    {
        readonly string text;

        public URI(string str)
        {
            text = str;
        }

        public override string ToString()
        {
            return text;
        }
    }
}
