// Stand-in for android.view.View and ViewGroup (Mono.Android).
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public StatusBarVisibility SystemUiVisibility { get; set; }

        public ColorStateList BackgroundTintList { get; set; }

        public Drawable Background { get; set; } = new Drawable();

        /// <summary>The layout this view was inflated from (res/layout/&lt;name&gt;.xml), null otherwise.</summary>
        public string LayoutName { get; internal set; }

        public bool HasFocus { get; private set; }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        /// <summary>
        /// Always takes focus and returns true, whereas Android returns false when the view cannot
        /// take focus, such as one that is not focusable.
        /// </summary>
        public bool RequestFocus()
        {
            SetFocus(true);
            return true;
        }

        public void ClearFocus()
        {
            SetFocus(false);
        }

        void SetFocus(bool hasFocus)
        {
            if (HasFocus == hasFocus)
                return;
            HasFocus = hasFocus;
            FocusChange?.Invoke(this, new FocusChangeEventArgs(hasFocus));
        }

        public partial class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public partial class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }
    }
}
