// Stand-in for AndroidX.ViewPager2.Widget (ViewPager2), AndroidX.ViewPager2.Adapter (FragmentStateAdapter),
// AndroidX.ViewPager.Widget (ViewPager, PagerAdapter) and AndroidX.Fragment.App.FragmentStatePagerAdapter:
// the current page is made (a fragment attached through its FragmentManager) and shown; page callbacks fire.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace AndroidX.ViewPager2.Widget
{
    // As on Android: ViewPager2 > RecyclerView > one FrameLayout per page > the page's view.
    public partial class ViewPager2 : ViewGroup
    {
        readonly AndroidX.RecyclerView.Widget.RecyclerView pages;
        readonly List<OnPageChangeCallback> callbacks = new List<OnPageChangeCallback>();
        int current, announced = -1;

        public ViewPager2(Context context) : base(context)
        {
            // Passing false for smoothScroll does not change anything here: the new page is shown
            // at once and only OnPageSelected fires, since nothing in this stub calls
            // OnPageScrolled or OnPageScrollStateChanged, whereas ViewPager2 animates a smooth
            // scroll and reports scroll offsets and state changes to these callbacks.
            pages = new AndroidX.RecyclerView.Widget.RecyclerView(context) { OnlyPosition = 0 };
            pages.LaidOut += () => { if (announced != current && current < (Adapter?.ItemCount ?? 0)) Select(current); };
            AddView(pages);
        }
        public ViewPager2(Context context, IAttributeSet attrs) : this(context) { }

        public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter
        {
            get => pages.GetAdapter();
            set { pages.SetAdapter(value); announced = -1; }
        }

        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            int count = Adapter?.ItemCount ?? 0;
            if (count <= 0) return;
            item = Math.Max(0, Math.Min(item, count - 1));
            if (item == current && announced == current) return;
            current = pages.OnlyPosition = item;
            pages.RequestItems();
            Select(item);
        }

        void Select(int position)
        {
            announced = position;
            foreach (var c in callbacks.ToArray()) c.OnPageSelected(position);
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Add(callback);
        public void UnregisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Remove(callback);

        public abstract partial class OnPageChangeCallback : Java.Lang.Object
        {
            public virtual void OnPageSelected(int position) { }
            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }
            public virtual void OnPageScrollStateChanged(int state) { }
        }
    }
}

namespace AndroidX.ViewPager2.Adapter
{
    using AndroidX.Fragment.App;
    using ViewHolder = AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder;

    // Each item's fragment is made once (CreateFragment), added to the FragmentManager into its page's container.
    public abstract partial class FragmentStateAdapter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter
    {
        static int nextContainerId = 0x0FFF0000;
        readonly FragmentManager manager;
        /// <summary>
        /// Fragments stay in this dictionary and in the FragmentManager for the adapter's whole
        /// life; unlike FragmentStateAdapter, nothing here removes a fragment, saves its state or
        /// restores it when its page leaves the screen or its item is gone.
        /// </summary>
        readonly Dictionary<long, Fragment> fragments = new Dictionary<long, Fragment>();

        /// <summary>
        /// The lifecycle argument is ignored here, while FragmentStateAdapter observes it to decide
        /// when fragment transactions may run.
        /// </summary>
        public FragmentStateAdapter(FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle) { manager = fragmentManager; }

        public abstract Fragment CreateFragment(int position);
        public virtual bool ContainsItem(long itemId) => itemId >= 0 && itemId < ItemCount;
        public override long GetItemId(int position) => position;

        sealed class PageHolder : ViewHolder { public PageHolder(View container) : base(container) { } }

        public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType) => new PageHolder(new FrameLayout(parent.Context) { Id = nextContainerId++ });

        public override void OnBindViewHolder(ViewHolder holder, int position)
        {
            long id = GetItemId(position);
            if (!fragments.ContainsKey(id)) fragments[id] = CreateFragment(position);
        }

        // As on Android, the page's fragment is placed once its holder is attached, so its view is in the container when OnViewCreated runs.
        internal override void OnViewAttached(ViewHolder holder)
        {
            long id = GetItemId(holder.Position);
            if (!fragments.TryGetValue(id, out var fragment)) return;
            var container = (FrameLayout)holder.ItemView;
            if (!fragment.IsAdded) manager.BeginTransaction().Add(container.Id, fragment, "f" + id).CommitNowAllowingStateLoss();
            if (fragment.View != null && fragment.View.Parent != container)
            {
                (fragment.View.Parent as ViewGroup)?.RemoveView(fragment.View);
                container.RemoveAllViews();
                container.AddView(fragment.View);
            }
        }
    }
}

namespace AndroidX.ViewPager.Widget
{
    // Pages are made when first shown (InstantiateItem) and stay as children of the pager.
    public partial class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        readonly HashSet<int> made = new HashSet<int>();
        bool populatePending;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set { adapter = value; made.Clear(); current = 0; Populate(); }
        }

        int current;
        public int CurrentItem { get => current; set => SetCurrentItem(value, true); }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count <= 0) return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            if (item == current) return;
            current = item;
            Populate();
            PageSelected?.Invoke(this, new PageSelectedEventArgs(item));
        }

        public event EventHandler<PageSelectedEventArgs> PageSelected;
        public partial class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }

        void Populate()
        {
            if (populatePending) return;
            populatePending = true;
            // Only the current page is ever instantiated, and no page is destroyed; ViewPager also
            // instantiates neighbours within its offscreen page limit (one on each side by
            // default) and calls destroyItem on pages that fall outside it.
            Android.App.Host.Post(() =>
            {
                populatePending = false;
                if (adapter == null || current >= adapter.Count || !made.Add(current)) return;
                adapter.StartUpdate(this);
                adapter.InstantiateItem(this, current);
                adapter.FinishUpdate(this);
            });
        }
    }

    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual void StartUpdate(ViewGroup container) { }
        public abstract Java.Lang.Object InstantiateItem(ViewGroup container, int position);
        public virtual void FinishUpdate(ViewGroup container) { }
    }
}

namespace AndroidX.Fragment.App
{
    public abstract partial class FragmentStatePagerAdapter : AndroidX.ViewPager.Widget.PagerAdapter
    {
        readonly FragmentManager manager;
        FragmentTransaction transaction;
        public FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }
        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // GetItem is called without first looking for a fragment made earlier for this
            // position, and no saved state is given to it, unlike FragmentStatePagerAdapter, which
            // keeps made fragments and restores their saved state.
            var fragment = GetItem(position);
            (transaction ??= manager.BeginTransaction()).Add(container.Id, fragment);
            return fragment;
        }

        public override void FinishUpdate(ViewGroup container)
        {
            transaction?.CommitNowAllowingStateLoss();
            transaction = null;
        }
    }
}
