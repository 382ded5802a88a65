/*
 * Handlers that drive a configuration edit page's signal and tamper displays, plus actions for
 * saving, refreshing, scanning and navigating. Signal messages switch between a status label and
 * an RSSI label and slider pair. The shared isRssiShown flag makes the switch happen once per
 * change of state. RSSI and tamper text is parsed into slider positions.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CaltaDor.Resources;
namespace CaltaDor.Views;

public partial class ConfigurationsEditPage : ContentPage
{
    private static async void RunPushPageAsync()
    {
        // Edit mode is set to "Load" before the list page is pushed.
        DependencyService.Get<IPageState>().SetEditMode("Load");
        await Application.Current.MainPage.Navigation.PushAsync(new ConfigurationsListPage());
    }
    void ResetState()
    {
        SaveAsync();
    }
    void InitializeDefaults()
    {
        SaveAsync();
    }
    void ResetStatusText(string status)
    {
        RefreshAsync();
    }
    void ShowRssiReading(string rssi)
    {
        // Swaps the labels only on the first reading after the status label was shown, so later
        // readings just update the text and slider.
        if (!isRssiShown)
        {
            rssiSlider.IsVisible = true;
            rssiLabel.IsVisible = true;
            signalStatusLabel.IsVisible = false;
            isRssiShown = true;
        }
        rssiLabel.Text = Strings.realtime_rssi + ": " + rssi;
        // Maps RSSI onto the slider, e.g. "-55" gives 0 and "-120" gives (-65)/-65 = 1;
        // non-numeric text makes int.Parse throw.
        var GoStatus = (((int.Parse(rssi) + 55) / -65.0));
        rssiSlider.Value = GoStatus;
    }
    void ShowStatusLabel(string status)
    {
        rssiSlider.IsVisible = false;
        rssiLabel.IsVisible = false;
        signalStatusLabel.IsVisible = true;
        isRssiShown = false;
    }
    void StartSignalMonitor(string status)
    {
        DependencyService.Get<IBluetoothService>().SetScanning(true, readerMac);
    }
    void DispatchSignalOff(string status)
    {
        // The controls are changed on the main thread, not on the caller's thread.
        MainThread.BeginInvokeOnMainThread(ShowSignalOff);
    }
    void ShowSignalOff()
    {
        rssiSlider.IsVisible = false;
        rssiLabel.IsVisible = false;
        signalStatusLabel.Text = Strings.signal_off;
        signalStatusLabel.IsVisible = true;
        // Clearing the flag lets the next reading show the RSSI controls again.
        isRssiShown = false;
    }
    void ReloadOnChange(string status)
    {
        ProcessAsync();
    }
    void ShowLiveTamperValue(string tamperLabel)
    {
        liveValueLabel.Text = tamperLabel;
        // Scales a 0–255 reading, e.g. "128" gives about 0.502; non-numeric text makes
        // double.Parse throw.
        var tamperNumber = double.Parse(tamperLabel) / 255;
        liveValueSlider.Value = tamperNumber;
        liveValueButton.Text = Strings.tamper_save_live_value + " (" + tamperLabel + ")";
    }

    private sealed partial class PageHandlerContext
    {
        public ConfigurationsEditPage Page;
        public object Context;
    }
}
