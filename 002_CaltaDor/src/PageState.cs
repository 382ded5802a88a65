using Xamarin.Forms;

/// <summary>
/// Plain holder for the page's name and its muted, hidden and locked flags; setters store values as
/// given, with no checks, and the name stays null until set.
/// </summary>
class PageState : IPreferences
{
    private bool _muted;
    private string _name;
    private bool _hidden;
    private bool _locked;

    public string GetName()
    {
        return _name;
    }

    public void SetName(string value)
    {
        _name = value;
    }

    public bool IsMuted()
    {
        return _muted;
    }

    public void SetMuted(bool value)
    {
        _muted = value;
    }

    public bool IsHidden()
    {
        return _hidden;
    }

    public void SetHidden(bool value)
    {
        _hidden = value;
    }

    public bool IsLocked()
    {
        return _locked;
    }

    public void SetLocked(bool value)
    {
        _locked = value;
    }
}
