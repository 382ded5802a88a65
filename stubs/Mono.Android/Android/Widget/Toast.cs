// Stand-in for android.widget.Toast (Mono.Android): showing prints "toast: <text>", or for a toast
// with an inflated view "toast: <layout name>", through Phone.Show.
using Android.Content;
using Android.Stand;
using Android.Views;

namespace Android.Widget
{
    public partial class Toast : Java.Lang.Object
    {
        string text;

        public Toast(Context context)
        {
        }

        public View View { get; set; }

        public ToastLength Duration { get; set; }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(context) { text = text, Duration = duration };
        }

        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset)
        {
        }

        public void Show()
        {
            Phone.Show("toast: " + (text ?? View?.LayoutName));
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1,
    }
}
