/*
 * Draws a filled tooltip bubble: a rounded rectangle in the theme's quote_color with an arrow
 * rising from its top edge. The constructor reads sizes from dimension resources. Every bounds
 * change rebuilds the shared Path, which Draw only fills. setAnchor stores a top inset that only
 * GetOutline uses, for the shadow outline.
 */
using System;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using Android.OS;

namespace bridarex.Services
{
    class TooltipTextDrawable : Drawable
    {
        private Android.Graphics.Paint bgPaint;

        /// <summary>
        /// Rebuilt on each bounds change and filled by Draw, so Draw shows nothing useful until
        /// OnBoundsChange has run.
        /// </summary>
        private Path path = new Path();
        private float radius;
        private float offset;
        private int padding;
        /// <summary>
        /// Half the arrow's base width. calculatePathWithGravity may lower it, and the lowered
        /// value stays for later bounds.
        /// </summary>
        private int arrowWeight;
        private int paddingOther;

        private PointF tmpPoint = new PointF();
        private Rect outlineRect = new Rect();

        public TooltipTextDrawable(Context context)
        {
            bgPaint = new Android.Graphics.Paint(PaintFlags.AntiAlias);
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.quote_color, typedValue, true);

            bgPaint.Color = new Color(typedValue.Data);
            bgPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
            radius = context.Resources.GetDimension(Resource.Dimension.tooltip_radius);
            padding = (int)context.Resources.GetDimension(Resource.Dimension.tooltip_padding);
            arrowWeight = (int)context.Resources.GetDimension(Resource.Dimension.tooltip_arrow_weight);
            // Horizontal distance from the left edge to the arrow tip.
            offset = (int)(context.Resources.GetDimension(Resource.Dimension.tooltip_arrow_offset));
        }

        public override void Draw(Canvas canvas)
        {
            canvas.DrawPath(path, bgPaint);
        }

        public void setAnchor(int paddingOther)
        {
            this.paddingOther = paddingOther;
        }

        private void calculatePath(Rect outBounds)
        {
            int left = outBounds.Left;
            // The body starts padding pixels below the bounds' top, and the arrow tip reaches up
            // into that strip.
            int top = (int)(outBounds.Top + padding);
            int right = outBounds.Right;
            int bottom = outBounds.Bottom;

            float maxY = bottom - radius;
            float maxX = right - radius;
            float minY = top + radius;
            float minX = left + radius;

            calculatePathWithGravity(outBounds, left, top, right, bottom, maxY, maxX, minY, minX);

        }

        private void clampPoint(int left, int top, int right, int bottom, PointF tmpPoint)
        {
            if (tmpPoint.Y < top)
            {
                tmpPoint.Y = top;
            }
            else if (tmpPoint.Y > bottom)
            {
                tmpPoint.Y = bottom;
            }

            if (tmpPoint.X < left)
            {
                tmpPoint.X = left;
            }

            if (tmpPoint.X > right)
            {
                tmpPoint.X = right;
            }
        }

        private void calculatePathWithGravity(Rect outBounds, int left, int top, int right, int bottom, float maxY, float maxX, float minY, float minX)
        {
            // Shrinks the arrow so its base fits between the corner arcs. With a width of 100 and
            // a radius of 10 the straight span is 80, so an arrowWeight of 50 becomes 40.
            if (maxX - minX < arrowWeight * 2)
            {
                arrowWeight = (int)Math.Floor((double)((maxX - minX) / 2));
            }
            clampPoint(left, top, right, bottom, tmpPoint);
            path.Reset();
            // The outline runs clockwise from the top-left corner. It goes along the top to the
            // arrow's left base, up to the tip at left + offset on the bounds' top edge, back
            // down, on to the top-right corner, then around the other three sides.
            path.MoveTo(left + radius, top);
            path.LineTo(left + offset - arrowWeight, top);
            path.LineTo(left + offset, outBounds.Top);
            path.LineTo(left + offset + arrowWeight, top);
            path.LineTo(right - radius, top);
            // Each QuadTo uses the square corner as its control point, which rounds that corner
            // over about radius pixels.
            path.QuadTo(right, top, right, top + radius);
            path.LineTo(right, bottom - radius);
            path.QuadTo(right, bottom, right - radius, bottom);
            path.LineTo(left + radius, (float)bottom);
            path.QuadTo(left, bottom, left, bottom - radius);
            path.LineTo(left, top + radius);
            path.QuadTo(left, top, left + radius, top);
            path.Close();
        }

        protected override void OnBoundsChange(Android.Graphics.Rect bounds)
        {
            base.OnBoundsChange(bounds);
            calculatePath(bounds);
        }

        public override int Alpha
        {
            get { return bgPaint.Alpha; }
            set { bgPaint.Alpha = value; }
        }
        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }

       

        public override int Opacity
        {
            get
            {
                // Translucent, since the bubble does not cover its whole bounds.
                return (int)Format.Translucent;
            }
        }

        public override void GetOutline(Outline outline)
        {
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                base.CopyBounds(outlineRect);
                // The outline is the rounded body inset from the top by paddingOther, so the arrow
                // gets no shadow shape.
                outlineRect = new Rect(outlineRect.Left, outlineRect.Top + paddingOther, outlineRect.Right, outlineRect.Bottom);
                outline.SetRoundRect(outlineRect, radius);
                // A partly transparent bubble gets a fully transparent outline.
                if (Alpha < 255)
                {
                    outline.Alpha = 0.0f;
                }
            }
        }

        public override void SetAlpha(int alpha)
        {
            bgPaint.Alpha = alpha;
        }
    }
}
