/*
 * Builds a reusable title bar whose navigation, action and delete buttons, title text, colours and
 * NFC status badge are driven by properties on the view itself. The constructor makes the view its
 * own binding context, sets defaults, reads the title image path from custom settings and
 * subscribes to NfcAdapterStatus messages. Button taps either navigate (pop the page or open the
 * flyout) or go out as MessagingCenter messages sent with an empty string as sender.
 * UpdateNfcStatus paints the NFC badge from App's stored state, and UpdateNfcState paints it from
 * incoming messages.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Templates;

[ContentProperty("Child")]
[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class TitleBarView : ContentView {

    //#########################################################################################

    private ConfigurationReader settingsReader;
    private JObject globalSettings;

    /// <summary>
    /// Set through NavigationIconBack; it decides whether a tap on the navigation button pops the
    /// page or opens the Shell flyout.
    /// </summary>
    private bool __only_show_navigation_icon = false;
    private bool __custom_toolbar;
    private bool __logo_visible;
    private bool __shadow_visible = false;
    private bool __toolbar_multi_action;
    private string __title_image_source;

    /// <summary>
    /// Setters of these field-backed properties raise PropertyChanged so that XAML bindings against
    /// this view, which is its own binding context, refresh.
    /// </summary>
    public bool UseCustomTitleBarProperty {
        get { return __custom_toolbar; }
        set {
            __custom_toolbar = value;
            OnPropertyChanged("UseCustomTitleBarProperty");
        }
    }

    public bool CompanyLogoProperty {
        get { return __logo_visible; }
        set {
            __logo_visible = value;
            OnPropertyChanged("CompanyLogoProperty");
        }
    }

    public bool NavigationBarHasShadowProperty {
        get { return __shadow_visible; }
        set {
            __shadow_visible = value;
            OnPropertyChanged("NavigationBarHasShadowProperty");
        }
    }

    public bool ShowToolbarMultiAction {
        get { return __toolbar_multi_action; }
        set {
            __toolbar_multi_action = value;
            OnPropertyChanged("ShowToolbarMultiAction");
        }

    }

    /// <summary>
    /// NavigationIconBack is read at tap time, so a later change takes effect on the next tap: true
    /// pops the current page from the navigation stack, and false opens the Shell flyout.
    /// </summary>
    public ICommand OnNavigationMenuClicked => new Command((obj) => {
        if (NavigationIconBack) {
            Navigation.PopAsync();
        } else {
            Shell.Current.FlyoutIsPresented = true;
        }
    });

    public ICommand OnDeleteButtonClicked => new Command((obj) => {
        MessagingCenter.Send("", "TitleBarDeleteButtonClicked");
    });

    public ICommand OnActionButtonClicked => new Command((obj) => {
        MessagingCenter.Send("", "TitleBarActionButtonClicked");
    });

    /// <summary>
    /// Sends the same message name as OnActionButtonClicked, so subscribers handle both buttons
    /// alike.
    /// </summary>
    public ICommand OnMultiActionClicked => new Command((obj) => {
        MessagingCenter.Send("", "TitleBarActionButtonClicked");
    });

    /// <summary>
    /// These properties pass straight through to controls named in the XAML and raise no change
    /// notification of their own; they work only after InitializeComponent has run.
    /// </summary>
    public Color TitleBackgroundColor {
        get { return this.TitleBarBackground.BackgroundColor; }
        set {
            this.TitleBarBackground.BackgroundColor = value;
        }
    }

    public string Title {
        get { return this.title.Text; }
        set {
            this.title.Text = value;
        }
    }

    public string ActionButtonString {
        get { return this.actionButton.Text; }
        set { this.actionButton.Text = value; }
    }

    public string NfcLabelString {
        get { return this.NFCstatusLabel.Text; }
        set { this.NFCstatusLabel.Text = value; }
    }

    public bool ShowDeleteButton {
        get { return this.deleteButton.IsVisible; }
        set { this.deleteButton.IsVisible = value; }
    }

    public bool ShowToolbarActionButton {
        get { return this.actionButton.IsVisible; }
        set { this.actionButton.IsVisible = value; }
    }

    public bool NavigationIconBack {
        get { return __only_show_navigation_icon; }
        set {
            __only_show_navigation_icon = value;
        }
    }

    public Color TitleTextColor {
        get { return this.title.TextColor; }
        set { this.title.TextColor = value; }
    }

    public ImageSource NavigationIcon {
        get { return this.NavigationButton.Source; }
        set { this.NavigationButton.Source = value; }
    }

    public string TitleImageSource {
        get { return __title_image_source; }
        set {
            __title_image_source = value;
            OnPropertyChanged("TitleImageSource");
        }
    }

    //#########################################################################################

    public TitleBarView() {
        // Must come first, because the property setters below write to the named controls it
        // creates.
        InitializeComponent();
        // Binding to itself lets the XAML bind to properties such as UseCustomTitleBarProperty and
        // TitleImageSource.
        this.BindingContext = this;

        this.NavigationIconBack = false;
        // The string converts implicitly to a file ImageSource.
        this.NavigationIcon = "navigation_menu.svg";

        UpdateNfcStatus();

        this.settingsReader = new ConfigurationReader();
        // Result blocks the constructor until the settings task completes, so the title image path
        // is known before the constructor returns.
        this.globalSettings = settingsReader.GetCustomSettings().Result;

        this.TitleImageSource = this.globalSettings.Value<string>("title_image_source");

        this.UseCustomTitleBarProperty = true;
        this.title.HorizontalOptions = LayoutOptions.Center;
        this.CompanyLogoProperty = true;
        this.NavigationBarHasShadowProperty = false;
        this.ShowDeleteButton = false;

        // Only messages sent with a string sender and a bool argument under this name reach the
        // handler.
        MessagingCenter.Subscribe<string, Boolean>(this, "NfcAdapterStatus", (sender, args) => {
            // Unlike UpdateNfcStatus, this path also writes the new state back through
            // App.SetNfcOn, so later bars read the latest value.
            UpdateNfcState(args);
        });
    }

    public void UpdateNfcStatus() {
        NfcLabelString = "";
        // Example: when App.IsNfcOn() is true, the label gets nfc_on and the badge colour comes
        // from the title_bar_nfc_background resource; otherwise the label gets nfc_off and the
        // colour comes from title_bar_nfc_off_background.
        if (App.IsNfcOn()) {
            NfcLabelString = CaltaDor.Resources.Strings.nfc_on;
        } else {
            NfcLabelString = CaltaDor.Resources.Strings.nfc_off;
        }

        string resourceName;
        if (App.IsNfcOn()) {
            resourceName = "title_bar_nfc_background";
        } else {
            resourceName = "title_bar_nfc_off_background";
        }

        object itemObject;
        Application.Current.Resources.TryGetValue(resourceName, out itemObject);

        // Both resource keys must hold a Color in the application resources, because the cast
        // unboxes whatever TryGetValue returned.
        NFCstatusBackground.BackgroundColor = (Color)itemObject;
    }

    /// <summary>
    /// Makes the same label and colour choice as UpdateNfcStatus, but takes it from the message
    /// argument rather than from App.IsNfcOn().
    /// </summary>
    private void UpdateNfcState(bool isOn) {
        string resourceName;
        if (isOn) {
            NfcLabelString = CaltaDor.Resources.Strings.nfc_on;
            resourceName = "title_bar_nfc_background";
        } else {
            NfcLabelString = CaltaDor.Resources.Strings.nfc_off;
            resourceName = "title_bar_nfc_off_background";
        }

        object itemObject;
        Application.Current.Resources.TryGetValue(resourceName, out itemObject);

        NFCstatusBackground.BackgroundColor = (Color)itemObject;
        // Stored last, after the badge is painted, so App's state matches what this bar shows.
        App.SetNfcOn(isOn);
    }

}
