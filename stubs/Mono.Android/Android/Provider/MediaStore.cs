// Stand-in for android.provider.MediaStore (Mono.Android): the media files the phone knows, by id.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Provider
{
    public sealed partial class MediaStore : Java.Lang.Object
    {
        /// <summary>Every media file, with its id (one id space for images, video and audio, as on Android).</summary>
        internal static readonly List<(long id, string path)> Files = new List<(long id, string path)>();

        public sealed partial class Images : Java.Lang.Object
        {
            public sealed partial class Media : Java.Lang.Object
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/images/media");

                public static Bitmap GetBitmap(ContentResolver cr, Android.Net.Uri url)
                {
                    using (var stream = cr.OpenInputStream(url))
                        return Bitmap.Decode(stream);
                }

                /// <summary>Adds a picture file (the phone's media scanner) and returns its content URI.</summary>
                internal static Android.Net.Uri Insert(string path)
                {
                    // A path already listed keeps its id; otherwise the id is the list's count
                    // plus one, so the third path added gets 3.
                    long id = 0;
                    lock (Files)
                    {
                        foreach (var file in Files)
                            if (file.path == path)
                                id = file.id;
                        if (id == 0)
                        {
                            id = Files.Count + 1;
                            Files.Add((id, path));
                        }
                    }
                    return ContentUris.WithAppendedId(ExternalContentUri, id);
                }
            }
        }

        public sealed partial class Video : Java.Lang.Object
        {
            public sealed partial class Media : Java.Lang.Object
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/video/media");
            }
        }

        public sealed partial class Audio : Java.Lang.Object
        {
            public sealed partial class Media : Java.Lang.Object
            {
                public static Android.Net.Uri ExternalContentUri { get; } = Android.Net.Uri.Parse("content://media/external/audio/media");
            }
        }
    }
}
