/*
 * Draws a small line chart of a float series in an Android view, with a gradient fill clipped
 * under the line. SetPopints stores the series and invalidates the view, so the next OnDraw builds
 * a path in index/value space, maps it to pixels with one matrix, then draws the fill and a white
 * stroke.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Opengl;
using Android.OS;
using Android.Runtime;

using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;

namespace bridarex
{
    public class MiniChart : View
    {
        /// <summary>
        /// Series to plot, one value per x index; while null, only the base view is drawn.
        /// </summary>
        float[] points;

        public void SetPopints(float[] points)
        {
            this.points = points;
            Invalidate();
        }

        public MiniChart(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public MiniChart(Context context, IAttributeSet attrs, int defStyle)
                : base(context, attrs, defStyle)
        {
            Initialize();
        }

        private void Initialize()
        {
        }

        protected override void OnDraw(Canvas canvas)
        {
            if(points != null)
            {
                Path path = new Path();
                // max starts at 0, so it never falls below 0, even for an all-negative series.
                float max = 0;
                float min = int.MaxValue;

                foreach (float value in points)
                {
                    if (value > max)
                    {
                        max = value;
                    }
                    if(value < min)
                    {
                        min = value;
                    }
                }

                path.Reset();
                // Needs at least one point, since points[0] is read directly.
                path.MoveTo(0, points[0]);
                for (int i = 1; i < points.Length; i++)
                {
                    path.LineTo(i, points[i]);
                }

                Matrix matrix = new Matrix();

                matrix.Reset();

                // Width / points.Length is integer division: Width 500 with 7 points gives 71,
                // plus 0.54 at density 2, so 71.54.
                float scaleX = Width / points.Length  + 0.27f * Resources.DisplayMetrics.Density;

                // Negative to flip the y axis; a flat series uses a range of 1. With Height 280,
                // min 10 and max 20 the factor is -20, so 10 lands at 233.3 and 20 at 33.3.
                float scaleY = -Height / (max > min ? max - min : 1) / 1.4f;
                float translateY = -min;
                // PreTranslate runs before the scale, so min maps to 0 before the flip; the last
                // translate then puts min at Height / 1.2.
                matrix.PreTranslate(0, translateY);
                matrix.PostScale(scaleX, scaleY);
                matrix.PostTranslate(0, Height / 1.2f);

                // Copied before path is transformed, so both go through the matrix exactly once;
                // it closes down to value 0 to outline the fill area.
                Path backPath = new Path(path);
                backPath.LineTo(points.Length - 1, 0);
                backPath.LineTo(0, 0);
                backPath.Close();

                backPath.Transform(matrix);
                Drawable drawable = ContextCompat.GetDrawable(Context, Resource.Drawable.gradient_up_0_transparent);
                if (drawable != null)
                {
                    // Restoring afterwards keeps the clip from cutting off the stroke drawn later.
                    int state = canvas.Save();
                    canvas.ClipPath(backPath);
                    drawable.SetBounds(0, Top, Right, (int)(Bottom / 1.13f));
                    drawable.Draw(canvas);
                    canvas.RestoreToCount(state);
                }

                path.Transform(matrix);

                Paint paint = new Paint(PaintFlags.AntiAlias);
                paint.Color = Color.White;
                paint.StrokeWidth = 2;
                paint.SetStyle(Paint.Style.Stroke);
                paint.SetPathEffect(new CornerPathEffect(5));
                canvas.DrawPath(path, paint);
            }
            else
            {
                base.OnDraw(canvas);
            }
        }
    }
}
