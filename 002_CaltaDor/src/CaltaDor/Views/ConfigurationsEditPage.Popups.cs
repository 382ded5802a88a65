/*
 * Handles popup and control events on the configuration edit page: maps stored values to selector
 * indices, hides the BLE warning popup, and switches the NFC session mode while a live-value panel
 * is open. OnShowEditor stores the earlier mode in savedNfcMode, and OnSaveClicked or
 * OnCancelClicked writes it back.
 */
using System;
using Xamarin.Forms;
namespace CaltaDor.Views;

public partial class ConfigurationsEditPage : ContentPage {

	/// <summary>
	/// Maps levels 4, 6, 8, 18, 26 and 32 to indices 0 to 5; any other value falls back to 0, the
	/// same index as 4.
	/// </summary>
	private int MapIntToIndex(int value) {
		switch(value) {
		case 4:
			return 0;
		case 6:
			return 1;
		case 8:
			return 2;
		case 18:
			return 3;
		case 26:
			return 4;
		case 32:
			return 5;
		}
		return 0;
	}

	/// <summary>
	/// Single-bit patterns give 4, 3 or 2, the three low bits together give 1, and any other byte
	/// gives 0.
	/// </summary>
	private int MapByteToIndex(byte bits) {
		switch(bits) {
		case 0b00000001:
			return 4;
		case 0b00000010:
			return 3;
		case 0b00000100:
			return 2;
		case 0b00000111:
			return 1;
		}
		return 0;
	}

	private void RefreshValueDisplay(object sender, System.EventArgs e) {
		bleModeWarningPopup.IsVisible = false;
		bleModeSelector.SetSelectedIndex(MapIntToIndex((int)configurationModel.Level));
	}

	private void HidePlaceholder(object sender, System.EventArgs e) {
		bleModeWarningPopup.IsVisible = false;
	}

	private void OnShowEditor(object sender, System.EventArgs e) {
		savedNfcMode = Xamarin.Forms.DependencyService.Get<INfcSession>().NfcMode();
		Xamarin.Forms.DependencyService.Get<INfcSession>().SetNfcMode(4);
		liveValuePanel.IsVisible = true;
	}

	private void OnSaveClicked(object sender, System.EventArgs e) {
		liveValuePanel.IsVisible = false;
		Xamarin.Forms.DependencyService.Get<INfcSession>().SetNfcMode(savedNfcMode);
		// Only save copies the live reading into the entry; cancel discards it.
		valueEntry.Text = liveValueLabel.Text;
	}

	private void OnCancelClicked(object sender, System.EventArgs e) {
		liveValuePanel.IsVisible = false;
		Xamarin.Forms.DependencyService.Get<INfcSession>().SetNfcMode(savedNfcMode);
	}

	private void OnSliderToggled(object sender, Xamarin.Forms.ToggledEventArgs e) {
		// The message payload is "Timeout" while constant backlight is on and empty otherwise.
		switch(backlightConstantSwitch.IsToggled) {
		case true:
			backlightTimeSlider.IsEnabled = false;
			Xamarin.Forms.MessagingCenter.Send<string>("Timeout", "SliderTemplateDisabled");
			break;
		case false:
			backlightTimeSlider.IsEnabled = true;
			Xamarin.Forms.MessagingCenter.Send<string>("", "SliderTemplateDisabled");
			break;
		}
		RefreshBacklightSummary("");
	}

	private void OnPickerSelectionChanged(object sender, SelectionChangedEventArgs e) {
		RefreshProtocolSummary();
	}
}
