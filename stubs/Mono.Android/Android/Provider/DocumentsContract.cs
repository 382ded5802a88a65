// Stand-in for android.provider.DocumentsContract (Mono.Android).
using System;
using Android.Content;

namespace Android.Provider
{
    public static partial class DocumentsContract
    {
        /// <summary>A content URI of the form content://&lt;documents provider&gt;/document/&lt;id&gt;.</summary>
        public static bool IsDocumentUri(Context context, Android.Net.Uri uri)
        {
            var segments = uri?.PathSegments;
            // Tree document URIs (tree/<id>/document/<id>) give false here and make GetDocumentId
            // throw, whereas Android accepts both.
            return uri != null && uri.Scheme == "content" && uri.Authority != null && uri.Authority.EndsWith(".documents")
                && segments.Count == 2 && segments[0] == "document";
        }

        public static string GetDocumentId(Android.Net.Uri documentUri)
        {
            var segments = documentUri.PathSegments;
            if (segments.Count >= 2 && segments[0] == "document")
                return segments[1];
            throw new ArgumentException("Invalid URI: " + documentUri);
        }
    }
}
