// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that shows a Forms
// application; the application's MainPage is put on screen as soon as it is set.
using System.ComponentModel;
using Android.App;
using Android.OS;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Application application;
        Platform platform;

        internal Platform Platform => platform;

        public static int TabLayoutResource { get; set; }

        public static int ToolbarResource { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        protected void LoadApplication(Application application)
        {
            // A null application gets no ArgumentNullException here, unlike Forms.
            this.application = application;
            Application.SetCurrentApplication(application);
            platform = new Platform(this);
            application.PropertyChanged += AppOnPropertyChanged;
            if (application.MainPage != null)
                platform.SetPage(application.MainPage);
        }

        void AppOnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == nameof(Application.MainPage))
                platform.SetPage(application.MainPage);
        }

        public override void OnBackPressed()
        {
            if (platform != null && platform.SendBackButtonPressed())
                return;
            base.OnBackPressed();
        }
    }
}
