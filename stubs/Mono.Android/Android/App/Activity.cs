// Stand-in for android.app.Activity (Mono.Android). The device starts it through Phone.Start; pickers
// started for a result are answered through Phone.Pick / Phone.CancelPick. It is resumed while in front
// and paused while a picker or another activity covers it.
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Stand;
using Android.Views;

namespace Android.App
{
    public partial class Activity : Context
    {
        Window window;

        public Intent Intent { get; set; }

        public Window Window => window ?? (window = new Window(this));

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
        }

        public virtual bool DispatchTouchEvent(MotionEvent ev)
        {
            return true;
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void Finish()
        {
            Phone.OnFinished(this);
        }

        /// <summary>A chooser or picker (get content, open document) waits for the phone's answer.</summary>
        public void StartActivityForResult(Intent intent, int requestCode)
        {
            var target = intent.ChooserTarget ?? intent;
            Phone.OpenPicker(this, target.Action, requestCode);
            Phone.Post(Pause);
            Phone.Show("activity started: " + target.Action + (target != intent ? " (" + intent.Extras.Values[Intent.ExtraTitle] + ")" : ""));
        }

        internal void Create(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }

        internal void Destroy()
        {
            OnDestroy();
        }

        bool resumed;

        internal void Resume()
        {
            if (!resumed)
                OnResume();
            resumed = true;
        }

        internal void Pause()
        {
            if (resumed)
                OnPause();
            resumed = false;
        }

        internal void ActivityResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>An intent for the activity on screen, such as a discovered NFC tag.</summary>
        protected virtual void OnNewIntent(Intent intent)
        {
        }

        internal void NewIntent(Intent intent)
        {
            OnNewIntent(intent);
        }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1,
        FirstUser = 1,
    }
}
