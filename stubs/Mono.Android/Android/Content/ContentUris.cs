// Stand-in for android.content.ContentUris (Mono.Android).
namespace Android.Content
{
    public partial class ContentUris : Java.Lang.Object
    {
        public static Android.Net.Uri WithAppendedId(Android.Net.Uri contentUri, long id)
        {
            // The id is appended to the whole string, so a query or fragment ends up before the
            // id, unlike Android's path builder.
            return Android.Net.Uri.Parse(contentUri.ToString().TrimEnd('/') + "/" + id);
        }
    }
}
