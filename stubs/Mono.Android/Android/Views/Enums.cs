// Stand-in for android.view's flags and MotionEvent (Mono.Android).
using System;

namespace Android.Views
{
    public enum StatusBarVisibility
    {
        Visible = 0,
        Hidden = 1,
    }

    [Flags]
    public enum SystemUiFlags
    {
        Visible = 0,
        LightStatusBar = 0x2000,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 0x11,
        Bottom = 0x50,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
    }

    public sealed partial class MotionEvent : Java.Lang.Object
    {
        MotionEvent()
        {
        }

        public MotionEventActions Action { get; private set; }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState)
        {
            // Keeps only the action; Android also records the times, position and meta state.
            return new MotionEvent { Action = action };
        }
    }
}
