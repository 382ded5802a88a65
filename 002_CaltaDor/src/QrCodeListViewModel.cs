/*
 * Loads activation records from the data store into a bindable list, working out for each one a
 * local expiration time, a short time-left text and a background colour. LoadItemsCommand runs
 * ExecuteLoadItemsCommand, which uses the IsBusy flag to skip a load while another is still
 * running. Each load clears the list before refilling it.
 */
using System;
using System.Collections.ObjectModel;
using Xamarin.Forms;

public class QrCodeListViewModel : ViewModelBase
{
    #region -- Public properties --
    public Command LoadItemsCommand { get; set; }
    public ObservableCollection<ActivationRecord> Items { get; set; }
    #endregion

    public QrCodeListViewModel()
    {
        Title = "Konfigurointiavaimet";
        Items = new ObservableCollection<ActivationRecord>();
        this.LoadItemsCommand = new Command(() => ExecuteLoadItemsCommand());
    }

    async void ExecuteLoadItemsCommand()
    {
        if (IsBusy)
            return;

        IsBusy = true;
        try
        {
            Items.Clear();
            var items = await DataStore.GetItemsAsync(true);
            foreach (var item in items)
            {
                // Offset of local time from UTC, which is added to UTC times to show them in the
                // device's zone; at UTC+2 it is about two hours.
                var timeStamp = DateTime.Now - DateTime.UtcNow;
                item.ExpirationTimeCurrentTimezone = item.ExpirationTime + timeStamp;
                // Time left until expiry, which is nullable since .Value is read below.
                var expires = item.ExpirationTime - DateTime.UtcNow;
                if (item.StartingTime < DateTime.UtcNow)
                {
                    // Under an hour shows minutes only, under a day shows hours and minutes, and
                    // otherwise shows days and hours, so 26h30m left gives "1d 2hr".
                    if (expires <= TimeSpan.FromDays(1))
                    {
                        if (expires < TimeSpan.FromHours(1))
                            item.Expires = string.Format("{0}min", expires.Value.Minutes);
                        else
                            item.Expires = string.Format("{0}hr {1}min", expires.Value.Hours, expires.Value.Minutes);
                    }
                    else
                        item.Expires = string.Format("{0}d {1}hr", expires.Value.Days, expires.Value.Hours);

                }
                else
                {
                    item.Expires = "Active from " + (item.StartingTime + timeStamp);
                }

                // Expired records replace the text set above with the localized expired string and
                // take their colour from the application resources.
                if (item.ExpirationTime < DateTime.UtcNow)
                {
                    Application.Current.Resources.TryGetValue("qr_codes_page_list_item_expired", out var resource);

                    item.BackgroundColor = (Color)resource;
                    item.Expires = CaltaDor.Resources.Strings.expired;
                }
                else
                {
                    Application.Current.Resources.TryGetValue("qr_codes_page_list_item_background", out var resourceBackground);

                    item.BackgroundColor = (Color)resourceBackground;
                }

                // Inserting at index 0 puts the records in the reverse of the order the store
                // returned them.
                this.Items.Insert(0, item);

            }
        }
        catch (Exception)
        {
        }
        finally
        {
            // Runs whether or not loading throws, so the command can run again afterwards.
            IsBusy = false;
        }
    }
}
