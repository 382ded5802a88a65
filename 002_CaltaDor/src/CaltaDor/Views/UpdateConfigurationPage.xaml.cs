/*
 * Lists the files in an app-specific external storage folder, either firmware or configuration
 * files depending on the page type, and lets the user select one to hand to the NFC session or
 * delete it. Control arrives through MessagingCenter messages subscribed in OnAppearing and
 * removed in OnDisappearing, and through XAML event handlers. Selecting a file highlights it,
 * stores it in selectedFile, passes its URI to the NFC session and sets NFC mode 3; tapping the
 * same file again clears the selection and sets mode 0. On firmware pages, progress messages start
 * a polling loop that ends the transfer once progress stops changing.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CaltaDor.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CaltaDor.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class UpdateConfigurationPage : ContentPage
{
    /// <summary>
    /// Values for pageType. They choose the storage subfolder, the info texts and which message the
    /// search button sends.
    /// </summary>
    const int FirmwarePageType = 0;
    const int ConfigurationPageType = 1;

    /// <summary>
    /// The setter raises PropertyChanged so the XAML binding sees a replaced collection. Row color
    /// changes are pushed differently: the item is reassigned at its own index so the collection
    /// raises a replace notification.
    /// </summary>
    public ObservableCollection<ConfigurationFile> ConfigurationFileList
    {
        get { return _configurationFileList; }
        set
        {
            _configurationFileList = value;
            OnPropertyChanged(nameof(ConfigurationFileList));
        }
    }

    ObservableCollection<ConfigurationFile> _configurationFileList = new ObservableCollection<ConfigurationFile>();

    /// <summary>
    /// Holds the strings received through "AddToLog". StartPolling checks only its last three
    /// entries and clears it when a stall is detected.
    /// </summary>
    List<string> _completeStringList = new List<string>();

    int _pageType;

    ConfigurationFile selectedFile;
    ConfigurationFile tappedFile;
    /// <summary>
    /// Set once a file is selected. A later tap on the same index while this is true clears the
    /// selection instead of reselecting.
    /// </summary>
    bool isDeleteMode = false;

    /// <summary>
    /// Set by the first progress message and reset on a stall or cancel, so the setup block in
    /// updateProgressUI runs once per transfer.
    /// </summary>
    bool isDownloading = false;

    /// <summary>
    /// progressValue is the last percentage, from 0 to 100. When canDismiss is true, the polling
    /// loop stops.
    /// </summary>
    int progressValue = 0;
    bool canDismiss = false;

    public UpdateConfigurationPage(string compatibility, int pageType)
    {
        InitializeComponent();
        // The page is its own binding context so XAML can bind to ConfigurationFileList. _pageType
        // must be assigned before GetFilesList, which picks the folder from it.
        BindingContext = this;
        _pageType = pageType;
        GetFilesList();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        titleTemplate.UpdateNfcStatus();
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Disabled;

        MessagingCenter.Subscribe<string>(this, "ConfigurationFileSelected", SelectConfigurationCFGFile);
        DependencyService.Get<INfcSession>().SetNfcMode(0);
        MessagingCenter.Subscribe<string>(this, "TitleBarDeleteButtonClicked", ShowDeletePopup);
        MessagingCenter.Subscribe<string>(this, "ShowDisplayAlert", ShowDisplayAlert);

        // Configuration pages return here and never subscribe to log or progress messages, so
        // polling never starts for them.
        if (_pageType != FirmwarePageType)
            return;

        MessagingCenter.Subscribe<string>(this, "AddToLog", AddMessageToLog);
        MessagingCenter.Subscribe<string>(this, "FileTransferProgressBar", updateProgressUI);

        infoLabel.Text = Strings.update_firmware_info;
        titleTemplate.Title = Strings.update_firmware_title;
        btSearchFile.Text = Strings.update_firmware_search_button;
        labelLinkedFiles.Text = Strings.update_firmware_linkedfiles;
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // Restores the flyout that OnAppearing disabled.
        Shell.Current.FlyoutBehavior = FlyoutBehavior.Flyout;
        MessagingCenter.Unsubscribe<string>(this, "AddToLog");
        MessagingCenter.Unsubscribe<string>(this, "ShowDisplayAlert");
        MessagingCenter.Unsubscribe<string>(this, "ConfigurationFileSelected");
        MessagingCenter.Unsubscribe<string>(this, "TitleBarDeleteButtonClicked");
        MessagingCenter.Unsubscribe<string>(this, "FileTransferProgressBar");
    }

    /// <summary>
    /// Each call saves the current progressValue and arms a one-shot 2 second timer. If progress
    /// has moved, Tick starts a new round that saves the new value. If it has not moved, the
    /// transfer counts as stalled. Example: saved 40, still 40 after 2 s, so polling stops and an
    /// error text is shown. If it rose to 55, the next round saves 55.
    /// </summary>
    public void StartPolling()
    {
        // Set on completion in ShowDisplayAlert or by an earlier stall.
        if (canDismiss)
            return;

        int lastProgress = progressValue;

        bool Tick()
        {
            if (canDismiss)
                return false;

            if (progressValue == lastProgress)
            {
                canDismiss = true;
                isDownloading = false;

                // The result codes are turned into their numeric strings so they can be compared
                // with logged messages.
                var errorCodes = new List<string> { ((int)ResultCodes.ResultCode.Cancelled).ToString(), ((int)ResultCodes.ResultCode.TimedOut).ToString(), ((int)ResultCodes.ResultCode.Disconnected).ToString() };

                // Example: the log is [a, b, Cancelled, c]. Reversed, the first three are c,
                // Cancelled, b. That matches, so the install-failed text is shown. With no match,
                // the connection-lost text is used.
                if (Enumerable.Reverse(_completeStringList).Take(3).Intersect(errorCodes).Any())
                {
                    label_update_fw_header.Text = Strings.update_firmware_error_could_not_install_title;
                    label_update_fw_desc.Text = Strings.update_firmware_error_could_not_install_desc;
                }
                else
                {
                    label_update_fw_header.Text = Strings.update_firmware_nfc_connection_lost_title;
                    label_update_fw_desc.Text = Strings.update_firmware_nfc_connection_lost_desc;
                }

                // Cleared so the next transfer is judged only on its own messages.
                _completeStringList.Clear();
            }

            // Returning false cancels this timer. A fresh StartPolling call re-arms it, so at most
            // one timer stays pending per loop.
            Task.Run(() => StartPolling());
            return false;
        }

        Device.StartTimer(TimeSpan.FromMilliseconds(2000), Tick);
    }

    void AddMessageToLog(string text)
    {
        _completeStringList.Add(text);
    }

    void ShowDisplayAlert(string text)
    {
        // An alert that arrives at 100% counts as completion. It stops polling, hides the progress
        // view and returns to the root page. Any other alert text is shown as a toast.
        if (progressValue == 100)
        {
            canDismiss = true;
            DependencyService.Get<IPlatformService>().ShowEpcToast();
            updateProgressView.IsVisible = false;
            Navigation.PopToRootAsync();
            return;
        }

        DependencyService.Get<IPlatformService>().ShowToast(text);
    }

    /// <summary>
    /// The progress string is a fraction parsed with the current culture. Example: "0.456" sets the
    /// bar to 0.456, 45.6 rounds to 46, and the label shows "46%".
    /// </summary>
    private void updateProgressUI(string progress)
    {
        if (!isDownloading)
        {
            isDownloading = true;
            updateProgressView.IsVisible = true;
            canDismiss = false;
            StartPolling();
            label_update_fw_header.Text = Strings.update_firmware_updating_title;
            label_update_fw_desc.Text = Strings.update_firmware_updating_desc;
        }

        FileTransferProgressBar.Progress = float.Parse(progress);
        float result = float.Parse(progress) * 100;
        progressValue = (int)Math.Round(result);
        label_percentage.Text = progressValue.ToString() + "%";
    }

    void SelectConfigurationCFGFile(string text)
    {
        GetFilesList();
        selectedFile = GetSelectedFile();

        UpdateDeleteButton();

    }

    /// <summary>
    /// A linear scan that starts from default(DateTime), so any later time wins. On a tie the first
    /// file is kept. An empty list returns null.
    /// </summary>
    ConfigurationFile GetSelectedFile()
    {

        DateTime mostRecentDate = new DateTime();
        ConfigurationFile mostRecentFile = null;

        for (int i = 0; i < ConfigurationFileList.Count; i++)
        {
            ConfigurationFile file = ConfigurationFileList[i];

            if (file.TimeOfCreation > mostRecentDate)
            {
                mostRecentDate = file.TimeOfCreation;
                mostRecentFile = file;
            }
        }

        return mostRecentFile;

    }

    /// <summary>
    /// Sets the selected-state info text and color even when nothing is selected. Only with a
    /// selection does it highlight the row, show its name, show the title delete button and enter
    /// delete mode.
    /// </summary>
    private void UpdateDeleteButton()
    {
        switch (_pageType)
        {
            case FirmwarePageType:
                infoLabel.Text = Strings.update_firmware_selected_info;
                break;
            case ConfigurationPageType:
                infoLabel.Text = Strings.update_configuration_info_configure;
                break;
        }

        Application.Current.Resources.TryGetValue("configuration_update_page_config_selected_text", out var selectedTextColor);
        infoLabel.TextColor = (Color)selectedTextColor;

        if (selectedFile == null) return;

        var itemIndex = ConfigurationFileList.IndexOf(selectedFile);
        Application.Current.Resources.TryGetValue("listview_item_selected", out var itemSelectedColor);
        selectedFile.BackgroundColor = (Color)itemSelectedColor;
        // Reassigning the same item at its index raises a replace notification, so the list view
        // redraws the row in its new background color.
        ConfigurationFileList[itemIndex] = selectedFile;
        selectedConfigurationLabel.Text = selectedFile.FileName;
        titleTemplate.ShowDeleteButton = true;
        isDeleteMode = true;
    }

    /// <summary>
    /// Only sends a request message. A selection made elsewhere comes back as
    /// "ConfigurationFileSelected".
    /// </summary>
    void SearchFileButton_Clicked(object sender, EventArgs e)
    {
        switch (_pageType)
        {
            case ConfigurationPageType:
                MessagingCenter.Send<string>("", "SelectConfigurationCFGFile");
                break;
            case FirmwarePageType:
                MessagingCenter.Send<string>("", "SelectFileFromFileExplorer");
                break;
        }
    }

    /// <summary>
    /// Returns the text after the last '/'. Example: ".../Firmware files/fw.bin" gives "fw.bin".
    /// With no slash, LastIndexOf returns -1 and the whole string is returned.
    /// </summary>
    public string GetFileName(string path)
    {
        if (path == null)
            return "unknown";

        return path[(path.LastIndexOf("/") + 1)..];
    }

    void GetFilesList()
    {
        // Cleared first, so a missing folder leaves the list empty rather than stale.
        ConfigurationFileList.Clear();

        string path = Android.App.Application.Context.GetExternalFilesDir("").Path;

        switch (_pageType)
        {
            case ConfigurationPageType:
                path = path + "/Configuration files";
                break;
            case FirmwarePageType:
                path = path + "/Firmware files";
                break;
        }

        if (!new Java.IO.File(path).IsDirectory)
            return;

        string[] files = Directory.GetFiles(path);

        for (int i = 0; i < files.Length; i++)
        {

            var filePath = files[i];
            var file = new Java.IO.File(filePath);
            // GetSelectedFile compares these values, so only their relative order matters there.
            var timeOfCreation = new DateTime(file.LastModified());

            ConfigurationFile configurationFile = new ConfigurationFile()
            {
                FileName = GetFileName(filePath),
                FilePath = filePath,
                TimeOfCreation = timeOfCreation
            };

            ConfigurationFileList.Add(configurationFile);

        }
    }

    /// <summary>
    /// Builds the confirmation text from selectedFile, so a selection must already exist when the
    /// title delete button fires.
    /// </summary>
    async void ShowDeletePopup(string text)
    {
        deletePopup.IsVisible = true;

        if (_pageType == FirmwarePageType)
            label_confirm_delete.Text = Strings.confirm_delete_firmware_file + " " + selectedFile.FileName + "?";
        else
            label_confirm_delete.Text = Strings.confirm_delete_configuration_file + " " + selectedFile.FileName + "?";
    }

    /// <summary>
    /// Deletes the file, resets NFC mode to 0, reloads the list and restores the idle texts. The
    /// delete button is hidden afterwards.
    /// </summary>
    async void DeleteConfigurationFileButton_Clicked(object sender, EventArgs e)
    {
        selectedFile.DeleteFile();
        DependencyService.Get<INfcSession>().SetNfcMode(0);
        GetFilesList();

        if (_pageType == FirmwarePageType)
        {
            DependencyService.Get<IPlatformService>().ShowEpcSameToast();
            infoLabel.Text = Strings.update_firmware_info;
        }
        else
        {
            DependencyService.Get<IPlatformService>().ShowSuccessToast();
            infoLabel.Text = Strings.update_configuration_info;
        }

        selectedConfigurationLabel.Text = "-";
        deletePopup.IsVisible = false;
        titleTemplate.ShowDeleteButton = false;

        Application.Current.Resources.TryGetValue("configuration_update_page_text_color", out var configurationUpdatePageTextColor);
        infoLabel.TextColor = (Color)configurationUpdatePageTextColor;
    }

    void CancelDeleteConfigurationFileButton_Clicked(object sender, EventArgs e)
    {
        deletePopup.IsVisible = false;
    }

    void CancelUpdateButton_Clicked(object sender, EventArgs e)
    {
        // Clearing isDownloading makes the next progress message run the setup block again and
        // restart polling.
        updateProgressView.IsVisible = false;
        isDownloading = false;
        DependencyService.Get<INfcSession>().SetNfcMode(3);
    }

    void FilesListview_ItemTapped(object sender, ItemTappedEventArgs e)
    {
        tappedFile = (ConfigurationFile)e.Item;

        // First the previous selection gets its normal card color back, if it is still in the
        // list.
        if (selectedFile != null)
        {
            var selectedIndex = ConfigurationFileList.IndexOf(selectedFile);

            if (selectedIndex != -1)
            {
                Application.Current.Resources.TryGetValue("configurations_list_page_card_background_color", out var cardBackgroundColor);

                selectedFile.BackgroundColor = (Color)cardBackgroundColor;
                ConfigurationFileList[selectedIndex] = selectedFile;
            }
        }

        int itemTappedIndex = e.ItemIndex;

        // A second tap on the selected row while in delete mode acts as a deselect. It clears the
        // label and highlight, hides the delete button, restores the idle text and resets NFC mode
        // to 0.
        if (ConfigurationFileList.IndexOf(selectedFile) == itemTappedIndex && isDeleteMode)
        {
            selectedConfigurationLabel.Text = "-";
            FilesListview.SelectedItem = null;

            ToolbarItems.Clear();

            Application.Current.Resources.TryGetValue("configurations_list_page_card_background_color", out var listPageCardBackgroundColor);

            selectedFile.BackgroundColor = (Color)listPageCardBackgroundColor;
            ConfigurationFileList[itemTappedIndex] = selectedFile;
            titleTemplate.ShowDeleteButton = false;

            switch (_pageType)
            {
                case FirmwarePageType:
                    infoLabel.Text = Strings.update_firmware_info;
                    break;
                case ConfigurationPageType:
                    infoLabel.Text = Strings.update_configuration_info;
                    break;
            }

            Application.Current.Resources.TryGetValue("configuration_update_page_text_color", out var configurationUpdatePageTextColor);

            infoLabel.TextColor = (Color)configurationUpdatePageTextColor;

            DependencyService.Get<INfcSession>().SetNfcMode(0);
            isDeleteMode = false;
            return;
        }

        // Any other tap makes the tapped file the selection. Its path is converted to a file URI
        // for the NFC session before mode 3 is set.
        selectedFile = tappedFile;

        UpdateDeleteButton();

        var fileUri = new Java.IO.File(tappedFile.FilePath).ToURI();
        DependencyService.Get<INfcSession>().SetFileUri(Android.Net.Uri.Parse(fileUri.ToString()));
        DependencyService.Get<INfcSession>().SetNfcMode(3);
    }
}
