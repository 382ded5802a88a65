// Stand-in for android.widget.Spinner, AdapterView, ArrayAdapter, TextView and EditText (Mono.Android).
using System;
using System.Collections;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context)
        {
        }

        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public partial class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public ArrayAdapter Adapter { get; set; }

        public int SelectedItemPosition { get; private set; }

        /// <summary>Sets the position without telling the listener, as a call from code does.</summary>
        public void SetSelection(int position)
        {
            SelectedItemPosition = position;
        }

        /// <summary>The user chooses the item with that text (Phone.Select): raises ItemSelected.</summary>
        internal bool Choose(string text)
        {
            for (int i = 0; Adapter != null && i < Adapter.Count; i++)
            {
                if (Adapter.GetItem(i)?.ToString() == text)
                {
                    SelectedItemPosition = i;
                    // The view passed is null, where Android gives the chosen item's view; the id
                    // is the position, as ArrayAdapter's ids are.
                    ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, null, i, i));
                    return true;
                }
            }
            return false;
        }
    }

    public partial class ArrayAdapter : Java.Lang.Object
    {
        readonly IList objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList objects)
        {
            // Context and resource id are ignored; Android uses the resource to make each item's
            // view.
            this.objects = objects;
        }

        public int Count => objects?.Count ?? 0;

        public object GetItem(int position)
        {
            return objects[position];
        }
    }

    public partial class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }
}
