/*
 * Renders ItemPicker as a native Android Spinner. The adapter is built from the picker's items
 * when an element is attached and again whenever ItemsSource changes, and a SelectedIndex set on
 * the Forms side is passed to the spinner. The user's choices flow back through OnItemSelected,
 * which writes the position into both SelectedItem and SelectedIndex.
 */
using Android.Content;
using Android.Widget;
using System.ComponentModel;
using CaltaDor;

using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(ItemPicker), typeof(SpinnerRenderer))]

public class SpinnerRenderer : ViewRenderer<ItemPicker, Spinner>
{
    Spinner nativeSpinner;
    public SpinnerRenderer(Context context) : base(context) { }

    protected override void OnElementChanged(ElementChangedEventArgs<ItemPicker> e)
    {
        ItemPicker formsSpinner;

        base.OnElementChanged(e);

        // The spinner is created only once; a later element reuses the same native control.
        if (Control == null)
        {
            nativeSpinner = new Spinner(Context);
            SetNativeControl(nativeSpinner);
        }

        // The handler is removed from the old element first, so reattaching doesn't subscribe it
        // twice.
        if (e.OldElement != null)
        {
            Control.ItemSelected -= OnItemSelected;
        }
        if (e.NewElement != null)
        {
            formsSpinner = e.NewElement;
            // The adapter is built from the items as they are now; later changes to that list need a
            // new adapter.
            var adapter = new ArrayAdapter(Context, CaltaDor.Droid.Resource.Layout.simple_spinner_dropdown_item, formsSpinner.GetItemsSource());
            Control.Adapter = adapter;

            // -1 means nothing is selected, so the spinner keeps its default position.
            if (formsSpinner.SelectedIndex != -1)
            {
                Control.SetSelection(formsSpinner.SelectedIndex);
            }

            Control.ItemSelected += OnItemSelected;
        }
    }
    protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        ItemPicker formsSpinner = Element;

        if (e.PropertyName == ItemPicker.ItemsSourceProperty.PropertyName)
        {
            // Rebuilt adapters use the platform's simple list item layout, not the dropdown item
            // layout set when the element was attached.
            var adapter = new ArrayAdapter(Context, Android.Resource.Layout.SimpleListItem1, formsSpinner.GetItemsSource());
            Control.Adapter = adapter;
        }

        if (e.PropertyName == ItemPicker.SelectedIndexProperty.PropertyName)
        {
            Control.SetSelection(formsSpinner.SelectedIndex);
        }

        base.OnElementPropertyChanged(sender, e);
    }
    void OnItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
    {
        ItemPicker formsSpinner = Element;
        if (formsSpinner != null)
        {
            // Both properties get the position, so SelectedItem holds an index such as 2, not the
            // item itself.
            formsSpinner.SelectedItem = e.Position;
            formsSpinner.SelectedIndex = e.Position;
        }
    }
}
