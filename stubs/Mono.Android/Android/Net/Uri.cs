// Stand-in for android.net.Uri (Mono.Android): a hierarchical URI kept as the string it was parsed from.
using System.Collections.Generic;

namespace Android.Net
{
    public abstract partial class Uri : Java.Lang.Object
    {
        public abstract string Scheme { get; }
        public abstract string Authority { get; }
        /// <summary>The decoded path.</summary>
        public abstract string Path { get; }
        /// <summary>The decoded path segments.</summary>
        public abstract IList<string> PathSegments { get; }

        public string LastPathSegment => PathSegments.Count == 0 ? null : PathSegments[PathSegments.Count - 1];

        public static Uri Parse(string uriString)
        {
            return new StringUri(uriString);
        }

        sealed class StringUri : Uri
        {
            readonly string text;
            readonly string scheme;
            readonly string authority;
            readonly string encodedPath;

            public StringUri(string text)
            {
                this.text = text;
                string rest = text;
                int colon = rest.IndexOf(':');
                if (colon > 0 && rest.IndexOfAny(new[] { '/', '?', '#' }, 0, colon) < 0)
                {
                    scheme = rest.Substring(0, colon);
                    rest = rest.Substring(colon + 1);
                }
                int end = rest.IndexOfAny(new[] { '?', '#' });
                if (end >= 0)
                    rest = rest.Substring(0, end);
                if (rest.StartsWith("//"))
                {
                    int slash = rest.IndexOf('/', 2);
                    authority = slash < 0 ? rest.Substring(2) : rest.Substring(2, slash - 2);
                    rest = slash < 0 ? "" : rest.Substring(slash);
                }
                // An opaque URI such as "mailto:x" keeps everything after the scheme as its path
                // here, where Android's getPath returns null.
                encodedPath = rest;
            }

            public override string Scheme => scheme;
            /// <summary>
            /// The authority is returned still percent-encoded, unlike Android's getAuthority,
            /// which decodes it.
            /// </summary>
            public override string Authority => authority;
            public override string Path => System.Uri.UnescapeDataString(encodedPath);

            public override IList<string> PathSegments
            {
                get
                {
                    var segments = new List<string>();
                    foreach (var s in encodedPath.Split('/'))
                        if (s.Length > 0)
                            segments.Add(System.Uri.UnescapeDataString(s));
                    return segments;
                }
            }

            public override string ToString()
            {
                return text;
            }
        }
    }
}
