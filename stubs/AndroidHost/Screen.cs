// Stand-in for the phone's display: the page on screen as text, one element a line, named by x:Name where
// it has one; named views indent what they hold.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.Stand;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidHost
{
    static class Screen
    {
        static readonly FieldInfo namesField = typeof(NameScope).GetField("_values", BindingFlags.Instance | BindingFlags.NonPublic);
        // Cells of a recycling ListView's rows, kept per list and item as the native list keeps its row views.
        static readonly ConditionalWeakTable<ListView, ConditionalWeakTable<object, Cell>> rowCells = new ConditionalWeakTable<ListView, ConditionalWeakTable<object, Cell>>();

        public static List<Cell> Rows(ListView list)
        {
            var templated = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            if (list.CachingStrategy == ListViewCachingStrategy.RetainElement || list.ItemTemplate == null || list.ItemsSource == null)
                return templated.Cast<Cell>().ToList();
            // One cell per item is made once and kept for as long as the list lives. Xamarin.Forms
            // with a recycling strategy instead rebinds a few cells as rows scroll.
            return list.ItemsSource.Cast<object>().Select(item => rowCells.GetOrCreateValue(list).GetValue(item, _ =>
            {
                var cell = (Cell)list.ItemTemplate.CreateContent();
                cell.BindingContext = item;
                cell.Parent = list;
                return cell;
            })).ToList();
        }

        public static void Print(MainLoop loop)
        {
            Platform.Current?.Update();
            foreach (var (element, indent, text) in Walk())
                Console.WriteLine(new string(' ', 2 * indent) + text);
            Console.WriteLine();
        }

        /// <summary>The elements on screen, in the order they are printed.</summary>
        public static IEnumerable<Element> Shown()
        {
            Platform.Current?.Update();
            return Walk().Select(line => line.element).Where(e => e != null);
        }

        public static Shell Shell() => Platform.Current?.ShownPages().OfType<Shell>().FirstOrDefault();

        static IEnumerable<(Element element, int indent, string text)> Walk()
        {
            var platform = Platform.Current;
            if (platform == null)
            {
                yield return (null, 0, "home screen");
                yield break;
            }
            var pages = platform.ShownPages();
            var page = pages.LastOrDefault();
            if (page == null)
                yield break;
            yield return (page, 0, Line("page " + page.GetType().Name, null, page.Title));
            yield return (null, 0, "bars: status " + Hex(Phone.StatusBarColor) + " navigation " + Hex(Phone.NavigationBarColor));
            foreach (var item in page.ToolbarItems)
                yield return (item, 0, Line("toolbar", item, item.Text));
            foreach (var line in Walk(page, 0))
                yield return line;
            var shell = pages.OfType<Shell>().FirstOrDefault();
            if (shell != null && shell.FlyoutIsPresented)
            {
                foreach (var item in FlyoutItems(shell))
                    yield return (null, 0, "menu: " + Title(item));
            }
            foreach (var dialog in Platform.Dialogs)
                yield return (null, 0, "alert: " + string.Join(" | ", new[] { dialog.Title, dialog.Message }.Where(s => !string.IsNullOrEmpty(s)).Concat(dialog.Buttons.Select(b => "[" + b + "]"))));
        }

        static IEnumerable<(Element, int, string)> Walk(Element e, int indent)
        {
            if (e is VisualElement visual && !visual.IsVisible)
                yield break;
            string name = Name(e);
            string line = null;
            if (IsSwitch(e))
                line = Line("switch", e, On((bool)e.GetType().GetProperty("IsToggled").GetValue(e)));
            else if (e is Label label)
                line = Line("label", e, Text(e));
            else if (e is Button button)
                line = Line("button", e, button.Text);
            else if (e is ImageButton)
                line = Line("imagebutton", e, null);
            else if (e is InputView input)
                line = Line("entry", e, Text(e));
            else if (e is VisualElement v && Platform.GetRenderer(v)?.View is Android.Widget.Spinner spinner)
                line = Line("picker", e, SpinnerText(spinner));
            else if (e is Slider slider)
                line = Line("slider", e, slider.Value.ToString("0.##", CultureInfo.InvariantCulture));
            else if (e is ProgressBar progress)
                line = Line("progress", e, progress.Progress.ToString("0.##", CultureInfo.InvariantCulture));
            if (line != null)
            {
                yield return (e, indent, line);
                yield break;
            }

            if (e is ListView list)
            {
                yield return (e, indent, Line("list", e, null));
                int n = 0;
                foreach (Cell cell in Rows(list))
                {
                    n++;
                    yield return (cell, indent + 1, "row " + n);
                    if (cell is ViewCell viewCell && viewCell.View != null)
                    {
                        foreach (var l in Walk(viewCell.View, indent + 2))
                            yield return l;
                    }
                }
                yield break;
            }
            // An image with no x:Name prints nothing, though the phone still shows it.
            if (e is Image || e.GetType().GetProperty("Source")?.PropertyType == typeof(ImageSource))
            {
                if (name != null)
                    yield return (e, indent, Line("image", e, Source(e.GetType().GetProperty("Source").GetValue(e) as ImageSource)));
                yield break;
            }

            var children = ((IElementController)e).LogicalChildren;
            if (name != null && !(e is Page))
            {
                yield return (e, indent, Line(e is Layout || e is ContentView || e is ScrollView || children.Count > 0 ? "view" : e.GetType().Name.ToLowerInvariant(), e, null));
                indent++;
            }
            foreach (var child in children.ToList())
            {
                foreach (var l in Walk(child, indent))
                    yield return l;
            }
        }

        static string Line(string kind, Element e, string text)
        {
            string name = Name(e);
            return kind + (name != null ? " " + name : "") + (!string.IsNullOrEmpty(text) ? ": " + text.Replace("\r", "").Replace("\n", "\\n") : "");
        }

        static string On(bool on) => on ? "on" : "off";

        static string Hex(Android.Graphics.Color? color) =>
            color == null ? "unset" : "#" + color.Value.A.ToString("X2") + color.Value.R.ToString("X2") + color.Value.G.ToString("X2") + color.Value.B.ToString("X2");

        static string Source(ImageSource source)
        {
            switch (source)
            {
                case FileImageSource file:
                    return file.File;
                case UriImageSource uri:
                    return uri.Uri?.ToString();
                case null:
                    return null;
                default:
                    return source.GetType().Name;
            }
        }

        static string SpinnerText(Android.Widget.Spinner spinner)
        {
            var options = new List<string>();
            for (int i = 0; spinner.Adapter != null && i < spinner.Adapter.Count; i++)
                options.Add(spinner.Adapter.GetItem(i)?.ToString());
            string selected = spinner.SelectedItemPosition >= 0 && spinner.SelectedItemPosition < options.Count ? options[spinner.SelectedItemPosition] : "";
            return selected + " (" + string.Join(", ", options) + ")";
        }

        public static bool IsSwitch(Element e) => e.GetType().GetProperty("IsToggled")?.PropertyType == typeof(bool);

        /// <summary>The element's x:Name, from the XAML name scopes it is in.</summary>
        public static string Name(Element e)
        {
            if (e == null)
                return null;
            for (Element scope = e; scope != null; scope = scope.Parent)
            {
                if (NameScope.GetNameScope(scope) is NameScope names
                    && ((Dictionary<object, string>)namesField.GetValue(names)).TryGetValue(e, out var name))
                    return name;
            }
            return null;
        }

        /// <summary>What the element shows as text (a password entry shows dots).</summary>
        public static string Text(Element e)
        {
            switch (e)
            {
                case Label label:
                    return label.Text ?? label.FormattedText?.ToString();
                case Button button:
                    return button.Text;
                case Entry entry when entry.IsPassword:
                    // One star per character stands in for Android's password dots.
                    return new string('*', entry.Text?.Length ?? 0);
                case InputView input:
                    return string.IsNullOrEmpty(input.Text) && !string.IsNullOrEmpty(input.Placeholder) ? "(" + input.Placeholder + ")" : input.Text;
                case ToolbarItem item:
                    return item.Text;
                default:
                    return null;
            }
        }

        public static List<Element> FlyoutItems(Shell shell) =>
            ((IShellController)shell).GenerateFlyoutGrouping().SelectMany(group => group).ToList();

        public static Element FlyoutItem(Shell shell, string title) =>
            FlyoutItems(shell).FirstOrDefault(i => Title(i) == title)
            ?? FlyoutItems(shell).FirstOrDefault(i => string.Equals(Title(i), title, StringComparison.OrdinalIgnoreCase));

        public static string Title(Element item) =>
            item is BaseShellItem shellItem ? shellItem.Title : item is MenuItem menuItem ? menuItem.Text : null;
    }
}
