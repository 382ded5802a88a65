using Xamarin.Forms;

/// <summary>
/// Plain holder for the editor's mode and the muted, reader-info-shown and locked flags; setters
/// store values as given, with no checks, and the mode stays null until set.
/// </summary>
class PageState : IPageState
{
    private bool _muted;
    private string _editMode;
    private bool _readerInfoShown;
    private bool _locked;

    public string GetEditMode()
    {
        return _editMode;
    }

    public void SetEditMode(string value)
    {
        _editMode = value;
    }

    public bool IsMuted()
    {
        return _muted;
    }

    public void SetMuted(bool value)
    {
        _muted = value;
    }

    public bool IsReaderInfoShown()
    {
        return _readerInfoShown;
    }

    public void SetReaderInfoShown(bool value)
    {
        _readerInfoShown = value;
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
