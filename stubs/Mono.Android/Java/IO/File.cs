// Stand-in for java.io.File (Mono.Android), over System.IO.
using System;
using System.IO;

namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public File(File parent, string child)
        {
            Path = parent.Path.TrimEnd('/') + "/" + child;
        }

        public string Path { get; }

        public bool IsDirectory => Directory.Exists(Path);

        public File AbsoluteFile => new File(System.IO.Path.GetFullPath(Path));

        public File CanonicalFile => new File(new FileInfo(Path).ResolveLinkTarget(true)?.FullName ?? System.IO.Path.GetFullPath(Path));

        public bool Exists()
        {
            return System.IO.File.Exists(Path) || Directory.Exists(Path);
        }

        /// <summary>Deletes the file, or the directory when it is empty; false when nothing was deleted.</summary>
        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(Path))
                    System.IO.File.Delete(Path);
                else if (Directory.Exists(Path))
                    Directory.Delete(Path);
                else
                    return false;
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }

        /// <summary>Creates this directory (not its parents); false when it exists or its parent does not.</summary>
        public bool Mkdir()
        {
            string parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(Path));
            if (Exists() || !Directory.Exists(parent))
                return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        /// <summary>Milliseconds since 1970, 0 when the file does not exist.</summary>
        public long LastModified()
        {
            if (!Exists())
                return 0;
            return new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(Path)).ToUnixTimeMilliseconds();
        }

        /// <summary>file:/absolute/path, with a trailing '/' for a directory, as java.io.File.toURI.</summary>
        public Java.Net.URI ToURI()
        {
            string path = System.IO.Path.GetFullPath(Path);
            if (IsDirectory && !path.EndsWith("/"))
                path += "/";
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length; i++)
                parts[i] = Uri.EscapeDataString(parts[i]);
            return new Java.Net.URI("file:" + string.Join("/", parts));
        }

        public override string ToString()
        {
            return Path;
        }
    }
}
