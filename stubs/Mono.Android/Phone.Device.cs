// Stand-in for the phone itself (not an Android API): its switches, its pickers and the activity
// on screen, for the device host (stubs/AndroidHost) and the other stand-ins.
//
// API for the device host:
//   Phone.Start(activity, intent)   put an activity on screen: sets its Intent (a MAIN intent when
//                                   null), pauses the one in front, makes it Phone.Activity, calls
//                                   OnCreate(null) and OnResume. A link is
//                                   Start(new MainActivity(), new Intent(Intent.ActionView) { Data = Android.Net.Uri.Parse(link) }).
//   activity.OnBackPressed()        the back button; activity.DispatchTouchEvent(MotionEvent.Obtain(0, 0,
//                                   MotionEventActions.Down, x, y, 0)) a touch (both public, as on Android).
//   Phone.Destroy(activity, next)   pauses the activity, brings next (null: the home screen) to the front
//                                   as Phone.Activity and resumes it, then calls the finished one's OnDestroy.
//   Phone.Activity                  the activity on screen (null before Start).
//   Phone.Finished                  raised when an activity finishes (Activity.Finish, the base OnBackPressed).
//   Phone.HasNfc / Phone.NfcOn      the NFC adapter: HasNfc=false makes NfcAdapter.GetDefaultAdapter return null.
//   Phone.HoldTag(file) / RemoveTag()  a reader's tag near the phone (Tag.cs): only the activity whose NFC
//                                   foreground dispatch is on gets it, and only while NFC is on.
//   Phone.SetNfc(bool)              (a phone with NFC) switches NFC and broadcasts NfcAdapter.ActionAdapterStateChanged with
//                                   ExtraAdapterState (StateOn/StateOff) to the registered receivers.
//   Phone.BluetoothOn, SetBluetooth(bool)  the same for BluetoothAdapter.ActionStateChanged / ExtraState.
//   Phone.GpsOn                     the GPS provider (LocationManager, Google Play location settings).
//   Phone.Broadcast(intent)         delivers an intent to every receiver registered for its action
//                                   (what Context.SendBroadcast does); each OnReceive goes through Phone.Post.
//   Phone.Picking                   the action of the open picker (Intent.ActionGetContent for the gallery,
//                                   Intent.ActionOpenDocument for documents), null when none is open.
//   Phone.Pick(path)                answers the open picker with that file: copies it into external storage
//                                   (Download/), then calls the activity's OnActivityResult(code, Result.Ok, intent
//                                   with Data = the content or document URI). Phone.CancelPick() answers Result.Canceled.
//   Phone.NavigationBarColor / Phone.StatusBarColor   the last colours the app gave the window (null: unset).
//   Phone.Select(spinner, text)     chooses the spinner item with that text, raising Spinner.ItemSelected
//                                   (false when no item has it); Spinner.SetSelection from code raises nothing.
//   Toast.Show prints "toast: <text>" (or "toast: <layout name>" for an inflated view); StartActivity and
//   StartActivityForResult print "activity started: <action>[ (<chooser title>)]"; all through Phone.Show.
//   View.RequestFocus() / ClearFocus() raise View.FocusChange.
//   Phone.Show(line), Phone.Post(action), Phone.StorageRoot: see Phone.cs.
using System;
using System.IO;
using Android.App;
using Android.Content;

namespace Android.Stand
{
    public static partial class Phone
    {
        public static Activity Activity { get; private set; }

        public static event Action<Activity> Finished;

        public static bool HasNfc = true;
        public static bool NfcOn = true;
        public static bool BluetoothOn = true;
        public static bool GpsOn = true;

        public static Android.Graphics.Color? NavigationBarColor;
        public static Android.Graphics.Color? StatusBarColor;

        static Activity pickActivity;
        static int pickRequestCode;
        static string pickAction;

        public static string Picking => pickAction;

        /// <summary>The app's package (AndroidManifest.xml), naming its folder under Android/data.</summary>
        public static string PackageName = "caltador.droid";

        /// <summary>External storage (Environment.ExternalStorageDirectory).</summary>
        public static string ExternalStorage => Path.Combine(StorageRoot, "external");

        public static void Start(Activity activity, Intent intent = null)
        {
            activity.Intent = intent ?? new Intent(Intent.ActionMain);
            Activity?.Pause();
            Activity = activity;
            activity.Create(null);
            activity.Resume();
        }

        public static void Destroy(Activity activity, Activity next)
        {
            activity.Pause();
            Activity = next;
            next?.Resume();
            activity.Destroy();
        }

        internal static void OnFinished(Activity activity)
        {
            Finished?.Invoke(activity);
        }

        public static void SetNfc(bool on)
        {
            if (!HasNfc)
                return;
            NfcOn = on;
            var intent = new Intent(Android.Nfc.NfcAdapter.ActionAdapterStateChanged);
            intent.PutExtra(Android.Nfc.NfcAdapter.ExtraAdapterState, on ? Android.Nfc.NfcAdapter.StateOn : Android.Nfc.NfcAdapter.StateOff);
            Broadcast(intent);
        }

        public static void SetBluetooth(bool on)
        {
            BluetoothOn = on;
            var intent = new Intent(Android.Bluetooth.BluetoothAdapter.ActionStateChanged);
            intent.PutExtra(Android.Bluetooth.BluetoothAdapter.ExtraState, (int)(on ? Android.Bluetooth.State.On : Android.Bluetooth.State.Off));
            Broadcast(intent);
        }

        public static void Broadcast(Intent intent)
        {
            Context.Deliver(intent);
        }

        internal static void OpenPicker(Activity activity, string action, int requestCode)
        {
            pickActivity = activity;
            pickAction = action;
            pickRequestCode = requestCode;
        }

        public static void Pick(string path)
        {
            var activity = pickActivity;
            var action = pickAction;
            int code = pickRequestCode;
            pickActivity = null;
            pickAction = null;

            // The picker copies the file into external storage (Download/) unless it is there already.
            string external = Path.GetFullPath(ExternalStorage);
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(external + Path.DirectorySeparatorChar))
            {
                string download = Path.Combine(external, "Download");
                Directory.CreateDirectory(download);
                string copy = Path.Combine(download, Path.GetFileName(full));
                File.Copy(full, copy, true);
                full = copy;
            }
            string relative = Path.GetRelativePath(external, full).Replace(Path.DirectorySeparatorChar, '/');

            var data = new Intent();
            if (action == Intent.ActionOpenDocument)
            {
                data.Data = Android.Net.Uri.Parse("content://com.android.externalstorage.documents/document/"
                    + System.Uri.EscapeDataString("primary:" + relative));
            }
            else
            {
                data.Data = Android.Provider.MediaStore.Images.Media.Insert(full);
            }
            Post(() =>
            {
                activity.ActivityResult(code, Result.Ok, data);
                activity.Resume();
            });
        }

        public static void CancelPick()
        {
            var activity = pickActivity;
            int code = pickRequestCode;
            pickActivity = null;
            pickAction = null;
            Post(() =>
            {
                activity.ActivityResult(code, Result.Canceled, null);
                activity.Resume();
            });
        }

        public static bool Select(Android.Widget.Spinner spinner, string text)
        {
            return spinner.Choose(text);
        }
    }
}
