using System;
using System.Windows.Input;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;

namespace CaltaDor.ViewModels
{
    /// <summary>
    /// What the About page shows: the logo and application name of the side menu and the contact
    /// details from settings.json's custom_settings, and the app's version.
    /// </summary>
    public class AboutViewModel
    {
        public AboutViewModel()
        {
            var settings = new ConfigurationReader().GetCustomSettings().Result;

            ImageSource = settings.Value<string>("side_menu_image_source");
            ApplicationName = settings.Value<string>("side_menu_application_name");
            ContactDetails = settings.Value<string>("contact_details");
            AppVersion = typeof(AboutViewModel).Assembly.GetName().Version.ToString(3);
            OpenWebCommand = new Command(() => Device.OpenUri(new Uri(settings.Value<string>("website"))));
        }

        public string ImageSource { get; }
        public string ApplicationName { get; }
        public string ContactDetails { get; }
        public string AppVersion { get; }
        public ICommand OpenWebCommand { get; }
    }
}
