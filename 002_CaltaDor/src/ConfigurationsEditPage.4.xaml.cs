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
        // Stores "Load" before the list page is pushed.
        DependencyService.Get<IPreferences>().SetName("Load");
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
        // Swaps the labels only on the first reading, so later readings just update the text and
        // slider.
        if (!IsGoSignalViewOn)
        {
            rssiSlider.IsVisible = true;
            rssiLabel.IsVisible = true;
            signalStatusLabel.IsVisible = false;
            IsGoSignalViewOn = true;
        }
        rssiLabel.Text = Strings.realtime_rssi + ": " + rssi;
        // Maps an RSSI string to the 0..1 slider range: -55 gives 0 and -120 gives 1, and values
        // above -55 go negative. int.Parse throws on non-integer text.
        var GoStatus = (((int.Parse(rssi) + 55) / -65.0));
        rssiSlider.Value = GoStatus;
    }
    void ShowStatusLabel(string status)
    {
        rssiSlider.IsVisible = false;
        rssiLabel.IsVisible = false;
        signalStatusLabel.IsVisible = true;
    }
    void StartSignalMonitor(string status)
    {
        DependencyService.Get<IDialog>().ShowMessage(true, pendingSelection);
    }
    void DispatchSignalOff(string status)
    {
        // The controls are changed on the main thread, so this can be called from any thread.
        MainThread.BeginInvokeOnMainThread(ShowSignalOff);
    }
    void ShowSignalOff()
    {
        rssiSlider.IsVisible = false;
        rssiLabel.IsVisible = false;
        signalStatusLabel.Text = Strings.signal_off;
        signalStatusLabel.IsVisible = true;
    }
    void ReloadOnChange(string status)
    {
        ProcessAsync();
    }
    void ShowLiveTamperValue(string tamperLabel)
    {
        valueLabel.Text = tamperLabel;
        // Scales a 0..255 reading to 0..1, so 255 gives 1.0 and 128 gives about 0.5. double.Parse
        // throws on non-numeric text.
        var tamperNumber = double.Parse(tamperLabel) / 255;
        liveValueSlider.Value = tamperNumber;
        liveValueButton.Text = Strings.tamper_save_live_value + " (" + tamperLabel + ")";
    }
// XamlG makes InitializeComponent and these fields from ConfigurationsEditPage.xaml, which names every element below.
#if HANDWRITTEN_INITIALIZECOMPONENT
    void InitializeComponent()
    {
        this.LoadFromXaml(typeof(ConfigurationsEditPage));
        titleBar = Xamarin.Forms.NameScopeExtensions.FindByName<TitleBarView>((Xamarin.Forms.Element)this, "l");
        pageTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "m");
        contentScrollView = Xamarin.Forms.NameScopeExtensions.FindByName<ScrollView>((Xamarin.Forms.Element)this, "n");
        contentStack = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>((Xamarin.Forms.Element)this, "o");
        sectionOneExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "p");
        sectionOneHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "q");
        sectionOneGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "r");
        inputFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "s");
        inputTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "t");
        inputEntry = Xamarin.Forms.NameScopeExtensions.FindByName<Entry>((Xamarin.Forms.Element)this, "u");
        inputHintLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "v");
        parityGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "w");
        parityFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "x");
        parityLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "y");
        paritySelector = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "z");
        sectionTwoExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "aa");
        sectionTwoHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "ab");
        valueGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "ac");
        valueFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ad");
        valueTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ae");
        valueDisplay = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "af");
        mainGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "ag");
        thresholdTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ah");
        thresholdFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ai");
        thresholdLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "aj");
        thresholdEntry = Xamarin.Forms.NameScopeExtensions.FindByName<Entry>((Xamarin.Forms.Element)this, "ak");
        thresholdHintLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "al");
        signalFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "am");
        signalTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "an");
        signalStatusLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ao");
        rssiLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ap");
        rssiSlider = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.Forms.Slider>((Xamarin.Forms.Element)this, "aq");
        signalSliderTemplate = Xamarin.Forms.NameScopeExtensions.FindByName<SliderTemplateView>((Xamarin.Forms.Element)this, "ar");
        signalValueLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "as");
        addressTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "at");
        addressFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "au");
        addressLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "av");
        addressEntry = Xamarin.Forms.NameScopeExtensions.FindByName<Entry>((Xamarin.Forms.Element)this, "aw");
        hintLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ax");
        statusFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ay");
        baudLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "az");
        baudSelector = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "a0");
        optionsGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "a1");
        dataLowFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "a2");
        dataLowLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "a3");
        dataSelectorLow = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "a4");
        dataHighFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "a5");
        dataHighLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "a6");
        dataSelectorHigh = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "a7");
        sectionThreeExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "a8");
        sectionThreeHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "a9");
        delayFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ba");
        delayLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bb");
        delaySliderTemplate = Xamarin.Forms.NameScopeExtensions.FindByName<SliderTemplateView>((Xamarin.Forms.Element)this, "bc");
        sectionFourExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "bd");
        sectionFourHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "be");
        optionTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bf");
        optionFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "bg");
        optionLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bh");
        optionStateLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bi");
        optionSwitch = Xamarin.Forms.NameScopeExtensions.FindByName<IosSwitch>((Xamarin.Forms.Element)this, "bj");
        editButton = Xamarin.Forms.NameScopeExtensions.FindByName<Button>((Xamarin.Forms.Element)this, "bk");
        editFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "bl");
        editLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bm");
        editIcon = Xamarin.Forms.NameScopeExtensions.FindByName<FFImageLoading.Svg.Forms.SvgCachedImage>((Xamarin.Forms.Element)this, "bn");
        valueEntry = Xamarin.Forms.NameScopeExtensions.FindByName<Entry>((Xamarin.Forms.Element)this, "bo");
        valueHintLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bp");
        valueStatusLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bq");
        valueIcon = Xamarin.Forms.NameScopeExtensions.FindByName<FFImageLoading.Svg.Forms.SvgCachedImage>((Xamarin.Forms.Element)this, "br");
        sectionFiveExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "bs");
        sectionFiveHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "bt");
        sensorModeFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "bu");
        sensorModeLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "bv");
        sensorModeSelector = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "bw");
        sliderFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "bx");
        sliderLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "by");
        sliderTemplate = Xamarin.Forms.NameScopeExtensions.FindByName<SliderTemplateView>((Xamarin.Forms.Element)this, "bz");
        enabledSwitch = Xamarin.Forms.NameScopeExtensions.FindByName<IosSwitch>((Xamarin.Forms.Element)this, "b0");
        secondaryFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "b1");
        secondaryLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "b2");
        secondaryStateLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "b3");
        secondarySwitch = Xamarin.Forms.NameScopeExtensions.FindByName<IosSwitch>((Xamarin.Forms.Element)this, "b4");
        sectionSixExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "b5");
        sectionSixHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "b6");
        tamperGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "b7");
        tamperFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "b8");
        tamperLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "b9");
        tamperSliderTemplate = Xamarin.Forms.NameScopeExtensions.FindByName<SliderTemplateView>((Xamarin.Forms.Element)this, "ca");
        tamperStateLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "cb");
        tamperSwitchFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "cc");
        tamperSwitchLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "cd");
        tamperSwitchStateLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ce");
        tamperSwitch = Xamarin.Forms.NameScopeExtensions.FindByName<IosSwitch>((Xamarin.Forms.Element)this, "cf");
        levelGrid = Xamarin.Forms.NameScopeExtensions.FindByName<Grid>((Xamarin.Forms.Element)this, "cg");
        levelFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ch");
        levelLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "ci");
        levelSelector = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "cj");
        sectionSevenExpander = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.CommunityToolkit.UI.Views.Expander>((Xamarin.Forms.Element)this, "ck");
        sectionSevenHeader = Xamarin.Forms.NameScopeExtensions.FindByName<ExpanderHeaderView>((Xamarin.Forms.Element)this, "cl");
        flagsStack = Xamarin.Forms.NameScopeExtensions.FindByName<StackLayout>((Xamarin.Forms.Element)this, "cm");
        sensorFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "cn");
        sensorLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "co");
        sensorSelector = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "cp");
        flagFrameA = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "cq");
        flagLabelA = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "cr");
        flagSelectorA = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "cs");
        flagFrameB = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "ct");
        flagLabelB = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "cu");
        flagSelectorB = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "cv");
        flagFrameC = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "cw");
        flagLabelC = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "cx");
        flagSelectorC = Xamarin.Forms.NameScopeExtensions.FindByName<ItemPicker>((Xamarin.Forms.Element)this, "cy");
        enableFrame = Xamarin.Forms.NameScopeExtensions.FindByName<Frame>((Xamarin.Forms.Element)this, "cz");
        enableLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "c0");
        enableStateLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "c1");
        enableSwitch = Xamarin.Forms.NameScopeExtensions.FindByName<IosSwitch>((Xamarin.Forms.Element)this, "c2");
        editPanel = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.Forms.ContentView>((Xamarin.Forms.Element)this, "c3");
        liveValueTitleLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "c4");
        valueLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "c5");
        liveValueSlider = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.Forms.Slider>((Xamarin.Forms.Element)this, "c6");
        liveValueHintLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "c7");
        liveValueButton = Xamarin.Forms.NameScopeExtensions.FindByName<Button>((Xamarin.Forms.Element)this, "c8");
        placeholderPanel = Xamarin.Forms.NameScopeExtensions.FindByName<Xamarin.Forms.ContentView>((Xamarin.Forms.Element)this, "c9");
        placeholderLabel = Xamarin.Forms.NameScopeExtensions.FindByName<Label>((Xamarin.Forms.Element)this, "da");
    }
#endif

    private sealed partial class PageHandlerContext
    {
        public ConfigurationsEditPage Page;
        public object Context;
    }
}
