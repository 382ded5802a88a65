// Stand-in for Xamarin.CommunityToolkit.UI.Views.Expander: shows its Header, and its Content below it while
// IsExpanded; tapping the header flips IsExpanded.
using Xamarin.Forms;

namespace Xamarin.CommunityToolkit.UI.Views
{
    [ContentProperty(nameof(Content))]
    public class Expander : StackLayout
    {
        public static readonly BindableProperty HeaderProperty =
            BindableProperty.Create(nameof(Header), typeof(View), typeof(Expander), null, propertyChanged: OnHeaderChanged);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(Expander), null, propertyChanged: OnChanged);

        public static readonly BindableProperty IsExpandedProperty =
            BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(Expander), false, BindingMode.TwoWay, propertyChanged: OnChanged);

        readonly TapGestureRecognizer headerTap;

        public Expander()
        {
            Spacing = 0;
            headerTap = new TapGestureRecognizer();
            // A tap only flips IsExpanded; the toolkit's Expander also raises Tapped and runs
            // Command.
            headerTap.Tapped += (sender, e) => IsExpanded = !IsExpanded;
        }

        public View Header
        {
            get => (View)GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        static void OnHeaderChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            (oldValue as View)?.GestureRecognizers.Remove(expander.headerTap);
            (newValue as View)?.GestureRecognizers.Add(expander.headerTap);
            OnChanged(bindable, oldValue, newValue);
        }

        static void OnChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = (Expander)bindable;
            // Rebuilt at once, with no expand animation or Direction, which the toolkit's Expander
            // has.
            expander.Children.Clear();
            if (expander.Header != null)
                expander.Children.Add(expander.Header);
            if (expander.IsExpanded && expander.Content != null)
                expander.Children.Add(expander.Content);
        }
    }
}
