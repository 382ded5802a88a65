/*
 * Blends the switch background between grey and green as the knob is dragged.
 */
using FFImageLoading.Svg.Forms;
using Switch;
using Switch.Events;
using Switch.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Templates;


// learn more about making custom code visible in the Xamarin.Forms previewer
// by visiting https://aka.ms/xamarinforms-previewer
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class IosSwitch : CustomSwitch
{
public IosSwitch()
{
InitializeComponent();

// Each pan update repaints the background and the knob.
SwitchPanUpdate += IOSSwitch_SwitchPanUpdate;
}

private void IOSSwitch_SwitchPanUpdate(object sender, SwitchPanUpdatedEventArgs e)
{
// Blending starts at the current state's colour and moves toward the opposite state's.
var from = IsToggled ? Color.FromHex("#4CBF5C") : Color.FromHex("#A8A8AA");
var to   = IsToggled ? Color.FromHex("#A8A8AA") : Color.FromHex("#4CBF5C");

KnobImg.Source = IsToggled ? "switch_knob_on.svg" : "switch_knob_off.svg";

// Scales the percentage to a fraction, so 50 becomes 0.5.
var percentage = e.Percentage * 0.01;

BackgroundColor = ColorAnimationUtil.ColorAnimation(@from, to, percentage);
}
}
