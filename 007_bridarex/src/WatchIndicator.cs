/*
 * Draws a one-day timeline as a custom Android view: the width stands for 24 × 60 minutes, a
 * rounded background bar fills the middle third of the height, and a rounded segment marks the
 * start–end interval. The segment uses the theme accent color only while the current time lies
 * inside it and outdays is false; otherwise it is light gray. Unless outdays is set, a soft radial
 * shadow and a ringed dot mark the current time. Colors are resolved once at construction, and the
 * setters only store values, which appear the next time OnDraw runs.
 */
using System;

using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace bridarex
{
    public class WatchIndicator : View
    {
        /// <summary>
        /// The interval bounds and the current time are in minutes from midnight, scaled by Width /
        /// 1440 when drawn.
        /// </summary>
        private int start = 0;
        private int end = 0;
        private double currenttime = 0;
        private int colorLine;
        private int colorback;
        /// <summary>
        /// When true, the current-time marker is skipped and the interval is drawn gray.
        /// </summary>
        private bool outdays = false;

        public WatchIndicator(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public WatchIndicator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
            var v = new TypedValue();
            this.Context.Theme.ResolveAttribute(Resource.Attribute.colorAccent, v, true);
            
            colorLine = new Android.Graphics.Color(v.Data);
            // The dark theme takes the background from lay_back_daily, and any other theme uses
            // colorAccent2.
            if (Manager_Configuration.user_Settings.tema == Resource.Style.AppThemeDark)
            {
                this.Context.Theme.ResolveAttribute(Resource.Attribute.lay_back_daily, v, true);
                colorback = new Android.Graphics.Color(v.Data);
            }
            else
            {
                this.Context.Theme.ResolveAttribute(Resource.Attribute.colorAccent2, v, true);
                colorback = new Android.Graphics.Color(v.Data);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        public void setWorkTime(int start, int end)
        {
            this.start = start;
            this.end = end;
        }

        public void setStartTime(double currenttime, bool outdays)
        {
            this.currenttime = currenttime;
            this.outdays = outdays;
        }
        public void setStartTime(int start,int end,double currenttime, bool outdays) 
        {
            this.start = start;
            this.end = end;
            this.currenttime = currenttime;
            this.outdays = outdays;
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            Paint p = new Paint();

            p.Color = new Android.Graphics.Color(colorback);
            p.AntiAlias = true;

            canvas.DrawRoundRect(new RectF(0, Height / 3f, Width, (Height / 3f) * 2), Height / 3f / 2, Height / 3f / 2, p);
            Android.Graphics.Color c;
            // Both ends are inclusive: with start 540 and end 1020, current times of 540 and 1020
            // both count as inside.
            if (start <= currenttime && currenttime <= end && !outdays)
            {
                c = new Android.Graphics.Color(colorLine);
            }
            else
            {
                c = Android.Graphics.Color.LightGray;
            }
            // The color is rebuilt from RGB alone, so the interval bar is fully opaque.
            p.Color = new Android.Graphics.Color(c.R, c.G, c.B);

            // Example: with Width 720 each minute is 0.5 px, so start 540 maps to x = 270.
            canvas.DrawRoundRect(new RectF((float)Width / (float)24 / 60 * start, Height / 3f, (float)Width / (float)24 / 60 * end, (Height / 3f) * 2), Height / 3f / 2, Height / 3 / 2, p);

            if (!outdays)
            {
                p.Color = c;

                GradientDrawable gd = new GradientDrawable();
                gd.SetGradientType(GradientType.RadialGradient);
                gd.SetColors(new int[] { Android.Graphics.Color.Argb(0xFC, 0, 0, 0).ToArgb(), Android.Graphics.Color.Transparent.ToArgb() });
                gd.SetGradientRadius((Height / 3f) * 1.5f);

                // x is the left edge of a Height-wide square centered on the current time, which
                // also bounds the shadow.
                var x = ((float)Width / (float)24 / (float)60 * currenttime) - Height / 2;
                gd.SetBounds((int)x, 0, (int)(x + Height), Height);

                gd.SetGradientCenter(0.5f, 0.5f);
                gd.SetShape(ShapeType.Oval);
                gd.Draw(canvas);

                p.Color = c;
                // The dot spans x + 0.14·Height to x + 0.86·Height, a 0.72·Height circle centered
                // on the current time.
                canvas.DrawOval(new RectF((int)(x + (Height * 0.14)), (int)((Height * 0.14)), (int)(x + (Height * 0.54) + (Height * 0.32)), (int)((Height * 0.54) + (Height * 0.32))), p);

                // The same rectangle is redrawn as an accent-colored outline, which gives the dot
                // a ring.
                p.SetStyle(Paint.Style.Stroke);
                p.Color = new Android.Graphics.Color(colorLine);
                canvas.DrawOval(new RectF((int)(x + (Height * 0.14)), (int)((Height * 0.14)), (int)(x + (Height * 0.54) + (Height * 0.32)), (int)((Height * 0.54) + (Height * 0.32))), p);
            }
        }
    }
}
