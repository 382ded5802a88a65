// Stand-in for android.content.BroadcastReceiver and its [BroadcastReceiver] attribute (Mono.Android).
using System;

namespace Android.Content
{
    public abstract partial class BroadcastReceiver : Java.Lang.Object
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
        /// <summary>
        /// Only two of Mono.Android's attribute properties are present.
        /// </summary>
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }
}
