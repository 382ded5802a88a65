// Stand-in for android.content.ContentResolver (Mono.Android): answers for the media store
// (content://media/...), external storage documents (content://com.android.externalstorage.documents/...)
// and file:// URIs, all backed by files under Phone.ExternalStorage.
using System.Collections.Generic;
using System.IO;
using Android.Database;
using Android.OS;
using Android.Stand;

namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
        const string ExternalStorageDocuments = "com.android.externalstorage.documents";

        /// <summary>Null when no provider answers for the URI's authority, as on Android.</summary>
        public ICursor Query(Android.Net.Uri uri, string[] projection, string selection, string[] selectionArgs, string sortOrder)
        {
            var rows = new List<Dictionary<string, string>>();
            if (uri.Authority == "media")
            {
                string last = uri.LastPathSegment;
                foreach (var (id, path) in Android.Provider.MediaStore.Files)
                {
                    if (long.TryParse(last, out long only) && only != id)
                        continue;
                    // Honours only the selection "_id=?"; other selections and sortOrder are
                    // ignored, unlike Android's SQL filtering.
                    if (selection == "_id=?" && selectionArgs[0] != id.ToString())
                        continue;
                    rows.Add(new Dictionary<string, string> { ["_id"] = id.ToString(), ["_data"] = path, ["_display_name"] = System.IO.Path.GetFileName(path) });
                }
            }
            else if (uri.Authority == ExternalStorageDocuments)
            {
                string path = FilePath(uri);
                rows.Add(new Dictionary<string, string> { ["document_id"] = Android.Provider.DocumentsContract.GetDocumentId(uri), ["_display_name"] = System.IO.Path.GetFileName(path), ["_size"] = new FileInfo(path).Length.ToString() });
            }
            else
            {
                return null;
            }

            var columns = projection;
            if (columns == null)
                columns = rows.Count > 0 ? new List<string>(rows[0].Keys).ToArray() : new string[0];
            var values = new List<string[]>();
            foreach (var row in rows)
            {
                var value = new string[columns.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    if (!row.TryGetValue(columns[i], out value[i]))
                        throw new System.ArgumentException("Invalid column " + columns[i]);
                }
                values.Add(value);
            }
            return new RowsCursor(columns, values);
        }

        public ParcelFileDescriptor OpenFileDescriptor(Android.Net.Uri uri, string mode)
        {
            // Ignores the mode argument; the descriptor carries only the file's length.
            return new ParcelFileDescriptor(new FileInfo(FilePath(uri)).Length);
        }

        public Stream OpenInputStream(Android.Net.Uri uri)
        {
            // Read whole, so that the stream holds no lock on the file, as Android's holds none.
            return new MemoryStream(File.ReadAllBytes(FilePath(uri)));
        }

        /// <summary>The file on this machine that the URI names.</summary>
        internal static string FilePath(Android.Net.Uri uri)
        {
            string path = null;
            if (uri.Scheme == "file")
            {
                path = uri.Path;
            }
            else if (uri.Authority == "media" && long.TryParse(uri.LastPathSegment, out long id))
            {
                foreach (var file in Android.Provider.MediaStore.Files)
                    if (file.id == id)
                        path = file.path;
            }
            else if (uri.Authority == ExternalStorageDocuments)
            {
                string docId = Android.Provider.DocumentsContract.GetDocumentId(uri);
                if (docId.StartsWith("primary:"))
                    path = System.IO.Path.Combine(Phone.ExternalStorage, docId.Substring("primary:".Length));
            }
            if (path == null || !File.Exists(path))
                throw new FileNotFoundException("No content provider: " + uri, path);
            return path;
        }
    }
}
