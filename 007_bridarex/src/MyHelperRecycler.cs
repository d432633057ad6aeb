/*
 * Drives drag and selection gestures on a RecyclerView through ItemTouchHelper and hands them to a
 * listener that owns the list. Only rows whose holder is exactly myViewHolder react. The
 * listener's isChangePositionMode value picks the behaviour. Mode 0 opens a modal for the selected
 * row. Mode 1 lets rows be dragged into a new order, with a start animation, and sets blockupdate
 * while the gesture lasts. Mode 2 stops drawing and moves. A completed swipe changes nothing,
 * since OnSwiped is empty.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;

namespace bridarex
{
    public class MyHelperRecycler : ItemTouchHelper.SimpleCallback
    {
        /// <summary>
        /// Callbacks the list screen implements. blockupdate becomes true when a row is selected in
        /// mode 1 and false when any gesture on a myViewHolder row ends, so the implementer can
        /// tell when a row is in motion.
        /// </summary>
        public interface RecyclerItemTouchHelperListener
        {
            bool blockupdate { get; set; }
            void onSwiped(RecyclerView.ViewHolder viewHolder, int direction, int position);

            void moveItem(int oldPos, int newPos);

            void startAnimator(View view);

            void stopAnimator(View view);

            int isChangePositionMode();

            void createModalView(View viewholder, string symbol,int position, string currency);
            
        }

        private RecyclerItemTouchHelperListener listener;

        protected MyHelperRecycler(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// dragDirs and swipeDirs are ItemTouchHelper direction flags, which the base class returns
        /// from GetDragDirs and GetSwipeDirs.
        /// </summary>
        public MyHelperRecycler(int dragDirs, int swipeDirs, RecyclerItemTouchHelperListener _listener) : base(dragDirs, swipeDirs)
        {
            listener = _listener;
        }


        public override void OnSelectedChanged(RecyclerView.ViewHolder viewHolder, int actionState)
        {
            if (viewHolder != null)
            {
                // The exact runtime type is compared, so a subclass of myViewHolder is ignored.
                if (viewHolder.GetType() == typeof(myViewHolder))
                {
                    // In mode 0, a row becoming selected does not start reordering. Instead it
                    // opens the modal with the symbol text, the adapter position and the tag
                    // string.
                    if (listener.isChangePositionMode() == 0)
                    {
                        // This relies on the row's symbol TextView carrying a Tag. The tag's string
                        // is passed through as the currency argument.
                        listener.createModalView(viewHolder.ItemView, viewHolder.ItemView.FindViewById<TextView>(Resource.Id.symbol).Text,viewHolder.AbsoluteAdapterPosition,viewHolder.ItemView.FindViewById<TextView>(Resource.Id.symbol).Tag.ToString());
                    }
                    else if (listener.isChangePositionMode() == 1)
                    {
                        // A drag runs the listener's animation on the whole row. A swipe passes
                        // only the foreground view to the default selection handling.
                        if (actionState == ItemTouchHelper.ActionStateDrag)
                        {
                            listener.startAnimator(viewHolder.ItemView);
                        }
                        else
                        {
                            View view = (viewHolder as myViewHolder).viewForeground;
                            ItemTouchHelper.Callback.DefaultUIUtil.OnSelected(view);
                        }
                        listener.blockupdate = true;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when a gesture ends. The foreground view is reset, updates are unblocked, and a row
        /// whose ScaleX is not 1 is passed to stopAnimator.
        /// </summary>
        public override void ClearView(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            if (viewHolder.GetType() == typeof(myViewHolder))
            {
                View view = (viewHolder as myViewHolder).viewForeground;
                ItemTouchHelper.Callback.DefaultUIUtil.ClearView(view
                    );
                listener.blockupdate = false;
                if(viewHolder.ItemView.ScaleX != 1)
                    listener.stopAnimator(viewHolder.ItemView);
            }
        }

        public override void OnChildDraw(Canvas c, RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder,
            float dX, float dY, int actionState, bool isCurrentlyActive)
        {
            // Mode 2 skips drawing, so the row does not follow the finger.
            if(listener.isChangePositionMode() == 2)
                return;
            if (viewHolder.GetType() == typeof(myViewHolder))
            {
                // Both branches translate only viewForeground by dX and dY, leaving the rest of
                // the row in place behind it.
                if (dX <= -1)
                {
                    View foregroundView = (viewHolder as myViewHolder).viewForeground;
                    ItemTouchHelper.Callback.DefaultUIUtil.OnDraw(c, recyclerView, foregroundView, dX, dY, actionState, isCurrentlyActive);
                }
                else
                {
                    View foregroundView = (viewHolder as myViewHolder).viewForeground;
                    ItemTouchHelper.Callback.DefaultUIUtil.OnDraw(c, recyclerView, foregroundView, dX, dY, actionState, isCurrentlyActive);
                }
            }
        }

        public override bool OnMove(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder, RecyclerView.ViewHolder target)
        {
            if (listener.isChangePositionMode() == 2)
            {
                return false;
            }
            if (viewHolder.GetType() == typeof(myViewHolder))
            {
                // The listener moves the item in its data. Returning true tells ItemTouchHelper
                // the move took place, so dragging continues from the new position.
                listener.moveItem(viewHolder.AdapterPosition, target.AdapterPosition);
                return true;
            }
            return false;
        }

        /// <summary>
        /// A NullReferenceException while reading the directions yields 0, which disables swiping
        /// for that row.
        /// </summary>
        public override int GetSwipeDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            try
            {
                Console.WriteLine("GetSwipeDirs");
                return base.GetSwipeDirs(recyclerView, viewHolder);
            }
            catch (NullReferenceException e)
            {
                return 0;
            }

        }

        /// <summary>
        /// As with swiping, a NullReferenceException yields 0, so that row cannot be dragged.
        /// </summary>
        public override int GetDragDirs(RecyclerView recyclerView, RecyclerView.ViewHolder viewHolder)
        {
            try
            {
                return base.GetDragDirs(recyclerView, viewHolder);
            }
            catch (NullReferenceException e)
            {
                return 0;
            }

        }

        public override void OnSwiped(RecyclerView.ViewHolder viewHolder, int direction)
        {
        }
    }
}
