using System.Collections.Generic;
using Xamarin.Forms;
namespace CaltaDor;

/// <summary>
/// Exposes items and selected index as bindable properties through Get/Set methods, and a selection
/// event raised by explicit calls and by setting SelectedIndex (the renderer's spinner).
/// </summary>
public class ItemPicker : View
{
    public static readonly BindableProperty ItemsSourceProperty = BindableProperty.Create(propertyName: "ItemsSource",
        returnType: typeof(List<string>), declaringType: typeof(List<string>), defaultValue: null, defaultBindingMode: BindingMode.OneWay);

    /// <summary>
    /// Default -1 means nothing is selected; no setter here checks the index against the item
    /// count.
    /// </summary>
    public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(propertyName: "SelectedIndex",
        returnType: typeof(int), declaringType: typeof(int), defaultValue: -1, defaultBindingMode: BindingMode.OneWay);

    private System.EventHandler<SelectionChangedEventArgs> _selectionChanged;

    public List<string> GetItemsSource()
    {
        return (List<string>)GetValue(ItemsSourceProperty);
    }

    public void SetItemsSource(List<string> value)
    {
        SetValue(ItemsSourceProperty, value);
    }

    public int GetSelectedIndex()
    {
        return (int)GetValue(SelectedIndexProperty);
    }

    public void SetSelectedIndex(int value)
    {
        SetValue(SelectedIndexProperty, value);
    }

    public object SelectedItem { get; set; }

    /// <summary>
    /// Set by the renderer when the user picks an item, so it also raises the selection event.
    /// </summary>
    public int SelectedIndex
    {
        get { return GetSelectedIndex(); }
        set
        {
            SetSelectedIndex(value);
            RaiseSelectionChanged(value);
        }
    }

    public void AddSelectionChanged(System.EventHandler<SelectionChangedEventArgs> handler)
    {
        _selectionChanged += handler;
    }

    public void RemoveSelectionChanged(System.EventHandler<SelectionChangedEventArgs> handler)
    {
        _selectionChanged -= handler;
    }

    /// <summary>
    /// The handler is copied to a local first so a handler removed between the null check and the
    /// call cannot cause a null invocation.
    /// </summary>
    public void RaiseSelectionChanged(int position)
    {
        var handler = _selectionChanged;
        if (handler != null)
        {
            // A fresh args object is built for each raise and carries the position exactly as
            // passed, unchecked.
            var args = new SelectionChangedEventArgs();
            args.SetIndex(position);
            handler(this, args);
        }
    }
}

public class SelectionChangedEventArgs : System.EventArgs
{
    private int _index;

    public int GetIndex()
    {
        return _index;
    }

    public void SetIndex(int value)
    {
        _index = value;
    }
}
