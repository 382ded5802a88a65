/*
 * Lists saved ProtocolPacket configurations, with a toolbar that depends on an edit-mode string
 * read from IPageState when the page is built. In "Load" mode, tapping an item hands it to the
 * INfcSession and pops the page. In other modes, tapping selects the item and swaps the Add action
 * for Edit and Delete, and tapping it again clears the selection. The title-bar action button
 * reaches the page through a MessagingCenter subscription made in OnAppearing and removed in
 * OnDisappearing.
 */
using System;
using System.Threading.Tasks;
using CaltaDor.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class ConfigurationsListPage: ContentPage
{
	readonly ConfigurationsViewModel _viewModel;
	/// <summary>
	/// Last selected item, kept so that a second tap on the same item toggles the selection off.
	/// </summary>
	ProtocolPacket _selectedConfiguration;
	/// <summary>
	/// Item last tapped, or whose row edit button was pressed; the Delete toolbar item acts on it.
	/// </summary>
	ProtocolPacket _currentConfiguration;
	readonly string _source;
	readonly string _toolbarActionButtonAdd = "Add";
	readonly string _toolbarActionButtonEdit = "Edit";		

	public ConfigurationsListPage()
	{
		InitializeComponent();

		BindingContext = _viewModel = new ConfigurationsViewModel();
		// Read once; "Load" means the page is used to pick a configuration, so no Add action is
		// offered.
		_source = DependencyService.Get<IPageState>().GetEditMode();

		if (_source != "Load")
		{
			ToolbarItems.Clear();
			ToolbarItems.Add(new ToolbarItem(Strings.add, null, () => {
				OnNavigatedTo();
			}));
		}
		else if (_source == "Load")
		{
			ToolbarItems.Clear();
		}
	}

	async void OnItemSelected(object sender, SelectedItemChangedEventArgs args)
	{
		if (args.SelectedItem is ProtocolPacket)
		{
			// Unselect the item from ListView
			ItemsListView.SelectedItem = null;
		}
	}

	void OnItemTapped(object sender, ItemTappedEventArgs args)
	{
		_currentConfiguration = args.Item as ProtocolPacket;

		// When nothing is selected and the tapped item is not a ProtocolPacket, both values are
		// null and this reset branch runs as well.
		if (_currentConfiguration == _selectedConfiguration)
		{
			ItemsListView.SelectedItem = null;
			_selectedConfiguration = null;
			ToolbarItems.Clear();
			titleTemplate.ActionButtonString = _toolbarActionButtonAdd;

			if (_source != "Load")
			{
				ToolbarItems.Add(new ToolbarItem(Strings.add, null, OnNavigatedTo));
			}
			return;
		}

		if (_currentConfiguration == null)
		{
			return;
		}

		ItemsListView.SelectedItem = args.Item;
		_selectedConfiguration = _currentConfiguration;
		ToolbarItems.Clear();

		// Picking a configuration in Load mode ends the page at once instead of showing Edit and
		// Delete.
		if (_source == "Load")
		{
			DependencyService.Get<INfcSession>().SetConfiguration(_currentConfiguration);
			((NavigableElement)Application.Current.MainPage).Navigation.PopAsync();
			return;
		}

		titleTemplate.ActionButtonString = _toolbarActionButtonEdit;
		ToolbarItems.Add(new ToolbarItem(Strings.edit, null, OnEditToolbarItemClicked));
		ToolbarItems.Add(new ToolbarItem(Strings.delete, null, OnDeleteToolbarItemClicked));
	}

	async protected override void OnAppearing()
	{
		base.OnAppearing();
		await Task.Run(() =>
		{
			// Each time the page shows, any configuration already handed to the NFC session is
			// cleared and the list is reloaded.
			DependencyService.Get<INfcSession>().SetConfiguration(null);
			_viewModel.LoadItemsCommand.Execute(null);
			_selectedConfiguration = null;
			DependencyService.Get<IPageState>().SetLocked(true);

			if(Device.RuntimePlatform == "Android")
			{
				DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("configurations_list_page_navigation_bar_background_color");
				DependencyService.Get<IPlatformService>().ApplyStatusBarColor("configurations_list_page_status_bar_background_color");
			}

			// The page acts on the button text: the Edit value clears the toolbar and the Add
			// value sets Add mode. Any other text does nothing.
			MessagingCenter.Subscribe<string>(this, "TitleBarActionButtonClicked", (arg) =>
			{ 
				if (titleTemplate.ActionButtonString == _toolbarActionButtonEdit)
				{
					RemoveToolbarItems();
					return;
				}
				else if (titleTemplate.ActionButtonString == _toolbarActionButtonAdd)
				{
					OnNavigatedTo();
					return;
				}
			});
		});
	}

	async protected override void OnDisappearing()
	{
		base.OnDisappearing();
		await Task.Run(() =>
		{
			// Undoes the locked state set in OnAppearing and resets the edit mode, so the next
			// page starts from an empty mode.
			DependencyService.Get<IPageState>().SetEditMode("");
			MessagingCenter.Send<string>("false", "IsConfigurationsListPage");
			DependencyService.Get<IPageState>().SetLocked(false);
			MessagingCenter.Unsubscribe<string>(this, "TitleBarActionButtonClicked");
		});
	}

	void OnEditButtonClicked(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		_currentConfiguration = button.CommandParameter as ProtocolPacket;	

		RemoveToolbarItems();
	}

	void OnDeleteButtonClicked(object sender, EventArgs e)
	{
		Button button = (Button)sender;
		var configuration = button.CommandParameter as ProtocolPacket;
		DeleteItem(configuration);
	}

	private void RemoveToolbarItems()
	{
		ToolbarItems.Clear();
	}

	void OnEditToolbarItemClicked()
	{
		DependencyService.Get<IPageState>().SetEditMode("Add");
		RemoveToolbarItems();
	}

	void OnDeleteToolbarItemClicked()
	{
		DeleteItem(_currentConfiguration);
		ToolbarItems.Clear();

		if (_source != "Load")
		{
			ToolbarItems.Add(new ToolbarItem(Strings.add, null, OnNavigatedTo));
		}
	}

	async void DeleteItem(ProtocolPacket item)
	{
		if (item == null)
		{
			return;
		}

		var result = await Application.Current.MainPage.DisplayAlert(
			Strings.delete_configuration_title, 
			Strings.are_you_sure, 
			Strings.yes, 
			Strings.no
			);

		// Cancelling the alert leaves the store unchanged.
		if (!result)
		{
			return;
		}

		// Items are removed by Name, then the list is reloaded so the removed row disappears.
		await DependencyService.Get<IDataStore<ProtocolPacket>>().DeleteItemAsync(item.Name);
		_viewModel.LoadItemsCommand.Execute(null);
	}

	private void OnAddButtonClicked(object sender, EventArgs e)
	{
		OnNavigatedTo();
	}

	private void OnNavigatedTo()
	{
		// Only records "Add" as the edit mode; no page is pushed here.
		DependencyService.Get<IPageState>().SetEditMode("Add");
	}
}
