// The app's own custom views and drawable that the first commit uses (by class and in layouts) but does not declare.
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace bridarex
{
    /// <summary>Three marks of which the first "importance" are lit: 1 low, 2 medium, 3 high.</summary>
    public partial class ImportantView : Android.Views.View
    {
        public int Importance { get; private set; }
        public ImportantView(Context context) : base(context) { }
        public ImportantView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void setImportance(int importance)
        {
            Importance = importance;
            Invalidate();
        }

        protected override void OnDraw(Canvas canvas)
        {
            var paint = new Paint { AntiAlias = true, Color = Color.Argb(255, 229, 57, 53) };
            float r = Height / 2f;
            for (int i = 0; i < 3; i++)
            {
                paint.Alpha = i < Importance ? 255 : 60;
                canvas.DrawCircle(r + i * 3 * r, r, r, paint);
            }
        }
    }

    /// <summary>An indicator's legend swatch: up to three named line colours, drawn as stripes.</summary>
    public partial class ImageViewWithColors : ImageView
    {
        public Color color1, color2, color3;
        public string name1, name2, name3;
        public ImageViewWithColors(Context context) : base(context) { }
        public ImageViewWithColors(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            var colors = new[] { (color1, name1), (color2, name2), (color3, name3) };
            int count = Array.FindLastIndex(colors, c => c.Item2 != null) + 1;
            var paint = new Paint { AntiAlias = true, StrokeWidth = Height / 6f };
            for (int i = 0; i < count; i++)
            {
                paint.Color = colors[i].Item1;
                float y = Height * (i + 1) / (count + 1f);
                canvas.DrawLine(0, y, Width, y, paint);
            }
        }
    }

    /// <summary>A round colour swatch filling its bounds; the colour pickers read the colour back.</summary>
    public partial class ColorCircleDrawable : Drawable
    {
        readonly Color color;
        public ColorCircleDrawable(Color color) { this.color = color; }
        public Color getColor() => color;

        public override void Draw(Canvas canvas)
        {
            var b = Bounds;
            canvas.DrawCircle((b.Left + b.Right) / 2f, (b.Top + b.Bottom) / 2f, Math.Min(b.Right - b.Left, b.Bottom - b.Top) / 2f,
                new Paint { AntiAlias = true, Color = color, Alpha = Alpha });
        }
    }

    /// <summary>The pattern filter's tab strip (a TabLayout named in its layout).</summary>
    public partial class CustomTablLayout : Google.Android.Material.Tabs.TabLayout
    {
        public CustomTablLayout(Context context) : base(context) { }
        public CustomTablLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}

namespace XamarinAndroidPhotoViewer
{
    /// <summary>The full-screen photo: a vertical swipe of a fifth of its height closes the screen through its closer.</summary>
    public partial class PhotoView : ImageView
    {
        bridarex.IClose closer;
        float downY;
        public PhotoView(Context context) : base(context) { }
        public PhotoView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public void SetCloser(bridarex.IClose closer) => this.closer = closer;

        public override bool OnTouchEvent(Android.Views.MotionEvent e)
        {
            if (e.Action == Android.Views.MotionEventActions.Down) downY = e.GetY();
            else if (e.Action == Android.Views.MotionEventActions.Up && Math.Abs(e.GetY() - downY) > Math.Max(100, Height / 5))
                closer?.Close();
            return true;
        }
    }

    /// <summary>The photo viewer's fling scroller over an OverScroller.</summary>
    public partial class GingerScroller
    {
        protected OverScroller mScroller;
        public GingerScroller(Context context) { mScroller = new OverScroller(context); }
        public virtual bool ComputeScrollOffset() => mScroller.ComputeScrollOffset();
    }
}
