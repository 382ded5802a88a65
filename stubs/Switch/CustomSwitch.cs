// Stand-in for Switch.CustomSwitch (package "Switch"): a switch drawn from a background view and a knob view.
// The knob sits at the start when off and at the end when on; a tap moves it across (SwitchPanUpdate reports
// the move from the current state, 100 percent) and then flips IsToggled, which raises Toggled.
using System;
using Switch.Enums;
using Switch.Events;
using Xamarin.Forms;

namespace Switch
{
    public class CustomSwitch : ContentView
    {
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(CustomSwitch), false, BindingMode.TwoWay, propertyChanged: OnIsToggledChanged);

        readonly Grid track = new Grid();
        View backgroundContent;
        View knobContent;

        public CustomSwitch()
        {
            Content = track;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                // A single update at 100 percent; the package reports the knob's progress as it
                // moves.
                SwitchPanUpdate?.Invoke(this, new SwitchPanUpdatedEventArgs(100));
                IsToggled = !IsToggled;
            };
            GestureRecognizers.Add(tap);
        }

        public event EventHandler<ToggledEventArgs> Toggled;

        public event EventHandler<SwitchPanUpdatedEventArgs> SwitchPanUpdate;

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }

        /// <summary>
        /// Stored only: this stub draws nothing from the radii, margin, limit, knob colour or
        /// height, which the package uses to draw and animate the switch.
        /// </summary>
        public double CornerRadius { get; set; }

        public double KnobCornerRadius { get; set; }

        public double HorizontalKnobMargin { get; set; }

        public KnobLimitEnum KnobLimit { get; set; }

        public Color KnobBackground { get; set; }

        public double KnobWidth { get; set; }

        public double KnobHeight { get; set; }

        public int VibrateDuration { get; set; }

        public View BackgroundContent
        {
            get => backgroundContent;
            set
            {
                if (backgroundContent != null)
                    track.Children.Remove(backgroundContent);
                backgroundContent = value;
                track.Children.Insert(0, value);
            }
        }

        public View KnobContent
        {
            get => knobContent;
            set
            {
                if (knobContent != null)
                    track.Children.Remove(knobContent);
                knobContent = value;
                PlaceKnob();
                track.Children.Add(value);
            }
        }

        void PlaceKnob()
        {
            if (knobContent == null)
                return;
            knobContent.HorizontalOptions = IsToggled ? LayoutOptions.End : LayoutOptions.Start;
            knobContent.WidthRequest = KnobWidth;
        }

        static void OnIsToggledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customSwitch = (CustomSwitch)bindable;
            customSwitch.PlaceKnob();
            customSwitch.Toggled?.Invoke(customSwitch, new ToggledEventArgs((bool)newValue));
        }
    }
}
