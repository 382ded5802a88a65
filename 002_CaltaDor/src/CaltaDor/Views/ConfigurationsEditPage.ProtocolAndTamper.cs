/*
 * Keeps the protocol and tamper-detection controls of the configuration edit page in line with the
 * values saved in configurationModel. RefreshProtocolSummary and UpdateTamperDisplay compare the
 * current control values with the stored ones. Beside each control whose value differs, they show
 * a "previous value" overlay, and they write the number of differences to section header counters.
 * The focus and text-changed handlers normalise the numeric entries, keeping the tamper threshold
 * text within 1 to 255. The arrow commands step the threshold and reread delay entries by one.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using FFImageLoading.Forms;
using Xamarin.CommunityToolkit.Effects;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

public partial class ConfigurationsEditPage : Xamarin.Forms.ContentPage
{
    /// <summary>
    /// Applies only when protocolLabel equals "ATS". A blank, unparsable or zero entry becomes "1"
    /// when it gains focus, so the field never starts from zero.
    /// </summary>
    private void OnValueEntryFocused(object sender, FocusEventArgs e)
    {
        int localValue = 0;

        switch (protocolLabel == "ATS")
        {
            case true:
                {
                    int.TryParse(readerAddressEntry.Text, out localValue);
                    // A negative entry such as "-3" parses to -3 and is kept. Only a zero result
                    // is replaced, and that result also covers blank or non-numeric text.
                    if (localValue == 0)
                    {
                        readerAddressEntry.Text = "1";
                    }

                    break;
                }
        }
    }

    /// <summary>
    /// Compares each protocol control with the stored configuration and counts the ones that
    /// differ. DecodeFlags unpacks Tag into two indices and a flag. SplitCode splits Code into two
    /// bytes, which MapByteToIndex turns into list positions. The saved numbers index each
    /// selector's items directly when the previous-value label is built, so they have to fall
    /// inside those lists.
    /// </summary>
    private void RefreshProtocolSummary()
    {
        // Incremented once per control that differs; for example, a changed sensor and a changed
        // enable switch give 2.
        int validationTriggerCounter = 0;
        int localValue = 0;
        (byte, byte, bool) savedFlags = DecodeFlags(configurationModel.Tag);
        (byte, byte) savedSelections = SplitCode(configurationModel.Code);

        //Sensor selection validation
        switch (sensorSelector.GetSelectedIndex() == savedFlags.Item2)
        {
            case true:
                {
                    sensorSelectorOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    sensorSelectorOverlay.IsVisible = true;
                    // The label shows the stored item, prefixed by the localized
                    // previous-selection text, so the user can see the value they are moving away
                    // from.
                    sensorSelectorOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + sensorSelector.GetItemsSource()[savedFlags.Item2];
                    break;
                }
        }

        //Second flag selection validation
        switch (flagSelectorB.GetSelectedIndex() == savedFlags.Item1)
        {
            case true:
                {
                    flagSelectorBOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    flagSelectorBOverlay.IsVisible = true;
                    flagSelectorBOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + flagSelectorB.GetItemsSource()[savedFlags.Item1];
                    break;
                }
        }

        //Enable switch validation
        switch (enableSwitch.IsToggled == savedFlags.Item3)
        {
            case true:
                {
                    enableSwitchOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    enableSwitchOverlay.IsVisible = true;
                    // The switch has no items source, so the stored flag is shown as the localized
                    // on or off word instead of a list item.
                    if (savedFlags.Item3)
                    {
                        enableSwitchOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + CaltaDor.Resources.Strings.settings_value_on;
                    }
                    else
                    {
                        enableSwitchOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + CaltaDor.Resources.Strings.settings_value_off;
                    }
                    break;
                }
        }

        //First flag selection validation
        switch (flagSelectorA.GetSelectedIndex() == MapByteToIndex(savedSelections.Item1))
        {
            case true:
                {
                    flagSelectorAOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    flagSelectorAOverlay.IsVisible = true;
                    // Both bytes from Code go through MapByteToIndex before they are compared with
                    // or used to index their selectors. The Tag values are used as indices just as
                    // they are.
                    flagSelectorAOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + flagSelectorA.GetItemsSource()[MapByteToIndex(savedSelections.Item1)];
                    break;
                }
        }

        //Third flag selection validation
        switch (flagSelectorC.GetSelectedIndex() == MapByteToIndex(savedSelections.Item2))
        {
            case true:
                {
                    flagSelectorCOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    flagSelectorCOverlay.IsVisible = true;
                    flagSelectorCOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + flagSelectorC.GetItemsSource()[MapByteToIndex(savedSelections.Item2)];
                    break;
                }
        }

        //Input value validation
        switch (int.TryParse(readerAddressEntry.Text, out localValue))
        {
            case true:
                {
                    // int.Parse cannot fail here, because TryParse has just succeeded on the same
                    // text. Only a parsable entry is compared with Priority.
                    if (int.Parse(readerAddressEntry.Text) == configurationModel.Priority)
                    {
                        readerAddressEntryOverlay.IsVisible = false;
                    }
                    else
                    {
                        validationTriggerCounter += 1;
                        readerAddressEntryOverlay.IsVisible = true;
                        readerAddressEntryOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_value + configurationModel.Priority.ToString();
                    }
                    break;
                }

            case false:
                {
                    // Non-numeric text is cleared. This control then neither adds to the counter
                    // nor changes its overlay's visibility, so an overlay shown by an earlier call
                    // stays as it was.
                    readerAddressEntry.Text = "";
                    break;
                }
        }

        //Parity selection validation
        switch (Convert.ToBoolean(secureChannelSelector.GetSelectedIndex()) == configurationModel.IsEnabled)
        {
            // Selector index 0 reads as false and any other index as true before the comparison
            // with IsEnabled. The previous-value label maps the stored flag back to index 1 or 0.
            case true:
                {
                    secureChannelSelectorOverlay.IsVisible = false;
                    break;
                }

            case false:
                {
                    validationTriggerCounter += 1;
                    secureChannelSelectorOverlay.IsVisible = true;
                    secureChannelSelectorOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + secureChannelSelector.GetItemsSource()[configurationModel.IsEnabled ? 1 : 0];
                    break;
                }
        }

        // Both headers receive the same total; for example, three differing controls show "3" on
        // each.
        sectionOneHeader.SetCounter(validationTriggerCounter.ToString());
        sectionSevenHeader.SetCounter(validationTriggerCounter.ToString());
    }

    /// <summary>
    /// Unlike OnValueEntryFocused, this is not limited to one protocol. Any blank, non-numeric or
    /// zero threshold becomes "1" on focus, while negative text is left as is.
    /// </summary>
    private void OnThresholdFocused(object sender, FocusEventArgs e)
    {
        int localValue = 0;

        int.TryParse(valueEntry.Text, out localValue);
        switch (localValue == 0)
        {
            case true:
                {
                    valueEntry.Text = "1";
                    break;
                }
        }
    }

    /// <summary>
    /// Keeps the threshold text within 1 to 255. Zero becomes "1", and a number above 255 or below
    /// zero restores the previous text. Text that does not parse as an int, such as "abc" or a
    /// value beyond the int range, is cleared. For example, changing "25" to "256" puts "25" back.
    /// </summary>
    private void OnThresholdTextChanged(object sender, TextChangedEventArgs e)
    {
        int localInt = 0;

        switch(int.TryParse(e.NewTextValue, out localInt))
        {
            case true:
                {
                        switch(localInt == 0 || localInt > 255)
                            {
                                case true:
                                    {
                                        switch(localInt == 0)
                                        {
                                            case true:
                                                {
                                                    valueEntry.Text = "1";
                                                    break;
                                                }

                                            case false:
                                                {
                                                    // OldTextValue holds the text from before this edit,
                                                    // so only the rejected change is undone and the
                                                    // field is not reset.
                                                    valueEntry.Text = e.OldTextValue.ToString();
                                                    break;
                                                }
                                        }
                                        break;
                                    }

                                case false:
                                    {
                                        // Zero and values above 255 were handled in the other
                                        // branch, so this one only rejects negatives such as "-5".
                                        // Values from 1 to 255 pass untouched.
                                        switch(localInt < 0)
                                        {
                                            case true:
                                                {
                                                    valueEntry.Text = e.OldTextValue.ToString();
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                            }
                    break;
                }

            case false:
                {
                    valueEntry.Text = "";
                    break;
                }
        }

        //Updating interface with touch validations
        UpdateTamperDisplay();
    }

    private void OnPlaceholderFocused(object sender, FocusEventArgs e)
    {
    }

    /// <summary>
    /// Restyles the tamper controls for the new switch state first, then recounts the tamper
    /// differences against the saved configuration.
    /// </summary>
    private void OnTamperToggled(object sender, ToggledEventArgs e)
    {
        UpdateTamperArrowState();
        UpdateTamperDisplay();
    }

    /// <summary>
    /// Switching on enables the arrows and valueEntry, uses the normal arrow images and the light
    /// label colour, and shows the green on label. Switching off disables them, uses the disabled
    /// images and darker colour, and shows the red off label. The arrow commands check IsEnabled,
    /// so disabling valueEntry also stops them from stepping a non-empty threshold.
    /// </summary>
    private void UpdateTamperArrowState()
    {
        switch (TamperDetectionSwitch.IsToggled)
        {
            case true:
                {
                    TamperDetectionSwitchArrowRight.IsEnabled = true;
                    TamperDetectionSwitchArrowLeft.IsEnabled = true;
                    TamperDetectionSwitchArrowRight.Source = "entry_arrow_right.svg";
                    TamperDetectionSwitchArrowLeft.Source = "entry_arrow_left.svg";
                    TamperThresholdTitleLabel.TextColor = Color.FromHex("#CACACC");
                    TamperThresholdUnitLabel.TextColor = Color.FromHex("#CACACC");
                    valueEntry.IsEnabled = true;
                    TamperDetectionSwitchLabel.Text = CaltaDor.Resources.Strings.settings_value_on;
                    TamperDetectionSwitchLabel.TextColor = Color.FromHex("#4CBF5C");
                    // The adjust layout is made visible only when the saved tamper state in
                    // IsHidden is true. Otherwise switching on leaves its visibility as it was,
                    // while switching off always hides it.
                    if (configurationModel.IsHidden)
                    {
                        TamperDetectionAdjustLayout.IsVisible = true;
                    }
                    break;
                }

            case false:
                {
                    TamperDetectionSwitchArrowRight.IsEnabled = false;
                    TamperDetectionSwitchArrowLeft.IsEnabled = false;
                    TamperDetectionSwitchArrowRight.Source = "entry_arrow_right_disabled.svg";
                    TamperDetectionSwitchArrowLeft.Source = "entry_arrow_left_disabled.svg";
                    TamperThresholdTitleLabel.TextColor = Color.FromHex("#727477");
                    TamperThresholdUnitLabel.TextColor = Color.FromHex("#727477");
                    valueEntry.IsEnabled = false;
                    TamperDetectionSwitchLabel.Text = CaltaDor.Resources.Strings.settings_value_off;
                    TamperDetectionSwitchLabel.TextColor = Color.FromHex("#CC3D33");
                    TamperDetectionAdjustLayout.IsVisible = false;
                    break;
                }
        }
    }

    /// <summary>
    /// Counts tamper differences from the saved configuration: the switch against IsHidden and,
    /// only while the switch is on, the threshold against Mask. A blank or non-numeric threshold
    /// counts as 0 here.
    /// </summary>
    private void UpdateTamperDisplay()
    {
        int validationTriggerCounter = 0;
        int thresholdValue = 0;
        bool tamperToggled;

        int.TryParse(valueEntry.Text, out thresholdValue);
        tamperToggled = TamperDetectionSwitch.IsToggled;

        //Tamper Detection Switch validation
        switch (tamperToggled == configurationModel.IsHidden)
        {
            case false:
                {
                    TamperDetectionPreviousOptionOverlay.IsVisible = true;
                    if (configurationModel.IsHidden)
                    {
                        TamperDetectionPreviousOptionOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + CaltaDor.Resources.Strings.settings_value_on;
                    }
                    else
                    {
                        TamperDetectionPreviousOptionOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_selection + CaltaDor.Resources.Strings.settings_value_off;
                    }
                    // Assigned rather than added because this is the first check. The threshold
                    // overlay is hidden here and is shown again below only when the switch is on
                    // and the threshold differs.
                    validationTriggerCounter = 1;
                    TamperThresholdPreviousOptionOverlay.IsVisible = false;
                    break;
                }

            case true:
                {
                    TamperDetectionPreviousOptionOverlay.IsVisible = false;
                    // When the saved state and the switch are both off, the threshold is not
                    // compared below, so its overlay is hidden here.
                    if (!tamperToggled)
                    {
                        TamperThresholdPreviousOptionOverlay.IsVisible = false;
                    }
                    break;
                }
        }

        //Tamper Threshold validation
        switch (tamperToggled)
        {
            case true:
                {
                    // Example: with IsHidden false and Mask 10, the user turns the switch on and
                    // enters a threshold of 5. The switch check sets the count to 1, this check
                    // finds 5 is not 10 and raises it to 2, and both overlays are shown.
                    if (thresholdValue == configurationModel.Mask)
                    {
                        TamperThresholdPreviousOptionOverlay.IsVisible = false;
                    }
                    else
                    {
                        validationTriggerCounter += 1;
                        TamperThresholdPreviousOptionOverlay.IsVisible = true;
                        TamperThresholdPreviousOptionOverlayLabel.Text = CaltaDor.Resources.Strings.settings_previous_value + configurationModel.Mask.ToString();
                    }
                    break;
                }
        }

        // Tamper changes get their own count, kept separate from the total that
        // RefreshProtocolSummary publishes.
        sectionSixHeader.SetCounter(validationTriggerCounter.ToString());
    }

    /// <summary>
    /// Each read builds a new Command around DecreaseTamperThreshold; the command parameter is
    /// passed through and ignored.
    /// </summary>
    public System.Windows.Input.ICommand TamperThresholdArrowLeft_Pressed
    {
        get
        {
            return new Xamarin.Forms.Command(DecreaseTamperThreshold);
        }
    }

    /// <summary>
    /// Stops at "1", the same lower bound the text-changed handler keeps. A blank field becomes "1"
    /// even while valueEntry is disabled. Otherwise the value drops by one only when the entry is
    /// enabled.
    /// </summary>
    private void DecreaseTamperThreshold(object parameter)
    {
        switch (valueEntry.Text != "1")
            {
                case true:
                    {
                        switch (valueEntry.Text == "")
                        {
                            case true:
                                {
                                    valueEntry.Text = "1";
                                    break;
                                }

                            case false:
                                {
                                    switch (valueEntry.IsEnabled == true)
                                    {
                                        case true:
                                            {
                                                // Convert.ToInt32 reads the current text, and
                                                // appending "" turns the result back into a string;
                                                // for example, "7" becomes "6".
                                                valueEntry.Text = Convert.ToInt32(valueEntry.Text) - 1 +"";
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
    }

    public System.Windows.Input.ICommand TamperThresholdArrowRight_Pressed
    {
        get
        {
            return new Xamarin.Forms.Command(IncreaseTamperThreshold);
        }
    }

    /// <summary>
    /// Stops at "255", the upper bound the text-changed handler keeps. A blank field jumps to "2"
    /// whatever the enabled state, and otherwise the value rises by one only while valueEntry is
    /// enabled.
    /// </summary>
    private void IncreaseTamperThreshold(object parameter)
    {
        switch (valueEntry.Text != "255")
            {
                case true:
                    {
                        switch (valueEntry.Text == "")
                        {
                            case true:
                                {
                                    valueEntry.Text = "2";
                                    break;
                                }

                            case false:
                                {
                                    switch (valueEntry.IsEnabled == true)
                                    {
                                        case true:
                                            {
                                                valueEntry.Text = Convert.ToInt32(valueEntry.Text) + 1 + "";
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;
                    }
            }
    }

    public System.Windows.Input.ICommand RereadDelayArrowLeft_Pressed
    {
        get
        {
            return new Xamarin.Forms.Command(DecreaseRereadDelay);
        }
    }

    /// <summary>
    /// The reread delay steps down to "0", so zero is its lower bound, unlike the tamper threshold.
    /// A blank field is left blank rather than filled in, and the step applies only while
    /// RereadDelayEntry is enabled.
    /// </summary>
    private void DecreaseRereadDelay(object parameter)
    {
        switch (RereadDelayEntry.Text == "0")
            {
                case false:
                    {
                        switch(RereadDelayEntry.Text != "")
                        {
                            case true:
                                {
                                    switch (RereadDelayEntry.Text != "0")
                                        {
                                            case true:
                                                {
                                                    switch (RereadDelayEntry.IsEnabled == true)
                                                    {
                                                        case true:
                                                            {
                                                                // Int32.Parse reads the current text, so for example
                                                                // "5" becomes "4".
                                                                RereadDelayEntry.Text = Int32.Parse(RereadDelayEntry.Text) - 1 + "";
                                                                break;
                                                            }
                                                    }
                                                    break;
                                                }
                                        }
                                        break;
                                    }
                        }
                        break;
                    }
            }
    }

    /// <summary>
    /// Like the other arrow commands, each read returns a new Command, this one wrapping
    /// IncreaseRereadDelay.
    /// </summary>
    public System.Windows.Input.ICommand RereadDelayArrowRight_Pressed
    {
        get
        {
            return new Xamarin.Forms.Command(IncreaseRereadDelay);
        }
    }
}
