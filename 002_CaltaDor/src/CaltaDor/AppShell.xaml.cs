/*
 * Builds the app's Shell and sets its title-bar and side-menu options from configuration before
 * the XAML is loaded. The constructor makes the shell its own binding context and reads two JSON
 * objects from ConfigurationReader, one with page visibility flags and one with custom settings.
 * It copies their values into bindable properties. Each property setter raises a change
 * notification, so the bound XAML stays in sync.
 */
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AppShell : Shell
{

    /// <summary>
    /// Each bool backing field starts false, so a side-menu item or title-bar option stays off
    /// until the configuration sets it; each setter raises OnPropertyChanged so bindings also pick
    /// up later changes.
    /// </summary>
    bool _NavigationBarHasShadowProperty = false;
    public bool NavigationBarHasShadowProperty
    {
        get
        {
            return _NavigationBarHasShadowProperty;
        }
        set
        {
            _NavigationBarHasShadowProperty = value;

            OnPropertyChanged(nameof(NavigationBarHasShadowProperty));
        }
    }

    bool _UseDefaultTitleBarProperty = false;
    public bool UseDefaultTitleBarProperty
    {
        get
        {
            return _UseDefaultTitleBarProperty;
        }
        set
        {
            _UseDefaultTitleBarProperty = value;

            OnPropertyChanged(nameof(UseDefaultTitleBarProperty));
        }
    }

    bool _SidemenuHomeVisibility = false;
    public bool SidemenuHomeVisibility
    {
        get
        {
            return _SidemenuHomeVisibility;
        }
        set
        {
            _SidemenuHomeVisibility = value;

            OnPropertyChanged(nameof(SidemenuHomeVisibility));
        }
    }

    bool _SidemenuQrCodesVisibility = false;
    public bool SidemenuQrCodesVisibility
    {
        get
        {
            return _SidemenuQrCodesVisibility;
        }
        set
        {
            _SidemenuQrCodesVisibility = value;

            OnPropertyChanged(nameof(SidemenuQrCodesVisibility));
        }
    }


    bool _SidemenuConfigurationsVisibility = false;
    public bool SidemenuConfigurationsVisibility
    {
        get
        {
            return _SidemenuConfigurationsVisibility;
        }
        set
        {
            _SidemenuConfigurationsVisibility = value;

            OnPropertyChanged(nameof(SidemenuConfigurationsVisibility));
        }
    }

    bool _SidemenuAboutVisibility = false;
    public bool SidemenuAboutVisibility
    {
        get
        {
            return _SidemenuAboutVisibility;
        }
        set
        {
            _SidemenuAboutVisibility = value;

            OnPropertyChanged(nameof(SidemenuAboutVisibility));
        }
    }

    /// <summary>
    /// The string backing fields start null and take whatever value the custom settings give,
    /// including null.
    /// </summary>
    string _SideMenuImageSource = default;
    public string SideMenuImageSource
    {
        get
        {
            return _SideMenuImageSource;
        }
        set
        {
            _SideMenuImageSource = value;

            OnPropertyChanged(nameof(SideMenuImageSource));
        }
    }

    string _SideMenuApplicationName = default;
    public string SideMenuApplicationName
    {
        get
        {
            return _SideMenuApplicationName;
        }
        set
        {
            _SideMenuApplicationName = value;

            OnPropertyChanged(nameof(SideMenuApplicationName));
        }
    }

    public AppShell()
    {
        // This is set first, so the XAML bindings created in InitializeComponent resolve against
        // this shell's own properties.
        BindingContext = this;
        ConfigurationReader config = new ConfigurationReader();
        // Result blocks the constructor until each configuration task finishes, because the values
        // must be ready before the UI is built.
        var ConfigJson = config.GetSidemenuPagesVisibility().Result;
        var Selection = config.GetCustomSettings().Result;

        // Title-bar and side-menu header values come from the custom settings object. The four
        // page flags below come from the visibility object, keyed as home, qrCodes, configurations
        // and about.
        NavigationBarHasShadowProperty = Selection.Value<bool>("title_bar_has_shadow");
        UseDefaultTitleBarProperty = Selection.Value<bool>("use_default_title_bar");
        SidemenuHomeVisibility = ConfigJson.Value<bool>("home");
        SidemenuQrCodesVisibility = ConfigJson.Value<bool>("qrCodes");
        SidemenuConfigurationsVisibility = ConfigJson.Value<bool>("configurations");
        SidemenuAboutVisibility = ConfigJson.Value<bool>("about");
        SideMenuImageSource = Selection.Value<string>("side_menu_image_source");
        SideMenuApplicationName = Selection.Value<string>("side_menu_application_name");

        // This runs last, so the XAML bindings read values that are already loaded.
        InitializeComponent();
    }
}
