// Stand-in for the page host of Xamarin.Forms.Platform.Android (Platform, PageRenderer, ShellRenderer,
// alert dialogs): shows the application's pages, sends Appearing/Disappearing at once as they change,
// holds the modal stack, shows alerts and creates the exported renderers for the elements on screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        /// <summary>The native view that shows the element.</summary>
        global::Android.Views.View View { get; }

        void SetElement(VisualElement element);
    }

    /// <summary>A dialog on the phone's screen (an alert); Choose answers it with a button's text, null cancels.</summary>
    public class Dialog
    {
        public string Title;
        public string Message;
        public List<string> Buttons = new List<string>();
        public Action<string> Choose;
    }

    public class Platform : INavigation
    {
        static readonly ConditionalWeakTable<VisualElement, IVisualElementRenderer> renderers = new ConditionalWeakTable<VisualElement, IVisualElementRenderer>();
        readonly Context context;
        readonly List<Page> modals = new List<Page>();
        readonly HashSet<Element> watched = new HashSet<Element>();
        List<Page> shown = new List<Page>();

        /// <summary>The platform of the activity on top of the phone's screen.</summary>
        public static Platform Current => (global::Android.Stand.Phone.Activity as FormsAppCompatActivity)?.Platform;

        /// <summary>The dialogs open on the screen, the top one last.</summary>
        public static List<Dialog> Dialogs { get; } = new List<Dialog>();

        public Page Page { get; private set; }

        internal Platform(Context context)
        {
            this.context = context;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, args) =>
            {
                if (!Owns(sender))
                    return;
                var dialog = new Dialog { Title = args.Title, Message = args.Message };
                if (args.Accept != null)
                    dialog.Buttons.Add(args.Accept);
                if (args.Cancel != null)
                    dialog.Buttons.Add(args.Cancel);
                dialog.Choose = button => args.SetResult(button != null && button == args.Accept);
                Open(dialog);
            });
        }

        public static IVisualElementRenderer GetRenderer(VisualElement element) =>
            renderers.TryGetValue(element, out var renderer) ? renderer : null;

        static void Open(Dialog dialog)
        {
            Dialogs.Add(dialog);
            global::Android.Stand.Phone.Show("alert: " + string.Join(" | ", new[] { dialog.Title, dialog.Message }.Concat(dialog.Buttons.Select(b => "[" + b + "]")).Where(s => !string.IsNullOrEmpty(s))));
        }

        /// <summary>Answers the top dialog (null: cancel, as the back button does) and closes it.</summary>
        public static void Answer(string button)
        {
            var dialog = Dialogs[Dialogs.Count - 1];
            Dialogs.Remove(dialog);
            dialog.Choose(button);
        }

        bool Owns(Page sender)
        {
            Page top = sender;
            for (Element e = sender; e != null; e = e.Parent)
            {
                if (e is Page page)
                    top = page;
            }
            return top == Page || modals.Contains(top);
        }

        internal void SetPage(Page page)
        {
            modals.Clear();
            Page = page;
            ((Application)page.Parent).NavigationProxy.Inner = this;
            Update();
        }

        internal bool SendBackButtonPressed()
        {
            if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                    PopModalAsync(true);
                return true;
            }
            return Page != null && Page.SendBackButtonPressed();
        }

        /// <summary>The pages on screen, outermost first: the top root or modal and the pages it shows.</summary>
        public List<Page> ShownPages()
        {
            var pages = new List<Page>();
            Page page = modals.Count > 0 ? modals[modals.Count - 1] : Page;
            while (page != null)
            {
                pages.Add(page);
                page = (page as Shell)?.CurrentPage;
            }
            return pages;
        }

        /// <summary>Brings the native side up to the pages: Disappearing for pages gone from screen, Appearing for
        /// pages come on it, and a renderer for each element shown whose type has an exported one.</summary>
        public void Update()
        {
            var now = ShownPages();
            foreach (var page in Enumerable.Reverse(shown).Where(p => !now.Contains(p)))
                ((IPageController)page).SendDisappearing();
            var before = shown;
            shown = now;
            foreach (var page in now.Where(p => !before.Contains(p)))
                ((IPageController)page).SendAppearing();
            foreach (var page in now)
            {
                page.IsPlatformEnabled = true;
                Watch(page);
            }
            if (now.Count > 0)
                CreateRenderers(now[now.Count - 1]);
        }

        // Follows navigation inside the shown pages, as their renderers do.
        void Watch(Page page)
        {
            if (!watched.Add(page))
                return;
            if (page is Shell shell)
                shell.Navigated += (s, e) => Update();
        }

        void CreateRenderers(Element element)
        {
            if (element is VisualElement visual)
            {
                visual.IsPlatformEnabled = true;
                if (GetRenderer(visual) == null && !(visual is Page))
                {
                    var renderer = Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(visual, context);
                    if (renderer != null)
                    {
                        renderers.AddOrUpdate(visual, renderer);
                        renderer.SetElement(visual);
                    }
                }
            }
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                CreateRenderers(child);
            if (element is ListView list)
            {
                foreach (var cell in ((ITemplatedItemsView<Cell>)list).TemplatedItems.OfType<ViewCell>().ToList())
                {
                    if (cell.View != null)
                        CreateRenderers(cell.View);
                }
            }
        }

        // The modal stack, kept by the platform as on Android; the rest of INavigation belongs to the Shell's navigation.
        public IReadOnlyList<Page> ModalStack => modals;

        public IReadOnlyList<Page> NavigationStack => new List<Page>();

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            modals.Add(page);
            Update();
            return Task.CompletedTask;
        }

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var page = modals[modals.Count - 1];
            modals.Remove(page);
            Update();
            return Task.FromResult(page);
        }

        public void InsertPageBefore(Page page, Page before) => throw new InvalidOperationException("InsertPageBefore is not supported globally on Android, please use a NavigationPage.");

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => throw new InvalidOperationException("PopAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PopToRootAsync() => PopToRootAsync(true);

        public Task PopToRootAsync(bool animated) => throw new InvalidOperationException("PopToRootAsync is not supported globally on Android, please use a NavigationPage.");

        public Task PushAsync(Page root) => PushAsync(root, true);

        public Task PushAsync(Page root, bool animated) => throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

        public void RemovePage(Page page) => throw new InvalidOperationException("RemovePage is not supported globally on Android, please use a NavigationPage.");
    }
}
