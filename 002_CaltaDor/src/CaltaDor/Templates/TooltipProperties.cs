/*
 * Attached properties that let any View opt into a tooltip. Setting HasTooltip to true adds a
 * TooltipEffect to the view's Effects, and setting it to false removes one again. Text, colors and
 * position are plain attached values with defaults of empty text, white on black, and Level.Low,
 * and they have no change callbacks. Only HasTooltip reacts to changes.
 */
using System.Linq;
using Xamarin.Forms;
namespace CaltaDor.Templates;

public static class TooltipProperties
{
    public static readonly BindableProperty HasTooltipProperty =
        BindableProperty.CreateAttached("HasTooltip", typeof(bool), typeof(TooltipProperties), false, propertyChanged: OnHasToolTipChanged);

    public static bool GetHasTooltip(BindableObject bindable) => (bool)bindable.GetValue(HasTooltipProperty);
    public static void SetHasTooltip(BindableObject bindable, bool value) => bindable.SetValue(HasTooltipProperty, value);

    //custom properties
    public static readonly BindableProperty TextColorProperty =
        BindableProperty.CreateAttached("TextColor", typeof(Color), typeof(TooltipProperties), Color.White);

    public static Color GetTextColor(BindableObject bindable) => (Color)bindable.GetValue(TextColorProperty);
    public static void SetTextColor(BindableObject bindable, Color value) => bindable.SetValue(TextColorProperty, value);

    public static readonly BindableProperty BackgroundColorProperty =
        BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(TooltipProperties), Color.Black);

    public static Color GetBackgroundColor(BindableObject bindable) => (Color)bindable.GetValue(BackgroundColorProperty);
    public static void SetBackgroundColor(BindableObject bindable, Color value) => bindable.SetValue(BackgroundColorProperty, value);


    public static readonly BindableProperty TextProperty =
        BindableProperty.CreateAttached("Text", typeof(string), typeof(TooltipProperties), string.Empty);

    public static string GetText(BindableObject bindable) => (string)bindable.GetValue(TextProperty);
    public static void SetText(BindableObject bindable, string value) => bindable.SetValue(TextProperty, value);


    public static readonly BindableProperty PositionProperty =
        BindableProperty.CreateAttached("Position", typeof(Level), typeof(TooltipProperties), Level.Low);

    public static Level GetPosition(BindableObject bindable) => (Level)bindable.GetValue(PositionProperty);
    public static void SetPosition(BindableObject bindable, Level value) => bindable.SetValue(PositionProperty, value);

    static void OnHasToolTipChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Bindables that are not Views have no Effects collection, so they are silently ignored.
        var view = bindable as View;

        if (view == null)
            return;

        var hasToolTip = (bool)newValue;
        if (hasToolTip)
        {
            // The callback only runs when the value actually changes, so setting true twice in a
            // row adds one effect, not two.
            view.Effects.Add(new TooltipEffect());
        }
        else
        {
            // Removes only the first TooltipEffect found. The lookup is by type because the
            // instance added earlier is not kept anywhere.
            var toRemove = view.Effects.FirstOrDefault(e => e is TooltipEffect);
            if (toRemove != null)
                view.Effects.Remove(toRemove);
        }
    }
}

class TooltipEffect : RoutingEffect
{
    /// <summary>
    /// This string must match the group and name under which a platform effect is exported, or the
    /// effect resolves to nothing on that platform.
    /// </summary>
    public TooltipEffect() : base("SymeriaMobile.TooltipEffect")
    {
    }
}
