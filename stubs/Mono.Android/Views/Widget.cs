// Stand-in for Android.Widget of Mono.Android: text, image, layout and list widgets as property holders.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
    public enum LayoutRules { LeftOf = 0, RightOf = 1, Above = 2, Below = 3, AlignTop = 6, AlignBottom = 8, AlignParentLeft = 9, AlignParentTop = 10, AlignParentRight = 11, AlignParentBottom = 12, CenterInParent = 13, CenterHorizontal = 14, CenterVertical = 15 }
    public enum ToastLength { Short = 0, Long = 1 }
    public enum ScrollState { Idle = 0, TouchScroll = 1, Fling = 2 }

    public partial class TextView : View
    {
        public enum BufferType { Normal = 0, Spannable = 1, Editable = 2 }
        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Views.InputMethods.ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; } public Views.InputMethods.ImeAction ActionId { get; } public KeyEvent Event { get; }
        }
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        Java.Lang.ICharSequence text = new Java.Lang.String("");
        public Java.Lang.ICharSequence TextFormatted { get => text; set => SetText(value, BufferType.Normal); }
        public string Text { get => text.ToString(); set => SetText(new Java.Lang.String(value ?? ""), BufferType.Normal); }
        public void SetText(string value, BufferType type) => Text = value;
        public void SetText(Java.Lang.ICharSequence value, BufferType type)
        {
            var old = text; string before = old.ToString();
            value ??= new Java.Lang.String("");
            text = value;
            TextChanged?.Invoke(this, new TextChangedEventArgs(value, 0, before.Length, value.Length()));
        }
        public void SetText(int resid) => Text = Context.GetString(resid);
        public void Append(string value) => Text += value;
        public void Append(Java.Lang.ICharSequence value) => TextFormatted = new SpannableStringBuilder(text).Append(value);
        public float TextScaleX { get; set; } = 1f;
        public int CompoundDrawablePadding { get; set; }
        public bool LinksClickable { get; set; } = true;
        public Text.Util.MatchOptions AutoLinkMask { get; set; }
        public int Length() => text.Length();
        public event EventHandler<TextChangedEventArgs> TextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;
        public bool OnEditorAction(Views.InputMethods.ImeAction actionCode)
        {
            if (EditorAction == null) return false;
            var a = new EditorActionEventArgs(true, actionCode, null); EditorAction(this, a); return a.Handled;
        }

        public string Hint { get; set; }
        Content.Res.ColorStateList textColors;
        public Content.Res.ColorStateList TextColors { get => textColors ??= Content.Res.ColorStateList.ValueOf(new Color(CurrentTextColor)); private set => textColors = value; }
        public int CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) { CurrentTextColor = color; TextColors = Content.Res.ColorStateList.ValueOf(color); }
        public void SetTextColor(Content.Res.ColorStateList colors) { TextColors = colors; CurrentTextColor = colors?.DefaultColor ?? CurrentTextColor; }
        /// <summary>
        /// Assigning TextSize stores the number as given, while in Mono.Android the setter takes
        /// scaled pixels and the getter returns pixels; here only SetTextSize(unit, size) converts,
        /// and the default of 14 is used as is.
        /// </summary>
        public float TextSize { get; set; } = 14f;
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = unit == ComplexUnitType.Px ? size : TypedValue.ApplyDimension(unit, size, DisplayMetrics.Device);
        public Typeface Typeface { get; set; }
        public GravityFlags Gravity { get; set; }
        public TextUtils.TruncateAt Ellipsize { get; set; }
        /// <summary>
        /// Single-line mode is ignored in this stub, while Android's SetSingleLine changes how the
        /// text is laid out and edited.
        /// </summary>
        public void SetSingleLine(bool singleLine) { }
        /// <summary>
        /// Line spacing is ignored in this stub, while Android applies it to the text layout.
        /// </summary>
        public void SetLineSpacing(float add, float mult) { }
        public Text.Method.IMovementMethod MovementMethod { get; set; }
        public Paint Paint { get; } = new Paint();
        public Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];
        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) => CompoundDrawables = new[] { left, top, right, bottom };
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) =>
            CompoundDrawables = new Drawable[] { left == 0 ? null : new ResourceDrawable(left), top == 0 ? null : new ResourceDrawable(top), right == 0 ? null : new ResourceDrawable(right), bottom == 0 ? null : new ResourceDrawable(bottom) };
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// The cursor is not moved in this stub, while Android's EditText places the selection at
        /// that index.
        /// </summary>
        public void SetSelection(int index) { }
    }
    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public abstract partial class CompoundButton : Button
    {
        public partial class CheckedChangeEventArgs : EventArgs { public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; } public bool IsChecked { get; } }
        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        bool isChecked;
        public virtual bool Checked { get => isChecked; set { if (isChecked == value) return; isChecked = value; CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value)); } }
        public void SetChecked(bool value) => Checked = value;
        public virtual void Toggle() => Checked = !Checked;
        public override bool PerformClick() { Toggle(); return base.PerformClick(); }
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
    }
    public partial class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context) { }
        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public override void Toggle() { if (!Checked) Checked = true; }
    }
    public partial class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class ImageView : View
    {
        public sealed partial class ScaleType : Java.Lang.Object { public static readonly ScaleType FitXy = new ScaleType(), FitCenter = new ScaleType(), CenterCrop = new ScaleType(), CenterInside = new ScaleType(), Center = new ScaleType(), Matrix = new ScaleType(); }
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        // What was set last, as recorded: a resource id, a drawable or a bitmap.
        public int ImageResource { get; private set; }
        public Bitmap ImageBitmap { get; private set; }
        public Drawable Drawable { get; private set; }
        public virtual void SetImageResource(int resId) { ImageResource = resId; ImageBitmap = null; Drawable = resId == 0 ? null : new ResourceDrawable(resId); }
        public virtual void SetImageDrawable(Drawable drawable) { ImageResource = (drawable as ResourceDrawable)?.Id ?? 0; ImageBitmap = (drawable as BitmapDrawable)?.Bitmap; Drawable = drawable; }
        public virtual void SetImageBitmap(Bitmap bm) { ImageResource = 0; ImageBitmap = bm; Drawable = bm == null ? null : new BitmapDrawable(null, bm); }
        public Content.Res.ColorStateList ImageTintList { get; set; }
        public ColorFilter ColorFilter { get; private set; }
        public void SetColorFilter(ColorFilter cf) => ColorFilter = cf;
        /// <summary>
        /// The scale type is ignored in this stub, while Android's ImageView stores it and uses it
        /// to fit the drawable.
        /// </summary>
        public void SetScaleType(ScaleType value) { }
        /// <summary>
        /// Ignored in this stub, while Android's ImageView resizes its bounds to keep the
        /// drawable's aspect ratio.
        /// </summary>
        public void SetAdjustViewBounds(bool adjustViewBounds) { }
    }
    public partial class AbsoluteLayout : ViewGroup
    {
        public AbsoluteLayout(Context context) : base(context) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AbsoluteLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    public partial class FrameLayout : ViewGroup
    {
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        internal override ViewGroup.LayoutParams CreateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }
    public partial class LinearLayout : ViewGroup
    {
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public Orientation Orientation { get; set; }
        public void SetGravity(GravityFlags gravity) => Gravity = gravity;
        public GravityFlags Gravity { get; private set; }
        internal override ViewGroup.LayoutParams CreateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }
    public partial class RelativeLayout : ViewGroup
    {
        public new partial class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }
            readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();
            public void AddRule(LayoutRules verb) => rules[verb] = -1;
            public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
            public void RemoveRule(LayoutRules verb) => rules.Remove(verb);
            public int[] GetRules() { var r = new int[22]; foreach (var kv in rules) r[(int)kv.Key] = kv.Value; return r; }
        }
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// Gravity is ignored in this stub, while Android's RelativeLayout positions its children
        /// by it.
        /// </summary>
        public void SetGravity(GravityFlags gravity) { }
        internal override ViewGroup.LayoutParams CreateLayoutParams(int width, int height) => new LayoutParams(width, height);
    }
    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        /// <summary>
        /// The view jumps to the position at once, while Android's ScrollView animates there.
        /// </summary>
        public void SmoothScrollTo(int x, int y) => ScrollTo(x, y);
    }

    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context) : base(context) { }
        public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        int progress;
        public int Max { get; set; } = 100;
        public virtual int Progress { get => progress; set => SetProgress(value, false); }
        internal virtual void SetProgress(int value, bool fromUser) => progress = Math.Max(0, Math.Min(Max, value));
        public Drawable ProgressDrawable { get; set; }
    }
    public abstract partial class AbsSeekBar : ProgressBar
    {
        protected AbsSeekBar(Context context) : base(context) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }
    public partial class SeekBar : AbsSeekBar
    {
        public partial class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) { SeekBar = seekBar; Progress = progress; FromUser = fromUser; }
            public SeekBar SeekBar { get; } public int Progress { get; } public bool FromUser { get; }
        }
        public SeekBar(Context context) : base(context) { }
        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public SeekBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;
        internal override void SetProgress(int value, bool fromUser)
        {
            int old = Progress; base.SetProgress(value, fromUser);
            if (old != Progress) ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, Progress, fromUser));
        }
        // As a user's drag to that value.
        public void Drag(int value) => SetProgress(value, true);
    }

    public partial interface IAdapter : IJavaObject { int Count { get; } Java.Lang.Object GetItem(int position); long GetItemId(int position); View GetView(int position, View convertView, ViewGroup parent); }
    public partial interface IListAdapter : IAdapter { }
    public partial interface ISpinnerAdapter : IAdapter { }
    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal event Action Changed;
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }
    public abstract partial class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => JavaObjectOf(this[position]);
        static Java.Lang.Object JavaObjectOf(object value) => value as Java.Lang.Object ?? (value == null ? null : new Java.Lang.String(value.ToString()));
    }
    // An adapter over items: each row is the layout given, its TextView (or the text view with the given id) showing the item.
    public partial class ArrayAdapter : BaseAdapter
    {
        readonly Context context; readonly int resource; readonly System.Collections.IList items; int dropDownResource;
        public ArrayAdapter(Context context, int textViewResourceId, System.Collections.IList objects) { this.context = context; resource = textViewResourceId; items = objects; }
        public ArrayAdapter(Context context, int textViewResourceId, Java.Lang.Object[] objects) : this(context, textViewResourceId, (System.Collections.IList)objects) { }
        public static ArrayAdapter CreateFromResource(Context context, int textArrayResId, int textViewResId) =>
            new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));
        public Context Context => context;
        public override int Count => items.Count;
        public override Java.Lang.Object GetItem(int position) => items[position] as Java.Lang.Object ?? new Java.Lang.String(items[position]?.ToString() ?? "");
        public override long GetItemId(int position) => position;
        /// <summary>
        /// Items are matched by their ToString text, so two items with the same text give the first
        /// one's position, while Android's ArrayAdapter looks the item itself up in its list.
        /// </summary>
        public int GetPosition(Java.Lang.Object item) { for (int i = 0; i < items.Count; i++) if (Equals(items[i]?.ToString(), item?.ToString())) return i; return -1; }
        public void SetDropDownViewResource(int resource) => dropDownResource = resource;
        public override View GetView(int position, View convertView, ViewGroup parent) => RowView(resource, position, convertView, parent);
        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => RowView(dropDownResource == 0 ? resource : dropDownResource, position, convertView, parent);
        View RowView(int layout, int position, View convertView, ViewGroup parent)
        {
            // a framework row layout (android.R.layout.simple_spinner_item…) is a plain TextView
            var v = convertView ?? ((layout >> 24) == 0x01 ? new TextView(context) : LayoutInflater.From(context).Inflate(layout, parent, false));
            var tv = v as TextView ?? FirstText(v);
            if (tv != null) tv.Text = items[position]?.ToString();
            return v;
        }
        static TextView FirstText(View v)
        {
            if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) { var t = g.GetChildAt(i) as TextView ?? FirstText(g.GetChildAt(i)); if (t != null) return t; }
            return null;
        }
    }
    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects) { }
        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, (System.Collections.IList)objects) { }
    }

    public abstract partial class AdapterView : ViewGroup
    {
        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) { Parent = parent; View = view; Position = position; Id = id; }
            public AdapterView Parent { get; } public View View { get; } public int Position { get; } public long Id { get; }
        }
        public partial class ItemLongClickEventArgs : ItemSelectedEventArgs
        {
            public ItemLongClickEventArgs(bool handled, AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { Handled = handled; }
            public bool Handled { get; set; }
        }
        protected AdapterView(Context context) : base(context) { }
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AdapterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;
        public event EventHandler<ItemLongClickEventArgs> ItemLongClick;
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public partial class ItemClickEventArgs : ItemSelectedEventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
        IAdapter adapter; int selected = -1;
        public IAdapter RawAdapter { get => adapter; set { adapter = value; Rebuild(); } }
        public Java.Lang.Object SelectedItem => adapter != null && selected >= 0 && selected < adapter.Count ? adapter.GetItem(selected) : null;
        // Every item gets its row view (nothing is recycled); a spinner selects its first item, told on the UI queue.
        internal virtual void Rebuild()
        {
            RemoveAllViews();
            if (adapter == null) return;
            if (adapter is BaseAdapter b) { b.Changed -= Rebuild; b.Changed += Rebuild; }
            for (int i = 0; i < adapter.Count; i++)
            {
                var row = adapter.GetView(i, null, this); int position = i;
                row.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this, row, position, adapter.GetItemId(position)));
                AddView(row);
            }
            if (this is Spinner && adapter.Count > 0 && selected < 0) SetSelection(0);
        }
        public virtual void SetSelection(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count) return;
            bool changed = position != selected; selected = position;
            if (changed && ItemSelected != null) Android.App.Host.Post(() => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, GetChildAt(position), position, adapter.GetItemId(position))));
        }
    }
    public abstract partial class AbsListView : AdapterView
    {
        public partial interface IOnScrollListener : IJavaObject { void OnScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount); void OnScrollStateChanged(AbsListView view, ScrollState scrollState); }
        protected AbsListView(Context context) : base(context) { }
        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
    public partial class ListView : AbsListView
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public IListAdapter Adapter { get => RawAdapter as IListAdapter; set => RawAdapter = value; }
    }
    public abstract partial class AbsSpinner : AdapterView
    {
        protected AbsSpinner(Context context) : base(context) { }
        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected AbsSpinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
        public ISpinnerAdapter Adapter { get => RawAdapter as ISpinnerAdapter; set => RawAdapter = value; }
    }
    public partial class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context) { }
        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Spinner(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }
    }

    // Toasts shown are recorded in Toast.Shown (the first text of their view, in order).
    public partial class Toast : Java.Lang.Object
    {
        public static readonly List<string> Shown = new List<string>();
        public Toast(Context context) { }
        public View View { get; set; }
        public ToastLength Duration { get; set; }
        /// <summary>
        /// Gravity and offsets are ignored in this stub, while Android places the toast by them.
        /// </summary>
        public void SetGravity(GravityFlags gravity, int xOffset, int yOffset) { }
        public void Show() => Shown.Add(TextOf(View));
        static string TextOf(View v) { if (v is TextView t) return t.Text; if (v is ViewGroup g) for (int i = 0; i < g.ChildCount; i++) if (TextOf(g.GetChildAt(i)) is string s) return s; return null; }
        /// <summary>
        /// Cancel does nothing here, so Shown keeps the entry, while Android's Toast hides the
        /// toast or stops it from showing.
        /// </summary>
        public void Cancel() { }
    }
}

namespace Android.Widget
{
    // Nothing scrolls here, so a fling is always finished.
    public partial class OverScroller : Java.Lang.Object
    {
        public OverScroller(Android.Content.Context context) { }
        public bool ComputeScrollOffset() => false;
    }
}

// The app names this namespace in a using directive only.
namespace Android.Widget.Inline { public partial class InlinePresentationSpec : Java.Lang.Object { } }
