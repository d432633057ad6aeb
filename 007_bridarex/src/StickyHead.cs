// The app's sticky group headers (day bars, quote sections) for adapters implementing IStickyRecyclerHeadersAdapter.
using System;
using System.Collections.Generic;
using Android.Graphics;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace bridarex.StickyHead
{
    /// <summary>
    /// Leaves room for a header above the first row of each group and draws the headers over the
    /// list; the header of the group at the top stays pinned until the next group reaches it.
    /// </summary>
    public partial class StickyRecyclerHeadersDecoration : RecyclerView.ItemDecoration
    {
        protected readonly IStickyRecyclerHeadersAdapter adapter;
        // One bound header per header id. It is not refreshed, so lists add a new decoration when
        // their data changes.
        readonly Dictionary<string, View> headers = new Dictionary<string, View>();

        public StickyRecyclerHeadersDecoration(IStickyRecyclerHeadersAdapter adapter)
        {
            this.adapter = adapter;
        }

        /// <summary>True for a row that starts a group: it has a header and the row above has another.</summary>
        public bool HasNewHeader(int position)
        {
            if (position < 0 || position >= adapter.getItemCount()) return false;
            string id = adapter.getHeaderId(position);
            return id != "0" && (position == 0 || id != adapter.getHeaderId(position - 1));
        }

        /// <summary>The header of the group the row belongs to, created and bound on first use.</summary>
        public View GetHeaderView(RecyclerView parent, int position)
        {
            string id = adapter.getHeaderId(position);
            if (!headers.TryGetValue(id, out View header))
            {
                var holder = adapter.onCreateHeaderViewHolder(parent);
                adapter.onBindHeaderViewHolder(holder, position);
                headers[id] = header = holder.ItemView;
            }
            return header;
        }

        public override void GetItemOffsets(Rect outRect, View view, RecyclerView parent, RecyclerView.State state)
        {
            int position = parent.GetChildAdapterPosition(view);
            outRect.Set(0, HasNewHeader(position) ? GetHeaderView(parent, position).Height : 0, 0, 0);
        }

        public override void OnDrawOver(Canvas c, RecyclerView parent, RecyclerView.State state)
        {
            float nextHeaderTop = float.MaxValue;
            for (int i = parent.ChildCount - 1; i >= 0; i--)
            {
                View child = parent.GetChildAt(i);
                int position = parent.GetChildAdapterPosition(child);
                // The top row shows its group's header even when the group started above it.
                if (position < 0 || adapter.getHeaderId(position) == "0" || (i > 0 && !HasNewHeader(position))) continue;
                View header = GetHeaderView(parent, position);
                float top = child.Top - header.Height;
                if (i == 0) top = PinnedTop(top, header.Height, nextHeaderTop);
                c.Save();
                c.Translate(child.Left, top);
                header.Draw(c);
                c.Restore();
                nextHeaderTop = top;
            }
        }

        /// <summary>Where the top group's header is drawn: at the top of the list, covered by the next header when it arrives.</summary>
        protected virtual float PinnedTop(float top, int headerHeight, float nextHeaderTop) => Math.Max(0, top);
    }

    /// <summary>Sticky headers where the next group's header pushes the pinned one up and out.</summary>
    public partial class SlipyStickyRecyclerHeadersDecoration : StickyRecyclerHeadersDecoration
    {
        public SlipyStickyRecyclerHeadersDecoration(IStickyRecyclerHeadersAdapter adapter) : base(adapter) { }

        protected override float PinnedTop(float top, int headerHeight, float nextHeaderTop)
            => Math.Min(Math.Max(0, top), nextHeaderTop - headerHeight);
    }
}
