// Stand-in for android.content.Intent (Mono.Android).
namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string ActionGetContent = "android.intent.action.GET_CONTENT";
        public const string ActionOpenDocument = "android.intent.action.OPEN_DOCUMENT";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        Android.OS.Bundle extras;

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        /// <summary>An explicit intent for an activity class of the app.</summary>
        public Intent(Context context, System.Type type)
        {
        }

        /// <summary>The phone brings the activity on screen to the front either way.</summary>
        public Intent AddFlags(ActivityFlags flags)
        {
            // The flags are dropped, and nothing can read them back later, unlike Android, which
            // stores them on the intent.
            return this;
        }

        public string Action { get; set; }

        public Android.Net.Uri Data { get; set; }

        public string DataString => Data?.ToString();

        public string Type { get; set; }

        /// <summary>Null until an extra is put, as on Android.</summary>
        public Android.OS.Bundle Extras => extras;

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetType(string type)
        {
            Type = type;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            return Put(name, value);
        }

        Intent Put(string name, object value)
        {
            if (extras == null)
                extras = new Android.OS.Bundle();
            extras.Values[name] = value;
            return this;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras != null && extras.Values.TryGetValue(name, out var value) && value is int i ? i : defaultValue;
        }

        public static Intent CreateChooser(Intent target, string title)
        {
            return new Intent(ActionChooser).Put(ExtraIntent, target).Put(ExtraTitle, title);
        }

        internal Intent ChooserTarget => extras != null && extras.Values.TryGetValue(ExtraIntent, out var value) ? value as Intent : null;
    }

    [System.Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000,
    }
}
