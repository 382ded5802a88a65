/*
 * Wraps a slider in a view that shows its rounded value in a popup riding above the thumb, with a
 * name label and end labels. Properties forward to the named XAML elements. Each value change is
 * rounded, written to the popup, broadcast through MessagingCenter as a name and value pair, and
 * snapped back onto the slider. Width changes reposition the popup and refresh the end labels.
 */
using System;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class SliderTemplateView : ContentView
{
    public double Maximum {
        get { return customSlider.Maximum; }
        set { customSlider.Maximum = value; }
    }
    public double Minimum {
        get { return customSlider.Minimum; }
        set { customSlider.Minimum = value; }
    }
    public string PopupText {
        get { return PopupNumber.Text; }
        set { PopupNumber.Text = value; }
    }
    public double Value {
        get { return customSlider.Value; }
        set { customSlider.Value = value; }
    }
    public string SliderName {
        get { return SliderNameLabel.Text; }
        set { SliderNameLabel.Text = value; }
    }
    public void SetSliderValue(int value) {
        // A value the slider already shows is announced too, so the page's texts follow every value set.
        if (Value == value)
            OnSliderValueChanged(customSlider, new ValueChangedEventArgs(value, value));
        Value = value;
    }
    public double GetSliderValue() {
        return Value;
    }
    public SliderTemplateView() {
        InitializeComponent();
        MessagingCenter.Subscribe<string>(this, "SliderTemplateDisabled", OnSliderTemplateDisabled);
    }
    public void OnSliderTemplateDisabled(string s) {
        // Any other name restores full opacity, so each message dims only the view it names and
        // re-enables the rest.
        if (s == SliderName) {
            CustomSliderTemplate.Opacity = 0.38;
            return;
        }
        CustomSliderTemplate.Opacity = 1;
    }
    private void OnSliderValueChanged(object sender, ValueChangedEventArgs e) {
        double num = Math.Round(e.NewValue);
        // Threshold values display with a leading minus, but the broadcast carries the unsigned
        // number.
        if (SliderName == "Threshold") {
            PopupNumber.Text = "-" + num.ToString();
        }
        else {
            PopupNumber.Text = num.ToString();
        }
        MessagingCenter.Send(new string[] { SliderNameLabel.Text, num.ToString() }, "SliderTemplateValueChanged");
        // Snapping to the rounded value fires this handler again when it differs; that second pass
        // rounds to the same number, so it stops there.
        customSlider.Value = num;
        // The offset is the value's share of the range times the width less 33: range 0 to 10,
        // width 233 and value 5 give 5*(200/10)=100.
        ThumbPopup.TranslateTo((customSlider.Value - customSlider.Minimum) * ((customSlider.Width - 33) / (customSlider.Maximum - customSlider.Minimum)), 0, 100U, Easing.SpringOut);
    }
    private void OnSliderPropertyChanged(object sender, PropertyChangedEventArgs e) {
        if (e.PropertyName != "Width")
            return;
        ThumbPopup.TranslateTo((customSlider.Value - customSlider.Minimum) * ((customSlider.Width - 33) / (customSlider.Maximum - customSlider.Minimum)), 0, 100U, Easing.SpringOut);
        if (SliderName == "Threshold") {
            MinimumLabel.Text = "-" + Minimum.ToString();
            MaximumLabel.Text = "-" + Maximum.ToString();
            return;
        }
        MinimumLabel.Text = Minimum.ToString();
        MaximumLabel.Text = Maximum.ToString();
    }
}
