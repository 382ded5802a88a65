/*
 * A Xamarin.Forms settings edit page uses these handlers to edit values and show what has changed.
 * Arrow commands step the reread delay and reader address entries within fixed bounds. Refresh
 * methods compare the current control values against the saved configurationModel, show or hide
 * each "previous value" row and set the section header's change counter. Tap handlers open and
 * close the seven collapsible sections. Switch, check box and refresh events all route into the
 * refresh methods, which read configurationModel as the baseline and never write to it.
 */
using System;
using System.Windows.Input;
using Xamarin.Forms;
using CaltaDor.Resources;

namespace CaltaDor.Views
{
	public partial class ConfigurationsEditPage : ContentPage
	{
		private void IncreaseRereadDelay(object sender)
		{
			// An empty delay becomes "1" before the enabled check runs, so this happens even
			// when the box is disabled. Otherwise the value steps up to a ceiling of 30.
			if (RereadDelayEntry.Text == "")
			{
				RereadDelayEntry.Text = "1";
				return;
			}
			if (!RereadDelayEntry.IsEnabled)
				return;
			if (RereadDelayEntry.Text == "30") return;
			else RereadDelayEntry.Text = (int.Parse(RereadDelayEntry.Text) + 1).ToString();
		}

		/// <summary>
		/// Each read of this property builds a new Command around DecrementReaderAddress, and the
		/// increment property below works the same way.
		/// </summary>
		public ICommand ReaderAddressArrowLeft_Pressed { get => new Command(DecrementReaderAddress); }
		private void DecrementReaderAddress(object sender)
		{
			// Under the ATS protocol the lowest address is 1, and under any other protocol it is
			// 0. A disabled or empty entry is left alone; for example, ATS with "5" becomes "4",
			// and "1" stays "1".
			if (protocolLabel == "ATS")
			{
				if (!readerAddressEntry.IsEnabled || readerAddressEntry.Text == "1" || readerAddressEntry.Text == "")
				{
					return;
				}
				readerAddressEntry.Text = (int.Parse(readerAddressEntry.Text) - 1).ToString();
				return;
			}
			if (!readerAddressEntry.IsEnabled || readerAddressEntry.Text == "0" || readerAddressEntry.Text == "")
			{
				return;
			}
			// Text that is not an integer reaches int.Parse here and makes it throw a
			// FormatException.
			readerAddressEntry.Text = (int.Parse(readerAddressEntry.Text) - 1).ToString();
		}
		public ICommand ReaderAddressArrowRight_Pressed { get => new Command(IncrementReaderAddress); }
		private void IncrementReaderAddress(object sender)
		{
			// Unlike decrement, an empty entry is filled before the enabled check, with "2" under
			// ATS and "1" otherwise. The ceilings are 16 for ATS and 128 for other protocols,
			// matched as exact text.
			if (protocolLabel == "ATS")
			{
				if (readerAddressEntry.Text == "")
				{
					readerAddressEntry.Text = "2";
					return;
				}
				if (!readerAddressEntry.IsEnabled || readerAddressEntry.Text == "16") return;
				readerAddressEntry.Text = (int.Parse(readerAddressEntry.Text) + 1).ToString();
				return;
			}
			if (readerAddressEntry.Text == "")
			{
				readerAddressEntry.Text = "1";
				return;
			}
			if (!readerAddressEntry.IsEnabled || readerAddressEntry.Text == "128") return;
			else readerAddressEntry.Text = (int.Parse(readerAddressEntry.Text) + 1).ToString();
		}
		private void OnOptionCheckedChanged(object sender, CheckedChangedEventArgs e)
		{
			RefreshBacklightSummary("");
		}
		/// <summary>
		/// Counts up to three differences for section three: the backlight timer, the colour
		/// selector and the backlight switch. Each changed row is shown with its saved value, and
		/// each unchanged row is hidden.
		/// </summary>
		private void RefreshBacklightSummary(string text = "")
		{
			int counter = 0;
			// Any exception inside is swallowed, which skips the counter update and can leave some
			// rows updated and others not.
			try
			{
				int backlight = (int)backlightTimeSlider.GetSliderValue();
				bool backlight_constant = backlightConstantSwitch.IsToggled;

				// A change of the constant switch takes priority over a slider change, and the
				// slider is only compared when the constant switch matches and is off. For
				// example, with Retries 10 saved, constant off and the slider at 12.7, the value
				// truncates to 12, so the row shows the previous value followed by "10s".
				if (backlight_constant != configurationModel.IsReady)
				{
					counter++;
					backlightTimerChangedRow.IsVisible = true;
					if (configurationModel.IsReady)
						backlightTimerPreviousLabel.Text = Strings.settings_previous_value + Strings.settings_backlight_constant;
					else
						backlightTimerPreviousLabel.Text = Strings.settings_previous_value + configurationModel.Retries.ToString() + "s";
				}
				else if (backlight != configurationModel.Retries && !backlight_constant)
				{
					counter++;
					backlightTimerChangedRow.IsVisible = true;
					backlightTimerPreviousLabel.Text = Strings.settings_previous_value + configurationModel.Retries.ToString() + "s";
				}
				else
				{
					backlightTimerChangedRow.IsVisible = false;
				}

				// The selector index is compared with the numeric value of Kind. The label names
				// the saved colour for the four listed kinds and is left as it was for any other
				// Kind.
				if (backlightColorSelector.GetSelectedIndex() != (int)configurationModel.Kind)
				{
					counter++;
					backlightColorChangedRow.IsVisible = true;
					switch (configurationModel.Kind)
					{
						case ProtocolPacket.PacketKind.Standard:
							backlightColorPreviousLabel.Text = Strings.settings_previous_selection + Strings.settings_value_off;
							break;
						case ProtocolPacket.PacketKind.Beta:
							backlightColorPreviousLabel.Text = Strings.settings_previous_selection + Strings.colorstring_green;
							break;
						case ProtocolPacket.PacketKind.Gamma:
							backlightColorPreviousLabel.Text = Strings.settings_previous_selection + Strings.colorstring_red;
							break;
						case ProtocolPacket.PacketKind.Delta:
							backlightColorPreviousLabel.Text = Strings.settings_previous_selection + Strings.colorstring_blue;
							break;
					}
				}
				else
				{
					backlightColorChangedRow.IsVisible = false;
				}

				if (backlightSwitch.IsToggled != configurationModel.IsLocked)
				{
					backlightChangedRow.IsVisible = true;
					counter++;
					if (configurationModel.IsLocked)
						backlightPreviousLabel.Text = Strings.settings_previous_selection + Strings.settings_value_on;
					else
						backlightPreviousLabel.Text = Strings.settings_previous_selection + Strings.settings_value_off;
				}
				else
				{
					backlightChangedRow.IsVisible = false;
				}

				sectionThreeHeader.SetCounter(counter.ToString());
			}
			catch
			{
			}
		}


		/// <summary>
		/// These three handlers each recompute only the buzzer section.
		/// </summary>
		private void OnSettingsRefreshRequested(object sender, EventArgs e)
		{
			RefreshBuzzerSummary();
		}
		private void OnDetailsRefreshRequested(object sender, EventArgs e)
		{
			RefreshBuzzerSummary();
		}
		private void OnPrimaryToggled(object sender, ToggledEventArgs e)
		{
			RefreshBuzzerSummary();
		}
		/// <summary>
		/// Refreshes the buzzer section's (section four) previous value and its counter, which is 0
		/// or 1.
		/// </summary>
		private void RefreshBuzzerSummary()
		{
			int counter = 0;
			try
			{
				// The slider value is truncated to int before it is compared with Offset, so 3.9
				// against a saved 3 counts as unchanged.
				if ((int)BuzzerVolumeSlider.GetSliderValue() != configurationModel.Offset)
				{
					counter++;
					BuzzerVolumeChangedRow.IsVisible = true;
					BuzzerVolumePreviousLabel.Text = Strings.settings_previous_value + configurationModel.Offset.ToString();
				}
				else
				{
					BuzzerVolumeChangedRow.IsVisible = false;
				}
				sectionFourHeader.SetCounter(counter.ToString());
			}
			catch (Exception)
			{
			}
		}
		private void OnSecondaryToggled(object sender, ToggledEventArgs e)
		{
			RefreshKeypadSummary();
		}
		/// <summary>
		/// Unlike the other refresh methods, this one has no try/catch, so exceptions from the
		/// controls or the selector lookup reach the caller. Its counter ranges from 0 to 3.
		/// </summary>
		private void RefreshKeypadSummary()
		{
			int counter = 0;
			int value = (int)keypadSensitivitySlider.GetSliderValue();
			bool toggled = keypadSoundSwitch.IsToggled;

			// Sensitivity is compared only when IsCompressed is set; otherwise its row keeps
			// whatever visibility it already had.
			if (configurationModel.IsCompressed)
			{
				if (value == configurationModel.Stride)
				{
					keypadSensitivityChangedRow.IsVisible = false;
				}
				else
				{
					counter++;
					keypadSensitivityChangedRow.IsVisible = true;
					keypadSensitivityPreviousLabel.Text = Strings.settings_previous_value + configurationModel.Stride.ToString();
				}
			}

			if (toggled != configurationModel.IsVisible)
			{
				counter++;
				keypadSoundChangedRow.IsVisible = true;
				if (configurationModel.IsVisible)
					keypadSoundPreviousLabel.Text = Strings.settings_previous_selection + Strings.settings_value_on;
				else
					keypadSoundPreviousLabel.Text = Strings.settings_previous_selection + Strings.settings_value_off;
			}
			else
			{
				keypadSoundChangedRow.IsVisible = false;
			}

			// The format check runs only while the format grid is shown. It converts the saved
			// Checksum with MapIntToIndex before comparing it to the selected index.
			if (keypadFormatGrid.IsVisible)
			{
				if (keypadFormatSelector.GetSelectedIndex() == MapIntToIndex(configurationModel.Checksum))
				{
					keypadFormatChangedRow.IsVisible = false;
				}
				else
				{
					counter++;
					keypadFormatChangedRow.IsVisible = true;
					// The previous label uses the saved checksum mapped back to a selector index.
					// It relies on MapIntToIndex returning an index inside the item list.
					keypadFormatPreviousLabel.Text = Strings.settings_previous_selection + keypadFormatSelector.GetItemsSource()[MapIntToIndex(configurationModel.Checksum)];
				}
			}

			sectionFiveHeader.SetCounter(counter.ToString());
		}
		private void OnSectionOneArrowTapped(object sender, EventArgs e)
		{
			// The expand toggle is queued on the main thread, and the arrow icon is picked from
			// IsExpanded as read right after queuing. Each section arrow handler below follows
			// this same pattern for its own expander and header.
			Device.BeginInvokeOnMainThread(() => sectionOneExpander.IsExpanded = !sectionOneExpander.IsExpanded);
			if (sectionOneExpander.IsExpanded == true)
			{
				sectionOneHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionOneHeader.SetArrow("arrow_down.svg");
			}
		}
		private void OnSectionTwoArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionTwoExpander.IsExpanded = !sectionTwoExpander.IsExpanded);
			if (sectionTwoExpander.IsExpanded == true)
			{
				sectionTwoHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionTwoHeader.SetArrow("arrow_down.svg");
			}
		}

		private void OnSectionThreeArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionThreeExpander.IsExpanded = !sectionThreeExpander.IsExpanded);
			if (sectionThreeExpander.IsExpanded == true)
			{
				sectionThreeHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionThreeHeader.SetArrow("arrow_down.svg");
			}
		}

		private void OnSectionFourArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionFourExpander.IsExpanded = !sectionFourExpander.IsExpanded);
			if (sectionFourExpander.IsExpanded == true)
			{
				sectionFourHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionFourHeader.SetArrow("arrow_down.svg");
			}
		}

		private void OnSectionFiveArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionFiveExpander.IsExpanded = !sectionFiveExpander.IsExpanded);
			if (sectionFiveExpander.IsExpanded == true)
			{
				sectionFiveHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionFiveHeader.SetArrow("arrow_down.svg");
			}
		}
		private void OnSectionSixArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionSixExpander.IsExpanded = !sectionSixExpander.IsExpanded);
			if (sectionSixExpander.IsExpanded == true)
			{
				sectionSixHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionSixHeader.SetArrow("arrow_down.svg");
			}
		}
		private void OnSectionSevenArrowTapped(object sender, EventArgs e)
		{
			Device.BeginInvokeOnMainThread(() => sectionSevenExpander.IsExpanded = !sectionSevenExpander.IsExpanded);
			if (sectionSevenExpander.IsExpanded == true)
			{
				sectionSevenHeader.SetArrow("arrow_up.svg");
			}
			else
			{
				sectionSevenHeader.SetArrow("arrow_down.svg");
			}
		}
	}
}
