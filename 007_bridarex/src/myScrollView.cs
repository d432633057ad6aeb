/*
 * A ScrollView whose scrolling can be switched off through setEnableScrolling. While it is
 * disabled, both touch hooks return false, so the view neither takes touches from its children nor
 * scrolls.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;

namespace bridarex
{
    class myScrollView : ScrollView
    {
        private Boolean enableScrolling = true;
        public Boolean isEnableScrolling()
        {
            return enableScrolling;
        }

        public void setEnableScrolling(Boolean enableScrolling)
        {
            this.enableScrolling = enableScrolling;
        }
        public myScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        public myScrollView(Context context) : base(context)
        {
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            // The && short-circuits, so while scrolling is disabled the base handler is never
            // called.
            return isEnableScrolling() && base.OnInterceptTouchEvent(ev);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return isEnableScrolling() && base.OnTouchEvent(e);
        }
    }
}
