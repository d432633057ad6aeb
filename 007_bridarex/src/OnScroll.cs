/*
 * Forwards Android list scroll events to a ScrollTabHolder, adding the position given at
 * construction so the holder can tell which list scrolled; scroll-state changes are ignored.
 */
using System;
using Java.Lang;

using Android.Runtime;
using Android.Widget;
using IOnScrollListener = Android.Widget.AbsListView.IOnScrollListener;
using AbsListView = Android.Widget.AbsListView;

namespace bridarex
{
    public class OnScroll : Java.Lang.Object, IOnScrollListener
    {
        ScrollTabHolder mScrollTabHolder;
        int mPosition;

        public OnScroll(ScrollTabHolder mScrollTabHolder, int mPosition)
        {
            this.mPosition = mPosition;
            this.mScrollTabHolder = mScrollTabHolder;
        }

        /// <summary>
        /// Implemented explicitly because C# forbids a member named like its enclosing class.
        /// </summary>
        void IOnScrollListener.OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount)
        {
            // With no holder set, scroll events are dropped.
            if (this.mScrollTabHolder != null)
                this.mScrollTabHolder.onScroll(view, firstVisibleItem, visibleItemCount, totalItemCount, mPosition);

        }

        public void OnScrollStateChanged(AbsListView view, [GeneratedEnum] ScrollState scrollState)
        {
        }
    }
}
