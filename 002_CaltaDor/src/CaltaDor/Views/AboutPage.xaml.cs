/*
 * A page that, on appearing, refreshes the title template's NFC status, broadcasts "true" under
 * "IsAboutPage" and on Android recolors the system bars; on disappearing it broadcasts "false".
 */
using System.ComponentModel;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CaltaDor.Views
{
    [DesignTimeVisible(false)]
    public partial class AboutPage : ContentPage
    {
        public AboutPage ()
        {
            InitializeComponent();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // The string itself is the message sender, so subscribers read the page state from it.
            MessagingCenter.Send("false", "IsAboutPage");
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            titleTemplate.UpdateNfcStatus();
            MessagingCenter.Send("true", "IsAboutPage");
            // Other platforms keep their existing bar colors.
            if (Device.RuntimePlatform == Device.Android)
            {
                DependencyService.Get<IPlatformService>().ApplyNavigationBarColor("about_page_navigation_bar_background_color");
                DependencyService.Get<IPlatformService>().ApplyStatusBarColor("about_page_status_bar_background_color");
            }
        }
    }
}
