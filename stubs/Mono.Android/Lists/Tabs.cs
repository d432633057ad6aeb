// Stand-in for Google.Android.Material.Tabs (TabLayout, its tabs and TabLayoutMediator) and
// Google.Android.Material.TextView (MaterialTextView): tabs are views in the tab strip, selection raises TabSelected.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager2.Widget;

namespace Google.Android.Material.TextView
{
    public partial class MaterialTextView : AndroidX.AppCompat.Widget.AppCompatTextView
    {
        public MaterialTextView(Context context) : base(context) { }
        public MaterialTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace Google.Android.Material.Tabs
{
    public partial class TabLayout : FrameLayout
    {
        public const int ModeScrollable = 0, ModeFixed = 1, ModeAuto = 2;
        public const int GravityFill = 0, GravityCenter = 1, GravityStart = 2;

        readonly List<Tab> tabs = new List<Tab>();
        Tab selected;

        public TabLayout(Context context) : base(context) { }
        public TabLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int TabMode { get; set; } = ModeFixed;
        public int TabGravity { get; set; } = GravityFill;
        public int TabCount => tabs.Count;
        public int SelectedTabPosition => selected?.Position ?? -1;

        public Tab NewTab() => new Tab(this);
        public Tab GetTabAt(int index) => index >= 0 && index < tabs.Count ? tabs[index] : null;
        public void AddTab(Tab tab) => AddTab(tab, tabs.Count == 0);
        public void AddTab(Tab tab, bool setSelected)
        {
            tab.Position = tabs.Count;
            tabs.Add(tab);
            AddView(tab.View);
            if (setSelected) SelectTab(tab);
        }
        public void RemoveAllTabs()
        {
            foreach (var t in tabs) { RemoveView(t.View); t.Position = -1; }
            tabs.Clear();
            selected = null;
        }

        public void SelectTab(Tab tab)
        {
            // Choosing the tab that is already selected does nothing, and the tab losing the
            // selection is not reported. Material's TabLayout tells its listeners of a reselection
            // and of the unselected tab; this stub has no event for either.
            if (tab == selected) return;
            if (selected != null) selected.View.Selected = false;
            selected = tab;
            if (tab == null) return;
            tab.View.Selected = true;
            TabSelected?.Invoke(this, new TabSelectedEventArgs(tab));
        }

        public event EventHandler<TabSelectedEventArgs> TabSelected;
        public partial class TabSelectedEventArgs : EventArgs
        {
            public TabSelectedEventArgs(Tab tab) { Tab = tab; }
            public Tab Tab { get; }
        }

        public partial class Tab : Java.Lang.Object
        {
            readonly TabLayout parent;
            string text;
            internal Tab(TabLayout parent) { this.parent = parent; View = new TabView(parent.Context, this); }

            public TabView View { get; }
            public int Position { get; internal set; } = -1;
            public string Text => text;
            public global::Android.Views.View CustomView { get; private set; }
            public bool IsSelected => parent.selected == this;

            public Tab SetText(string value) { text = value; View.Label.Text = value; return this; }
            public Tab SetText(Java.Lang.ICharSequence value) => SetText(value?.ToString());
            public Tab SetText(int resId) => SetText(parent.Context.Resources.GetText(resId));
            public Tab SetCustomView(int layoutResId) => SetCustomView(LayoutInflater.From(View.Context).Inflate(layoutResId, View, false));
            // As on Android: the custom view takes the place of the tab's own icon and text.
            public Tab SetCustomView(global::Android.Views.View view)
            {
                if (CustomView != null) View.RemoveView(CustomView);
                CustomView = view;
                if (view != null) View.AddView(view);
                for (int i = 0; i < 2; i++) View.GetChildAt(i).Visibility = view == null ? ViewStates.Visible : ViewStates.Gone;
                return this;
            }
            public void Select() => parent.SelectTab(this);
        }

        // A tab's view: an icon and a text (a MaterialTextView, as inflated on Android), or a custom view; a tap selects it.
        public sealed partial class TabView : LinearLayout
        {
            readonly Tab tab;
            internal readonly Google.Android.Material.TextView.MaterialTextView Label;
            internal TabView(Context context, Tab tab) : base(context)
            {
                this.tab = tab;
                AddView(new ImageView(context) { Visibility = ViewStates.Gone });
                AddView(Label = new Google.Android.Material.TextView.MaterialTextView(context));
            }
            public override bool PerformClick() { tab.Select(); base.PerformClick(); return true; }
        }
    }

    // Keeps a TabLayout and a ViewPager2 in step: one tab per adapter item, selecting one selects the other.
    public sealed partial class TabLayoutMediator : Java.Lang.Object
    {
        public partial interface ITabConfigurationStrategy : IJavaObject { void OnConfigureTab(TabLayout.Tab tab, int position); }

        readonly TabLayout tabLayout;
        readonly ViewPager2 viewPager;
        readonly bool autoRefresh, smoothScroll;
        readonly ITabConfigurationStrategy strategy;
        AndroidX.RecyclerView.Widget.RecyclerView.Adapter adapter;

        public TabLayoutMediator(TabLayout tabLayout, ViewPager2 viewPager, ITabConfigurationStrategy tabConfigurationStrategy)
            : this(tabLayout, viewPager, true, true, tabConfigurationStrategy) { }
        public TabLayoutMediator(TabLayout tabLayout, ViewPager2 viewPager, bool autoRefresh, bool smoothScroll, ITabConfigurationStrategy tabConfigurationStrategy)
        {
            this.tabLayout = tabLayout; this.viewPager = viewPager; this.autoRefresh = autoRefresh; this.smoothScroll = smoothScroll;
            strategy = tabConfigurationStrategy;
        }

        public void Attach()
        {
            if (adapter != null) throw new Java.Lang.IllegalStateException("TabLayoutMediator is already attached");
            adapter = viewPager.Adapter ?? throw new Java.Lang.IllegalStateException("TabLayoutMediator attached before ViewPager2 has an adapter");
            viewPager.RegisterOnPageChangeCallback(new PageCallback(tabLayout));
            tabLayout.TabSelected += (s, e) => viewPager.SetCurrentItem(e.Tab.Position, smoothScroll);
            if (autoRefresh) adapter.Changed += Populate;
            Populate();
        }

        void Populate()
        {
            tabLayout.RemoveAllTabs();
            for (int i = 0; i < adapter.ItemCount; i++)
            {
                var tab = tabLayout.NewTab();
                strategy.OnConfigureTab(tab, i);
                tabLayout.AddTab(tab, false);
            }
            if (tabLayout.TabCount > 0) tabLayout.SelectTab(tabLayout.GetTabAt(Math.Min(viewPager.CurrentItem, tabLayout.TabCount - 1)));
        }

        sealed class PageCallback : ViewPager2.OnPageChangeCallback
        {
            readonly TabLayout tabs;
            public PageCallback(TabLayout tabs) { this.tabs = tabs; }
            public override void OnPageSelected(int position) { if (position < tabs.TabCount) tabs.SelectTab(tabs.GetTabAt(position)); }
        }
    }
}
