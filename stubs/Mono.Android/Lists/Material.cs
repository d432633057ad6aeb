// Stand-in for Google.Android.Material.Navigation and .BottomNavigation (the bottom bar: its menu, item views and
// item selection), .BottomSheet (BottomSheetBehavior), .Snackbar, .AppBar, and the namespaces the app imports only.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Android.Content;
using Android.Content.Res;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.BottomNavigation;

namespace Google.Android.Material.Navigation
{
    // The menu comes from app:menu in the layout or InflateMenu; a tap on an item's view (its id is the item's id)
    // or setting SelectedItemId asks the listener, and the item becomes the checked one when the listener agrees.
    public abstract partial class NavigationBarView : FrameLayout
    {
        public partial interface IOnItemSelectedListener : IJavaObject { bool OnNavigationItemSelected(IMenuItem item); }

        readonly MenuBuilder menu = new MenuBuilder();
        readonly BottomNavigationMenuView menuView;
        IOnItemSelectedListener listener;

        protected NavigationBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            AddView(menuView = new BottomNavigationMenuView(context, this));
            menu.Changed += menuView.Build;
            if (attrs?.GetAttributeValue("http://schemas.android.com/apk/res-auto", "menu") is string res) InflateMenu(ResourceTable.IdOf(res));
        }

        public IMenu Menu => menu;
        public void InflateMenu(int resId) => new MenuInflater(Context).Inflate(resId, menu);
        public void SetOnItemSelectedListener(IOnItemSelectedListener l) => listener = l;
        public ColorStateList ItemIconTintList { get; set; }
        public ColorStateList ItemTextColor { get; set; }

        public int SelectedItemId
        {
            get { for (int i = 0; i < menu.Size(); i++) if (menu.GetItem(i).IsChecked) return menu.GetItem(i).ItemId; return 0; }
            set { if (menu.FindItem(value) is IMenuItem item) Perform(item); }
        }

        internal void Perform(IMenuItem item)
        {
            if (listener != null && !listener.OnNavigationItemSelected(item)) return;
            for (int i = 0; i < menu.Size(); i++) menu.GetItem(i).SetChecked(menu.GetItem(i) == item);
            menuView.Sync();
        }
    }
}

namespace Google.Android.Material.BottomNavigation
{
    public partial class BottomNavigationView : Navigation.NavigationBarView
    {
        public BottomNavigationView(Context context) : base(context, null) { }
        public BottomNavigationView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract partial class LabelVisibilityMode : Java.Lang.Object { public const int LabelVisibilityLabeled = 1; }

    // The bar's only child: one item view per menu item, the first item checked when none is.
    public partial class BottomNavigationMenuView : ViewGroup
    {
        readonly Navigation.NavigationBarView bar;
        internal BottomNavigationMenuView(Context context, Navigation.NavigationBarView bar) : base(context) { this.bar = bar; }
        public int ItemIconSize { get; set; }
        public int LabelVisibilityMode { get; set; } = -1;

        internal void Build()
        {
            RemoveAllViews();
            var menu = bar.Menu;
            bool anyChecked = false;
            for (int i = 0; i < menu.Size(); i++) anyChecked |= menu.GetItem(i).IsChecked;
            if (!anyChecked && menu.Size() > 0) menu.GetItem(0).SetChecked(true);
            for (int i = 0; i < menu.Size(); i++) AddView(new BottomNavigationItemView(Context, bar, menu.GetItem(i)));
        }

        internal void Sync() { for (int i = 0; i < ChildCount; i++) if (GetChildAt(i) is BottomNavigationItemView v) v.SetChecked(v.ItemData.IsChecked); }
    }

    public partial class BottomNavigationItemView : FrameLayout
    {
        readonly Navigation.NavigationBarView bar;
        readonly IMenuItem item;
        internal BottomNavigationItemView(Context context, Navigation.NavigationBarView bar, IMenuItem item) : base(context)
        {
            this.bar = bar; this.item = item;
            ItemData = new MenuItemData(item);
            if (item.ItemId != 0) Id = item.ItemId;
            AddView(new global::Android.Widget.TextView(context) { Text = ItemData.Title });
            SetChecked(item.IsChecked);
        }

        // What Android's MenuItemImpl gives here: the item's title and checked state.
        public sealed partial class MenuItemData : Java.Lang.Object
        {
            readonly IMenuItem item;
            internal MenuItemData(IMenuItem item) { this.item = item; }
            public int ItemId => item.ItemId;
            public string Title => item.TitleFormatted?.ToString();
            public bool IsChecked => item.IsChecked;
            public override string ToString() => Title;
        }

        public MenuItemData ItemData { get; }
        public void SetChecked(bool check) => Selected = check;
        public void SetShifting(bool shifting) { }
        public override bool PerformClick() { base.PerformClick(); bar.Perform(item); return true; }
    }
}

namespace Google.Android.Material.BottomSheet
{
    // One behavior per sheet view; setting State tells the callbacks at once (no settling in between).
    public partial class BottomSheetBehavior : Java.Lang.Object
    {
        public const int StateDragging = 1, StateSettling = 2, StateExpanded = 3, StateCollapsed = 4, StateHidden = 5;
        static readonly ConditionalWeakTable<View, BottomSheetBehavior> behaviors = new ConditionalWeakTable<View, BottomSheetBehavior>();
        readonly View sheet;
        readonly List<BottomSheetCallback> callbacks = new List<BottomSheetCallback>();
        int state = StateCollapsed;

        BottomSheetBehavior(View sheet) { this.sheet = sheet; }
        public static BottomSheetBehavior From(View view) => behaviors.GetValue(view, v => new BottomSheetBehavior(v));

        public int PeekHeight { get; set; }
        public int State
        {
            get => state;
            // Any value is accepted here and the callbacks hear of it at once. Material's
            // BottomSheetBehavior throws when StateDragging or StateSettling is set from outside,
            // and it calls OnSlide as the sheet moves. This stub never calls OnSlide.
            set { if (value == state) return; state = value; foreach (var c in callbacks.ToArray()) c.OnStateChanged(sheet, value); }
        }
        public void AddBottomSheetCallback(BottomSheetCallback callback) => callbacks.Add(callback);
        public void DisableShapeAnimations() { }

        public abstract partial class BottomSheetCallback : Java.Lang.Object
        {
            public abstract void OnSlide(View bottomSheet, float slideOffset);
            public abstract void OnStateChanged(View bottomSheet, int newState);
        }
    }
}

namespace Google.Android.Material.Snackbar
{
    // Shown, its view (a text with id snackbar_text) is in the tree of the nearest CoordinatorLayout or of the window,
    // until dismissed or its duration has passed.
    public partial class Snackbar : Java.Lang.Object
    {
        public const int LengthIndefinite = -2, LengthShort = -1, LengthLong = 0;
        readonly ViewGroup parent;
        readonly int duration;

        Snackbar(ViewGroup parent, string text, int duration)
        {
            this.parent = parent; this.duration = duration;
            var label = new global::Android.Widget.TextView(parent.Context) { Text = text };
            int id = ResourceTable.Id("id", "snackbar_text");
            if (id != 0) label.Id = id;
            var layout = new FrameLayout(parent.Context);
            layout.AddView(label);
            View = layout;
        }

        public static Snackbar Make(View view, int resId, int duration) => Make(view, view.Resources.GetText(resId), duration);
        public static Snackbar Make(View view, string text, int duration)
        {
            ViewGroup parent = null;
            for (var v = view; v != null; v = v.Parent as View)
            {
                if (v is AndroidX.CoordinatorLayout.Widget.CoordinatorLayout c) { parent = c; break; }
                // Each ViewGroup met on the way up replaces the last one, so without a
                // CoordinatorLayout the topmost group is used. Material instead takes the window's
                // content frame, or else falls back to the last FrameLayout it passed.
                if (v is ViewGroup g) parent = g;
            }
            return new Snackbar(parent ?? throw new Java.Lang.IllegalArgumentException("No suitable parent found from the given view. Please provide a valid view."), text, duration);
        }

        public View View { get; }
        public bool IsShown { get; private set; }
        /// <summary>
        /// Both setters return the snackbar without changing any color. Material's Snackbar tints
        /// its background or its text.
        /// </summary>
        public Snackbar SetBackgroundTint(int color) => this;
        public Snackbar SetTextColor(int color) => this;

        public void Show()
        {
            if (IsShown) return;
            IsShown = true;
            parent.AddView(View);
            if (duration != LengthIndefinite) View.PostDelayed(Dismiss, duration == LengthShort ? 1500 : duration == LengthLong ? 2750 : duration);
        }

        public void Dismiss()
        {
            if (!IsShown) return;
            IsShown = false;
            parent.RemoveView(View);
        }
    }
}

namespace Google.Android.Material.AppBar
{
    public partial class AppBarLayout : LinearLayout
    {
        public partial interface IOnOffsetChangedListener : IJavaObject { void OnOffsetChanged(AppBarLayout appBarLayout, int verticalOffset); }
        readonly List<IOnOffsetChangedListener> listeners = new List<IOnOffsetChangedListener>();
        public AppBarLayout(Context context) : base(context) { }
        public AppBarLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        /// <summary>
        /// Listeners are only stored here and are never called. Material calls them whenever the
        /// bar's vertical offset changes.
        /// </summary>
        public void AddOnOffsetChangedListener(IOnOffsetChangedListener listener) => listeners.Add(listener);
    }
}

// Namespaces the app imports without using any of their types: one real type each, so that they exist.
namespace Google.Android.Material.Internal { public partial class ViewUtils : Java.Lang.Object { } }
namespace Google.Android.Material.Dialog { public partial class MaterialDialogs : Java.Lang.Object { } }
namespace Google.Android.Material.Slider { public partial interface ILabelFormatter : IJavaObject { } }
namespace Google.Android.Material.FloatingActionButton { public partial class FloatingActionButton : ImageView { public FloatingActionButton(Context context) : base(context) { } } }
