/*
 * Draws a horizontal pill-shaped bar split into three equal-width colored segments, with
 * half-circle ends on the outer two. setColors stores the colors and invalidates the view so
 * OnDraw repaints; before that only the first color is set, to blue.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace bridarex
{
    public class ColorChartIndicator : View
    {
        private Android.Graphics.Color color1;
        private Android.Graphics.Color color2;
        private Android.Graphics.Color color3;

        public ColorChartIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public ColorChartIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            color1 = Android.Graphics.Color.Blue;
        }

        public void setColors(Android.Graphics.Color color1, Android.Graphics.Color color2, Android.Graphics.Color color3)
        {
            this.color1 = color1;
            this.color2 = color2;
            this.color3 = color3;
            this.Invalidate();
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            Paint paint = new Paint();
            paint.Color = color1;
            paint.SetStyle(Paint.Style.Fill);
            paint.AntiAlias = true;
            var path = new Path();

            // Radii pairs run top-left, top-right, bottom-right, bottom-left, so only the left
            // corners are rounded, and a radius of Height/2 makes a half-circle end.
            float[] ONE = { Height / 2, Height / 2, 0, 0, 0, 0, Height / 2, Height / 2 };
            var RECTONE = new RectF(0, 0, Width / 3, Height);
            path.AddRoundRect(RECTONE, ONE, Path.Direction.Cw);
            canvas.DrawPath(path, paint);
            path.Close();


            paint.Color = color2;
            // With integer division a Width of 100 gives segments 0–33, 33–66 and 66–100, so the
            // last segment takes the remainder.
            canvas.DrawRect(Width / 3, 0, Width / 3 * 2, Height, paint);



            paint.Color = color3;
            float[] THREE = { 0, 0, Height / 2, Height / 2, Height / 2, Height / 2, 0, 0 };
            RectF RECTHREE = new RectF(Width / 3 * 2, 0, Width, Height);
            // Without the reset the path would still hold the left segment and paint it again in
            // color3.
            path.Reset();
            path.AddRoundRect(RECTHREE, THREE, Path.Direction.Cw);
            canvas.DrawPath(path, paint);
        }
    }
}
