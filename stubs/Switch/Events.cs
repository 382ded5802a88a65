// Stand-in for Switch.Events.SwitchPanUpdatedEventArgs: how far (0..100 percent) the knob has moved from its state.
using System;

namespace Switch.Events
{
    public class SwitchPanUpdatedEventArgs : EventArgs
    {
        public SwitchPanUpdatedEventArgs(double percentage)
        {
            Percentage = percentage;
        }

        public double Percentage { get; }
    }
}
