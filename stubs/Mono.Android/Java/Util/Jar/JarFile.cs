// Stand-in for java.util.jar.JarFile (Mono.Android): nothing of it is called; it only gives the
// namespace that BluetoothScanPermission's `using Java.Util.Jar;` names.
namespace Java.Util.Jar
{
    public partial class JarFile : Java.Lang.Object
    {
    }
}
