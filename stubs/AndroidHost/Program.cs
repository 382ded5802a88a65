// Stand-in for the phone (not a package): starts the app's MainLauncher activity, prints its screen as text
// and carries out the user's commands, one a line on standard input, on the phone's main loop.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Stand;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using ZXing.Net.Mobile.Forms;
using Activity = Android.App.Activity;
using FormsApplication = Xamarin.Forms.Application;

namespace AndroidHost
{
    static class Program
    {
        static readonly MainLoop loop = new MainLoop();
        static readonly List<Activity> activities = new List<Activity>();
        static Assembly app;

        static int Main(string[] args)
        {
            Configure(args);
            System.Threading.SynchronizationContext.SetSynchronizationContext(loop);
            Phone.Post = loop.Post;
            Phone.Finished += activity =>
            {
                activities.Remove(activity);
                Phone.Destroy(activity, activities.LastOrDefault());
            };

            app = Assembly.Load("CaltaDor.Droid");
            var launcher = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            loop.Run(() => Start(launcher, null));
            Screen.Print(loop);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                    continue;
                if (Console.IsInputRedirected)
                    Console.WriteLine("> " + line);
                if (line == "quit")
                    break;
                loop.Run(() => Commands.Run(line));
                Screen.Print(loop);
            }
            return 0;
        }

        // Start state of the phone's switches: --nfc on|off|absent, --bluetooth on|off, --gps on|off
        // (or CALTADOR_NFC, CALTADOR_BLUETOOTH, CALTADOR_GPS).
        static void Configure(string[] args)
        {
            string Option(string name)
            {
                int i = Array.IndexOf(args, "--" + name);
                if (i >= 0 && i + 1 < args.Length)
                    return args[i + 1];
                return Environment.GetEnvironmentVariable("CALTADOR_" + name.ToUpperInvariant());
            }
            string nfc = Option("nfc");
            if (nfc == "absent")
                Phone.HasNfc = false;
            else if (nfc == "off")
                Phone.NfcOn = false;
            if (Option("bluetooth") == "off")
                Phone.BluetoothOn = false;
            if (Option("gps") == "off")
                Phone.GpsOn = false;
        }

        internal static void Start(Type activityType, Intent intent)
        {
            var activity = (Activity)Activator.CreateInstance(activityType);
            activities.Add(activity);
            Phone.Start(activity, intent);
        }

        /// <summary>The activity that takes a VIEW intent for the link's scheme (its IntentFilter), as Android resolves it.</summary>
        internal static Type ActivityForLink(string scheme) =>
            app.GetTypes().FirstOrDefault(t => t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.DataScheme == scheme));
    }

    static class Commands
    {
        public static void Run(string line)
        {
            string[] words = line.Split(' ', 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            string[] two = rest.Split(' ', 2);
            string arg1 = two[0];
            string arg2 = two.Length > 1 ? two[1] : "";

            switch (words[0])
            {
                case "screen":
                    break;
                case "tap":
                    Tap(rest);
                    break;
                case "type":
                    Type(arg1, arg2);
                    break;
                case "done":
                    Done(arg1);
                    break;
                case "select":
                    Select(arg1, arg2);
                    break;
                case "slide":
                    Slide(arg1, arg2);
                    break;
                case "toggle":
                    Toggle(rest);
                    break;
                case "back":
                    if (Platform.Dialogs.Count > 0)
                        Platform.Answer(null);
                    else if (Phone.Activity != null)
                        Phone.Activity.OnBackPressed();
                    break;
                case "menu":
                    Menu(rest);
                    break;
                case "link":
                {
                    // Only the link's scheme is matched, and the first activity whose filter names
                    // it is taken; Android also matches the filter's host, path, action and
                    // categories before it picks an activity.
                    var type = Program.ActivityForLink(rest.Split(':')[0]);
                    if (type == null)
                        Say("no app opens " + rest);
                    else
                        Program.Start(type, new Intent(Intent.ActionView) { Data = Android.Net.Uri.Parse(rest) });
                    break;
                }
                case "pick":
                    if (Phone.Picking == null)
                        Say("no picker is open");
                    else if (rest.Length == 0)
                        Phone.CancelPick();
                    else
                        Phone.Pick(rest);
                    break;
                case "camera":
                    ZXingScannerPage.CameraSees(rest);
                    break;
                case "nfc":
                    Phone.SetNfc(rest == "on");
                    break;
                case "bluetooth":
                    Phone.SetBluetooth(rest == "on");
                    break;
                case "location":
                    Phone.GpsOn = rest == "on";
                    break;
                case "reader":
                    Phone.Hear(arg1, int.Parse(arg2, CultureInfo.InvariantCulture));
                    break;
                // A reader's NFC tag held to the phone and taken away.
                case "tag":
                    Phone.HoldTag(rest);
                    break;
                case "untag":
                    Phone.RemoveTag();
                    break;
                case "wait":
                    Loop.Current.RunFor(int.Parse(rest, CultureInfo.InvariantCulture));
                    break;
                default:
                    Say("unknown command: " + words[0]);
                    break;
            }
        }

        static void Say(string text) => Console.WriteLine("? " + text);

        static void Touch()
        {
            // Only a down event at (0,0) reaches the activity, with no up event and not at the
            // control, unlike a touch on a phone, which sends down and up at the point touched;
            // the control's own press, click or tap is raised separately by the caller.
            Phone.Activity?.DispatchTouchEvent(Android.Views.MotionEvent.Obtain(0, 0, Android.Views.MotionEventActions.Down, 0, 0, 0));
        }

        static Element Find(string nameOrText, Func<Element, bool> kind = null)
        {
            var shown = Screen.Shown().Where(e => kind == null || kind(e)).ToList();
            // The last match is the one on top, as an open popup covers the page under it.
            var found = shown.LastOrDefault(e => Screen.Name(e) == nameOrText)
                ?? shown.LastOrDefault(e => Screen.Text(e) == nameOrText)
                ?? shown.LastOrDefault(e => string.Equals(Screen.Text(e), nameOrText, StringComparison.OrdinalIgnoreCase));
            if (found == null)
                Say("nothing on screen is called " + nameOrText);
            return found;
        }

        static void Tap(string target)
        {
            if (Platform.Dialogs.Count > 0)
            {
                if (Platform.Dialogs[Platform.Dialogs.Count - 1].Buttons.Contains(target))
                    Platform.Answer(target);
                else
                    Say("the alert has no button " + target);
                return;
            }
            var shell = Screen.Shell();
            if (shell != null && shell.FlyoutIsPresented)
            {
                var item = Screen.FlyoutItem(shell, target);
                if (item != null)
                {
                    ((IShellController)shell).OnFlyoutItemSelected(item);
                    return;
                }
            }
            // "row N" touches the Nth row of the list on top outside the controls it holds.
            var shownList = Screen.Shown().OfType<ListView>().LastOrDefault();
            if (shownList != null && target.StartsWith("row ") && int.TryParse(target.Substring(4), out int n) && n >= 1 && n <= Screen.Rows(shownList).Count)
            {
                Touch();
                shownList.NotifyRowTapped(n - 1, Screen.Rows(shownList)[n - 1]);
                return;
            }
            var element = Find(target);
            if (element == null)
                return;
            Touch();
            if (element is ToolbarItem toolbarItem)
            {
                ((IMenuItemController)toolbarItem).Activate();
                return;
            }
            for (var e = element; e != null && !(e is Page); e = e.Parent)
            {
                if (e is VisualElement visual && !visual.IsEnabled)
                    return;
                if (e is IButtonController button)
                {
                    button.SendPressed();
                    button.SendReleased();
                    button.SendClicked();
                    return;
                }
                if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                {
                    foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                        tap.SendTapped(view);
                    return;
                }
                if (e.Parent is Cell cell && cell.Parent is ListView list)
                {
                    var rows = Screen.Rows(list);
                    list.NotifyRowTapped(rows.IndexOf(cell), cell);
                    return;
                }
            }
        }

        static void Type(string name, string text)
        {
            var input = Find(name, e => e is InputView) as InputView;
            if (input == null)
                return;
            Touch();
            if (Platform.GetRenderer(input) is IVisualElementRenderer renderer && renderer.View != null)
                renderer.View.RequestFocus();
            else
                input.Focus();
            ((IElementController)input).SetValueFromRenderer(InputView.TextProperty, text);
        }

        static void Done(string name)
        {
            var input = Find(name, e => e is InputView) as InputView;
            if (input == null)
                return;
            if (Platform.GetRenderer(input) is IVisualElementRenderer renderer && renderer.View != null)
                renderer.View.ClearFocus();
            else
                input.Unfocus();
            if (input is Entry entry)
                ((IEntryController)entry).SendCompleted();
        }

        static void Select(string name, string option)
        {
            var element = Find(name);
            if (element == null)
                return;
            Touch();
            if (Platform.GetRenderer(element as VisualElement)?.View is Android.Widget.Spinner spinner)
            {
                if (!Phone.Select(spinner, option))
                    Say(name + " has no option " + option);
            }
            else
                Say(name + " is not a picker");
        }

        static void Slide(string name, string value)
        {
            // A named view holding a slider (a slider template) moves the slider it holds.
            var element = Find(name);
            var slider = element as Slider ?? Screen.Shown().OfType<Slider>().FirstOrDefault(s => Holds(element, s));
            if (slider == null)
            {
                if (element != null)
                    Say(name + " is not a slider");
                return;
            }
            Touch();
            double v = Math.Clamp(double.Parse(value, CultureInfo.InvariantCulture), slider.Minimum, slider.Maximum);
            ((ISliderController)slider).SendDragStarted();
            ((IElementController)slider).SetValueFromRenderer(Slider.ValueProperty, v);
            ((ISliderController)slider).SendDragCompleted();
        }

        static bool Holds(Element view, Element e)
        {
            for (; e != null; e = e.Parent)
            {
                if (e == view)
                    return true;
            }
            return false;
        }

        static void Toggle(string name)
        {
            var element = Find(name, e => Screen.IsSwitch(e));
            if (element == null)
                return;
            Touch();
            if (element is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
            {
                foreach (var tap in view.GestureRecognizers.OfType<TapGestureRecognizer>().ToList())
                    tap.SendTapped(view);
            }
            else
            {
                var property = element.GetType().GetProperty("IsToggled");
                property.SetValue(element, !(bool)property.GetValue(element));
            }
        }

        static void Menu(string title)
        {
            var shell = Screen.Shell();
            if (shell == null)
            {
                Say("this page has no menu");
                return;
            }
            Touch();
            shell.FlyoutIsPresented = true;
            if (title.Length == 0)
                return;
            var item = Screen.FlyoutItem(shell, title);
            if (item == null)
                Say("the menu has no " + title);
            else
                ((IShellController)shell).OnFlyoutItemSelected(item);
        }
    }
}
