/*
 * Tints the underline of every Forms Entry on Android: grey when the renderer first gets a native
 * control, blue while the field has focus, and grey again when focus leaves.
 */
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

[assembly: ExportRenderer(typeof(Entry), typeof(FocusTintEntryRenderer))]

public class FocusTintEntryRenderer : EntryRenderer
{
    public FocusTintEntryRenderer(Context context) : base(context)
    {
    }

    void ChangeEditTextBackground(Android.Graphics.Color color)
    {
        // On Lollipop and later the tint list recolours the background; older versions have no
        // such property, so a colour filter is put on the background drawable instead.
        if (global::Android.OS.Build.VERSION.SdkInt >= global::Android.OS.BuildVersionCodes.Lollipop)
        {
            Control.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(color);
        }
        else
        {
            Control.Background.SetColorFilter(color, PorterDuff.Mode.SrcAtop);
        }
    }

    protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
    {
        base.OnElementChanged(e);

        // The check on OldElement keeps the grey setup and the focus handler to the first element
        // this renderer shows.
        if (Control != null && e.OldElement == null)
        {

            ChangeEditTextBackground(Android.Graphics.Color.ParseColor("#CACACC"));

            // Attached once, for the first element; a later element keeps the same native view and
            // its handler.
            EditText.FocusChange += (object sender, AView.FocusChangeEventArgs args) =>
            {
                if (args.HasFocus)
                {
                    ChangeEditTextBackground(Android.Graphics.Color.ParseColor("#4188FF"));
                    return;
                }

                ChangeEditTextBackground(Android.Graphics.Color.ParseColor("#CACACC"));
            };
        }
    }
}
