// Stand-in for the AndroidX widget helpers of Xamarin.AndroidX (AppCompat.Widget, CardView.Widget, Core.View, Core.Widget,
// Core.Graphics.Drawable, Core.Content.Resources): the AppCompat widgets are the framework ones under another name.
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.AppCompat.Widget
{
    public partial class AppCompatImageView : ImageView
    {
        public AppCompatImageView(Context context) : base(context) { }
        public AppCompatImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public partial class AppCompatTextView : TextView
    {
        public AppCompatTextView(Context context) : base(context) { }
        public AppCompatTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AppCompatTextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public partial class AppCompatToggleButton : ToggleButton
    {
        public AppCompatToggleButton(Context context) : base(context) { }
        public AppCompatToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class AppCompatRadioButton : RadioButton
    {
        public AppCompatRadioButton(Context context) : base(context) { }
        public AppCompatRadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class SwitchCompat : CompoundButton
    {
        public SwitchCompat(Context context) : base(context) { }
        public SwitchCompat(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class AppCompatSeekBar : SeekBar
    {
        public AppCompatSeekBar(Context context) : base(context) { }
        public AppCompatSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class AppCompatSpinner : Spinner
    {
        public AppCompatSpinner(Context context) : base(context) { }
        public AppCompatSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    // A toolbar shows one child view per menu item (its id the item's id), so that tapping it clicks the item.
    public partial class Toolbar : ViewGroup
    {
        public partial class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(bool handled, IMenuItem item) { Handled = handled; Item = item; }
            public bool Handled { get; set; } public IMenuItem Item { get; }
        }
        readonly MenuBuilder menu = new MenuBuilder();
        readonly System.Collections.Generic.List<View> itemViews = new System.Collections.Generic.List<View>();
        public Toolbar(Context context) : this(context, null) { }
        public Toolbar(Context context, IAttributeSet attrs) : base(context, attrs) { menu.Changed += ShowItems; }
        public IMenu Menu => menu;
        public string Title { get; set; }
        public void SetTitle(int resId) => Title = Context.GetString(resId);
        /// <summary>
        /// The color is ignored here; the AndroidX Toolbar sets the color of its title text.
        /// </summary>
        public void SetTitleTextColor(int color) { }
        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;
        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, menu);
        void ShowItems()
        {
            foreach (var v in itemViews) RemoveView(v);
            itemViews.Clear();
            for (int i = 0; i < menu.Size(); i++)
            {
                var item = menu.GetItem(i);
                var v = new View(Context) { Id = item.ItemId == 0 ? -1 : item.ItemId };
                v.Click += (s, e) => MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(true, item));
                itemViews.Add(v); AddView(v);
            }
        }
    }
}

namespace AndroidX.CardView.Widget
{
    public partial class CardView : FrameLayout
    {
        public CardView(Context context) : base(context) { }
        public CardView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.Core.View
{
    public static partial class ViewCompat
    {
        public static void SetBackgroundTintList(Android.Views.View view, Android.Content.Res.ColorStateList tintList) => view.BackgroundTintList = tintList;
    }
    public static partial class MarginLayoutParamsCompat
    {
        public static void SetMarginStart(ViewGroup.MarginLayoutParams lp, int marginStart) => lp.MarginStart = marginStart;
    }
}

namespace AndroidX.Core.Widget
{
    public partial class NestedScrollView : FrameLayout
    {
        public NestedScrollView(Context context) : base(context) { }
        public NestedScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace AndroidX.Core.Graphics.Drawable
{
    public static partial class DrawableCompat
    {
        public static Android.Graphics.Drawables.Drawable Wrap(Android.Graphics.Drawables.Drawable drawable) => drawable;
        public static void SetTint(Android.Graphics.Drawables.Drawable drawable, int tint) => drawable.SetTint(tint);
    }
}

namespace AndroidX.Core.Content.Resources
{
    public static partial class ResourcesCompat
    {
        // Fonts are not read: the default typeface.
        public static Typeface GetFont(Context context, int id) => Typeface.Default;
    }
}

// The app names this namespace in a using directive only.
namespace AndroidX.Core.Content.Res { public static partial class TypedArrayUtils { } }
