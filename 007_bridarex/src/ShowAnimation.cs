/*
 * Animates a view's layout height linearly. Each frame sets height = originalHeight + mode *
 * finalHeight * t as t runs from 0 to 1, then requests a new layout.
 */
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using System.Runtime;
using Android.Runtime;

namespace bridarex
{
    class ShowAnimation : Animation
    {
        private float finalHeight;
        private sbyte mode = 1;
        public View view;
        private float originalHeight;

        /// <summary>
        /// When fromZero is true, the animation starts at the view's current height: forward ends
        /// at deltaheight, and reverse shrinks the height by deltaheight. When fromZero is false,
        /// forward grows from 0 to deltaheight and reverse shrinks from deltaheight to 0. Example:
        /// height 100 and deltaheight 300, forward from the current height, give finalHeight 200,
        /// so at t 0.5 the height is 200.
        /// </summary>
        public ShowAnimation(View view, float deltaheight, bool isReverse,bool fromZero)
        {
            this.view = view;
            if (fromZero)
            {
                if (isReverse)
                {
                    finalHeight = deltaheight;
                    originalHeight = view.Height;
                    mode = -1;
                }
                else
                {
                    finalHeight = deltaheight - view.Height;
                    originalHeight = view.Height;
                    mode = 1;
                }
            }
            else
            {
                if (isReverse)
                {
                    finalHeight = deltaheight;
                    originalHeight= deltaheight;
                    mode = -1;
                }
                else
                {
                    finalHeight = deltaheight;
                    originalHeight = 0;
                    mode = 1;
                }
            }
        }

        protected override void ApplyTransformation(float interpolatedtime, Transformation t)
        {
            view.LayoutParameters.Height = (int)(originalHeight + mode * finalHeight * interpolatedtime);
            view.RequestLayout();
        }

        public override void Initialize(int width, int height, int parentWidth, int parentHeight)
        {
            base.Initialize(width, height, parentWidth, parentHeight);
        }

        public override bool WillChangeBounds()
        {
            return true;
        }
    }
}
