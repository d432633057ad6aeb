// Stand-in for AndroidX.RecyclerView.Widget (RecyclerView, Adapter, ViewHolder, LinearLayoutManager, item decorations,
// ItemTouchHelper): on the UI queue after an adapter is set or changes, every item gets a bound ViewHolder whose view
// is a child of the list; nothing is drawn, measured or scrolled.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : ViewGroup
    {
        public const int NoPosition = -1;

        Adapter adapter;
        LayoutManager layoutManager;
        List<ViewHolder> holders = new List<ViewHolder>();
        readonly List<ItemDecoration> decorations = new List<ItemDecoration>();
        readonly List<OnScrollListener> scrollListeners = new List<OnScrollListener>();
        readonly object gate = new object();
        bool layoutPending;
        // Set by ViewPager2: only the item at this position is shown, and holders of other positions are kept.
        internal int OnlyPosition = NoPosition;
        internal event Action LaidOut;

        public RecyclerView(Context context) : base(context) { }
        public RecyclerView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public Adapter GetAdapter() => adapter;
        public void SetAdapter(Adapter value)
        {
            if (adapter != null) adapter.Changed -= RequestItems;
            RemoveAllViews();
            holders.Clear();
            adapter = value;
            if (value == null) return;
            value.Changed += RequestItems;
            value.OnAttachedToRecyclerView(this);
            RequestItems();
        }
        public void SetLayoutManager(LayoutManager layout) { layoutManager = layout; RequestItems(); }

        /// <summary>
        /// Decorations are only kept in the list and used for long presses. Their OnDraw,
        /// OnDrawOver and GetItemOffsets are never called here, while Android calls them on each
        /// draw and layout.
        /// </summary>
        public void AddItemDecoration(ItemDecoration decor) => decorations.Add(decor);
        public void RemoveItemDecoration(ItemDecoration decor) => decorations.Remove(decor);
        public void RemoveItemDecorationAt(int index) => decorations.RemoveAt(index);
        /// <summary>
        /// Scroll listeners are stored and never called, since nothing scrolls. Android calls
        /// OnScrolled and OnScrollStateChanged as the list moves.
        /// </summary>
        public void AddOnScrollListener(OnScrollListener listener) => scrollListeners.Add(listener);
        public void ClearOnScrollListeners() => scrollListeners.Clear();

        // The position last asked for; no scrolling happens.
        public int ScrolledToPosition { get; private set; } = NoPosition;
        public void ScrollToPosition(int position) => ScrolledToPosition = position;
        public int ComputeVerticalScrollOffset() => ScrollY;

        public int GetChildAdapterPosition(View child) => holders.Find(h => h.ItemView == child)?.Position ?? NoPosition;
        internal override bool LongPressChild(View child) =>
            holders.Find(h => h.ItemView == child) is ViewHolder h && decorations.Exists(d => d is ItemTouchHelper t && t.LongPress(this, h));

        internal override ViewGroup.LayoutParams CreateLayoutParams(int width, int height) => new LayoutParams(width, height);
        public override void AddView(View child, int index, ViewGroup.LayoutParams lp) => base.AddView(child, index, lp as LayoutParams ?? new LayoutParams(lp));

        internal void RequestItems()
        {
            lock (gate) { if (layoutPending) return; layoutPending = true; }
            Android.App.Host.Post(LayoutItems);
        }

        // The layout pass: one holder per shown item, reusing the one that held the same position and view type.
        void LayoutItems()
        {
            lock (gate) layoutPending = false;
            var a = adapter;
            if (a == null) return;
            int count = a.ItemCount, from = 0, to = count;
            if (OnlyPosition != NoPosition) { from = OnlyPosition; to = Math.Min(count, OnlyPosition + 1); }
            var old = holders;
            var shown = new List<ViewHolder>();
            holders = OnlyPosition != NoPosition ? new List<ViewHolder>(old) : new List<ViewHolder>();
            RemoveAllViews();
            for (int i = from; i < to; i++)
            {
                int type = a.GetItemViewType(i);
                var h = old.Find(x => x.Position == i && x.ItemViewType == type)
                        ?? (OnlyPosition == NoPosition ? old.Find(x => x.ItemViewType == type && !shown.Contains(x)) : null);
                if (h == null)
                {
                    h = a.OnCreateViewHolder(this, type);
                    h.ItemViewType = type;
                    if (OnlyPosition != NoPosition) holders.Add(h);
                }
                if (OnlyPosition == NoPosition) holders.Add(h);
                h.Position = i;
                shown.Add(h);
                a.OnBindViewHolder(h, i);
                if (h.ItemView.Parent is ViewGroup p) p.RemoveView(h.ItemView);
                AddView(h.ItemView);
                a.OnViewAttached(h);
            }
            LaidOut?.Invoke();
        }

        public partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
        }

        public partial class State : Java.Lang.Object { }

        public abstract partial class Adapter : Java.Lang.Object
        {
            // Raised by every Notify*: the lists showing this adapter lay their items out again.
            internal event Action Changed;
            public abstract int ItemCount { get; }
            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);
            public abstract void OnBindViewHolder(ViewHolder holder, int position);
            public virtual int GetItemViewType(int position) => 0;
            public virtual long GetItemId(int position) => NoPosition;
            public virtual void OnAttachedToRecyclerView(RecyclerView recyclerView) { }
            // Android's onViewAttachedToWindow: the holder's view is now in the list.
            internal virtual void OnViewAttached(ViewHolder holder) { }
            public void NotifyDataSetChanged() => Changed?.Invoke();
            /// <summary>
            /// Each Notify* here, whatever positions it names, lays out and rebinds every shown
            /// item on the next queued pass. Android's adapter updates only the items named and
            /// animates the change.
            /// </summary>
            public void NotifyItemChanged(int position) => Changed?.Invoke();
            public void NotifyItemRangeChanged(int positionStart, int itemCount) { if (itemCount > 0) Changed?.Invoke(); } // a range of none changes nothing
            public void NotifyItemInserted(int position) => Changed?.Invoke();
            public void NotifyItemRangeInserted(int positionStart, int itemCount) { if (itemCount > 0) Changed?.Invoke(); }
            public void NotifyItemRemoved(int position) => Changed?.Invoke();
            public void NotifyItemMoved(int fromPosition, int toPosition) => Changed?.Invoke();
        }

        public abstract partial class ViewHolder : Java.Lang.Object
        {
            public ViewHolder(View itemView) { ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null"); }
            public View ItemView { get; }
            internal int Position = NoPosition;
            public int ItemViewType { get; internal set; }
            /// <summary>
            /// Both positions give the position from the last layout pass, so they stay stale
            /// between a Notify* and the queued pass. Android accounts for pending adapter updates,
            /// or gives NoPosition while those are unresolved.
            /// </summary>
            public int AdapterPosition => Position;
            public int AbsoluteAdapterPosition => Position;
        }

        public abstract partial class LayoutManager : Java.Lang.Object { }

        public abstract partial class ItemDecoration : Java.Lang.Object
        {
            public virtual void OnDraw(Canvas c, RecyclerView parent) { }
            public virtual void OnDrawOver(Canvas c, RecyclerView parent, State state) { }
            public virtual void GetItemOffsets(Rect outRect, View view, RecyclerView parent, State state) { }
        }

        public abstract partial class OnScrollListener : Java.Lang.Object
        {
            public virtual void OnScrolled(RecyclerView recyclerView, int dx, int dy) { }
            public virtual void OnScrollStateChanged(RecyclerView recyclerView, int newState) { }
        }
    }

    public partial class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public const int Horizontal = 0, Vertical = 1;
        public LinearLayoutManager(Context context) : this(context, Vertical, false) { }
        public LinearLayoutManager(Context context, int orientation, bool reverseLayout) { Orientation = orientation; ReverseLayout = reverseLayout; }
        public int Orientation { get; set; }
        public bool ReverseLayout { get; set; }
    }

    public partial class DividerItemDecoration : RecyclerView.ItemDecoration
    {
        public const int Horizontal = 0, Vertical = 1;
        public DividerItemDecoration(Context context, int orientation) { Orientation = orientation; }
        public int Orientation { get; }
        public Drawable Drawable { get; set; }
        public void SetDrawable(Drawable drawable) => Drawable = drawable;
    }

    public partial interface IItemTouchUIUtil : IJavaObject
    {
        void ClearView(View view);
        void OnDraw(Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive);
        void OnSelected(View view);
    }

    // Attached to a list it holds its callback; only a long press on a row drives it.
    public partial class ItemTouchHelper : RecyclerView.ItemDecoration
    {
        public const int ActionStateIdle = 0, ActionStateSwipe = 1, ActionStateDrag = 2;
        internal readonly Callback TouchCallback;
        RecyclerView attached;
        public ItemTouchHelper(Callback callback) { TouchCallback = callback; }

        public void AttachToRecyclerView(RecyclerView recyclerView)
        {
            if (attached == recyclerView) return;
            attached?.RemoveItemDecoration(this);
            attached = recyclerView;
            attached?.AddItemDecoration(this);
        }

        // A long press picks the row up for dragging when the callback allows drags; the finger then lifts where it was.
        internal bool LongPress(RecyclerView list, RecyclerView.ViewHolder holder)
        {
            if (TouchCallback is SimpleCallback s && s.GetDragDirs(list, holder) == 0) return false;
            // The drag ends as soon as it starts, so OnMove, OnSwiped and OnChildDraw are never
            // called from here. Android's helper calls them as the finger moves, and it needs
            // long-press dragging to be enabled in the callback.
            TouchCallback.OnSelectedChanged(holder, ActionStateDrag);
            TouchCallback.ClearView(list, holder);
            TouchCallback.OnSelectedChanged(null, ActionStateIdle);
            return true;
        }

        public abstract partial class Callback : Java.Lang.Object
        {
            sealed class UIUtil : Java.Lang.Object, IItemTouchUIUtil
            {
                public void ClearView(View view) { view.TranslationX = 0; view.TranslationY = 0; }
                public void OnDraw(Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive) { view.TranslationX = dX; view.TranslationY = dY; }
                public void OnSelected(View view) { }
            }
            public static IItemTouchUIUtil DefaultUIUtil { get; } = new UIUtil();

            protected Callback() { }
            protected Callback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public abstract bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target);
            public abstract void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction);
            public virtual void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState) { if (viewHolder != null) DefaultUIUtil.OnSelected(viewHolder.ItemView); }
            public virtual void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => DefaultUIUtil.ClearView(viewHolder.ItemView);
            public virtual void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, float dX, float dY, int actionState, bool isCurrentlyActive)
                => DefaultUIUtil.OnDraw(c, recyclerView, viewHolder.ItemView, dX, dY, actionState, isCurrentlyActive);
        }

        public abstract partial class SimpleCallback : Callback
        {
            readonly int dragDirs, swipeDirs;
            public SimpleCallback(int dragDirs, int swipeDirs) { this.dragDirs = dragDirs; this.swipeDirs = swipeDirs; }
            protected SimpleCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
            public virtual int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => swipeDirs;
            public virtual int GetDragDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder) => dragDirs;
        }
    }
}
