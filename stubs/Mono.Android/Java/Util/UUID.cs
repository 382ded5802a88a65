// Stand-in for java.util.UUID (Mono.Android): the id of a GATT service or characteristic.
namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly string text;

        UUID(string text)
        {
            this.text = text;
        }

        public static UUID FromString(string name)
        {
            // Guid.Parse also takes braced or hyphenless text, which Java's fromString rejects.
            return new UUID(System.Guid.Parse(name).ToString());
        }

        public override bool Equals(object obj)
        {
            return obj is UUID other && other.text == text;
        }

        public override int GetHashCode()
        {
            return text.GetHashCode();
        }

        public override string ToString()
        {
            return text;
        }
    }
}
