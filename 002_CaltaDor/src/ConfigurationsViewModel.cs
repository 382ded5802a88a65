/*
 * Reloads Items from the registered ProtocolPacket store each time LoadItemsCommand runs, clearing
 * the list first and keeping ViewModelBase's IsBusy raised until the load ends.
 */
using System.Collections.ObjectModel;
using Xamarin.Forms;

/// <summary>
/// The saved configurations for the configurations list page, from the registered configuration store.
/// </summary>
public class ConfigurationsViewModel : ViewModelBase
{
    public ObservableCollection<ProtocolPacket> Items { get; set; }
    public Command LoadItemsCommand { get; set; }

    public ConfigurationsViewModel()
    {
        Title = CaltaDor.Resources.Strings.configurations_page;
        Items = new ObservableCollection<ProtocolPacket>();
        LoadItemsCommand = new Command(() => ExecuteLoadItemsCommand());
    }

    async void ExecuteLoadItemsCommand()
    {
        // A load already under way makes another run return at once, so two overlapping refreshes
        // cannot add the same packets twice.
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
