/*
 * Animates a view's layout width linearly. Each frame sets width = originalWidth + mode *
 * finalWidth * t as t runs from 0 to 1, then requests a new layout.
 */
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using AndroidX.RecyclerView.Widget;
using System.Runtime;
using Android.Runtime;

namespace bridarex
{
    class ShowAnimationWidth : Animation
    {
        private float finalWidth;
        private sbyte mode = 1;
        private View view;
        private float originalWidth;

        /// <summary>
        /// When fromZero is true, the animation starts at the view's current width: forward ends at
        /// deltaWidth, and reverse shrinks the width by deltaWidth. When fromZero is false, forward
        /// grows from 0 to deltaWidth and reverse shrinks from deltaWidth to 0. Example: width 50
        /// and deltaWidth 20, reversed from the current width, go from 50 down to 30.
        /// </summary>
        public ShowAnimationWidth(View view, float deltaWidth, bool isReverse, bool fromZero)
        {
            this.view = view;
            if (fromZero)
            {
                if (isReverse)
                {
                    finalWidth = deltaWidth;
                    originalWidth = view.Width;
                    mode = -1;
                }
                else
                {
                    finalWidth = deltaWidth - view.Width;
                    originalWidth = view.Width;
                    mode = 1;
                }
            }
            else
            {
                if (isReverse)
                {
                    finalWidth = deltaWidth;
                    originalWidth = deltaWidth;
                    mode = -1;
                }
                else
                {
                    finalWidth = deltaWidth;
                    originalWidth = 0;
                    mode = 1;
                }
            }
        }

        protected override void ApplyTransformation(float interpolatedtime, Transformation t)
        {
            view.LayoutParameters.Width = (int)(originalWidth + mode * finalWidth * interpolatedtime);
            view.RequestLayout();
        }

        public override void Initialize(int width, int Width, int parentWidth, int parentHeight)
        {
            base.Initialize(width, Width, parentWidth, parentHeight);
        }

        public override bool WillChangeBounds()
        {
            return true;
        }
    }
}
