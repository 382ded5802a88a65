using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

/// <summary>
/// Base of the list view models: a title, a busy flag the list's refresh indicator binds to, and the
/// registered QR code store.
/// </summary>
public class ViewModelBase : INotifyPropertyChanged
{
    public IDataStore<ActivationRecord> DataStore => DependencyService.Get<IDataStore<ActivationRecord>>();

    string title;
    public string Title
    {
        get { return title; }
        set { title = value; OnPropertyChanged(); }
    }

    bool isBusy;
    public bool IsBusy
    {
        get { return isBusy; }
        set { isBusy = value; OnPropertyChanged(); }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
