/*
 * Shows an info button whose XAML binds to this view's own tooltip position, text and visibility,
 * each setter raising PropertyChanged. The constructor makes the tooltip visible with default text
 * and subscribes to the "HideInfoButtons" message, whose handler turns visibility off and back on.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Templates;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InfoButtonTemplate : ContentView, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    public Level TooltipPosition
    {
        get => _TooltipPosition;
        // Notifies on every assignment, even when the value is unchanged.
        set
        {
            _TooltipPosition = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TooltipPosition)));
        }
    }
    public string TooltipText
    {
        get => _TooltipText;
        set
        {
            _TooltipText = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TooltipText)));
        }
    }
    public bool TooltipVisible
    {
        get => _TooltipVisible;
        set
        {
            _TooltipVisible = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(TooltipVisible)));
        }
    }

    private Level _TooltipPosition = Level.Medium;
    private string _TooltipText;
    private bool _TooltipVisible = false;

    public InfoButtonTemplate()
    {
        InitializeComponent();
        // Set after InitializeComponent so the XAML bindings resolve against this view's own
        // properties.
        BindingContext = this;
        TooltipVisible = true;
        TooltipText = "Tooltip text from InfoButtonTemplate constructor. This can be changed in XAML where ever the template is used.";
        MessagingCenter.Subscribe<string>(this, "HideInfoButtons", OnHideInfoButtons);
    }

    private void RefreshTooltip()
    {
        // Setting false then true sends two notifications so bound elements re-evaluate, and the
        // tooltip ends up visible.
        TooltipVisible = false;
        TooltipVisible = true;
    }

    private void OnHideInfoButtons(string message)
    {
        RefreshTooltip();
    }
}
