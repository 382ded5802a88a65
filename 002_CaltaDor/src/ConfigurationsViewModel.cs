using System.Collections.ObjectModel;
using Xamarin.Forms;

/// <summary>
/// The saved configurations for the configurations list page, from the registered configuration store.
/// </summary>
public class ConfigurationsViewModel : ViewModelBase
{
    public ObservableCollection<ProtocolPacket> Items { get; set; }
    public Command LoadCommand { get; set; }
    // The list's pull-to-refresh binds the same command by this name.
    public Command LoadItemsCommand => LoadCommand;

    public ConfigurationsViewModel()
    {
        Title = CaltaDor.Resources.Strings.configurations_page;
        Items = new ObservableCollection<ProtocolPacket>();
        LoadCommand = new Command(() => ExecuteLoadCommand());
    }

    async void ExecuteLoadCommand()
    {
        // Guards against overlapping loads while one is awaiting the store.
        if (IsBusy)
            return;

        IsBusy = true;
        try
        {
            Items.Clear();
            var items = await DependencyService.Get<IDataStore<ProtocolPacket>>().GetItemsAsync(true);
            foreach (var item in items)
            {
                Items.Add(item);
            }
        }
        finally
        {
            IsBusy = false;
        }
    }
}
