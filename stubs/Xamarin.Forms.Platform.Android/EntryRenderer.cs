// Stand-in for Xamarin.Forms.Platform.Android.EntryRenderer: shows an Entry through an Android EditText
// whose focus the Entry follows.
using System.ComponentModel;
using Android.Content;
using Android.Widget;

namespace Xamarin.Forms.Platform.Android
{
    public class EntryRenderer : ViewRenderer<Entry, EditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected EditText EditText => Control;

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (e.OldElement != null)
                e.OldElement.FocusChangeRequested -= OnFocusChangeRequested;
            if (e.NewElement == null)
                return;
            if (Control == null)
            {
                var editText = new EditText(Context);
                SetNativeControl(editText);
                editText.FocusChange += (sender, args) =>
                    ((IVisualElementController)Element)?.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, args.HasFocus);
            }
            e.NewElement.FocusChangeRequested += OnFocusChangeRequested;
            Control.Text = e.NewElement.Text;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Only Text goes to the EditText, and typed text never comes back; Forms'
            // EntryRenderer also copies other Entry properties and sends edits to Entry.Text.
            if (e.PropertyName == Entry.TextProperty.PropertyName)
                Control.Text = Element.Text;
        }

        void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs args)
        {
            if (args.Focus)
                args.Result = Control.RequestFocus();
            else
                Control.ClearFocus();
        }
    }
}
