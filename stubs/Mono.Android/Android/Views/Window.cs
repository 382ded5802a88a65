// Stand-in for android.view.Window (Mono.Android): its bar colours go to the phone (Phone.NavigationBarColor, StatusBarColor).
using Android.Content;
using Android.Graphics;
using Android.Stand;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        public Window(Context context)
        {
            DecorView = new View(context);
        }

        public View DecorView { get; }

        public void SetNavigationBarColor(Color color)
        {
            Phone.NavigationBarColor = color;
        }

        public void SetStatusBarColor(Color color)
        {
            Phone.StatusBarColor = color;
        }
    }
}
