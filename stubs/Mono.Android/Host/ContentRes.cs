// Stand-in for Android.Content.Res: Resources (values from the resource table), themes, configuration, colour state lists.
using System;
using System.Globalization;
using System.Linq;
using Android.Runtime;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        /// <summary>The one set of resources of the app.</summary>
        public static Resources System { get; } = new Resources();

        public Configuration Configuration { get; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics => Android.Util.DisplayMetrics.Device;

        public void UpdateConfiguration(Configuration config, Android.Util.DisplayMetrics metrics)
        {
            // The display metrics argument is ignored in this stub, and only the configuration
            // values are copied.
            if (config != null && config != Configuration) Configuration.SetTo(config);
        }

        static string Must(int id, string value) => value ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));

        public string GetString(int id) => Must(id, ResourceTable.ResolveReference(ResourceTable.Value("string", ResourceTable.Name(id))));
        public string GetText(int id) => GetString(id);
        public string[] GetStringArray(int id) => ResourceTable.Array(id) ?? throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        public int GetInteger(int id) => int.TryParse(ResourceTable.ResolveReference(ResourceTable.Value(id)), NumberStyles.Integer, CultureInfo.InvariantCulture, out int n) ? n : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        public float GetFloat(int id) => float.TryParse(ResourceTable.ResolveReference(ResourceTable.Value(id)), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
        public float GetDimension(int id) => ResourceTable.Dimension(Must(id, ResourceTable.Value(id)));
        public int GetDimensionPixelOffset(int id) => (int)GetDimension(id);
        public int GetColor(int id) => ResourceTable.Color(Must(id, ResourceTable.Value(id)));

        /// <summary>Art is not shipped: a drawable that only knows its id.</summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.ResourceDrawable(id);
        /// <summary>
        /// The theme is ignored here.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id, Theme theme) => GetDrawable(id);

        /// <summary>
        /// The defPackage argument is ignored in this stub.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage) => ResourceTable.Id(defType, name);

        public partial class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException() { }
            public NotFoundException(string name) : base(name) { }
        }

        /// <summary>A theme: a style of values/styles.xml (set by Context.SetTheme) read with its parents.</summary>
        public partial class Theme : Java.Lang.Object
        {
            internal Theme(int styleId) { StyleId = styleId; }
            public int StyleId { get; }

            string Item(int attrId) => ResourceTable.StyleItem(StyleId, ResourceTable.Name(attrId));

            public bool ResolveAttribute(int resid, Android.Util.TypedValue outValue, bool resolveRefs)
            {
                string value = Item(resid);
                for (int depth = 0; value != null && value.StartsWith("?") && depth < 8; depth++)
                    value = Item(ResourceTable.IdOf(value.StartsWith("?attr/") ? value : "?attr/" + value.Substring(1)));
                if (value == null) return false;
                string kind = value.StartsWith("@") ? value.Substring(1, value.IndexOf('/') > 0 ? value.IndexOf('/') - 1 : value.Length - 1) : null;
                outValue.ResourceId = kind == null ? 0 : ResourceTable.IdOf(value);
                string text = ResourceTable.ResolveReference(value);
                outValue.String = text;
                if (text.StartsWith("#")) outValue.Data = ResourceTable.Color(text);
                else if (kind == "dimen" || (text.Length > 0 && char.IsDigit(text[0]) && text.Any(char.IsLetter))) outValue.Data = (int)ResourceTable.Dimension(text);
                else if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int n)) outValue.Data = n;
                else if (text == "true" || text == "false") outValue.Data = text == "true" ? 1 : 0;
                else outValue.Data = outValue.ResourceId;
                return true;
            }

            public TypedArray ObtainStyledAttributes(int[] attrs) => new TypedArray(attrs.Select(a => Item(a)).ToArray());
        }
    }

    public partial class TypedArray : Java.Lang.Object
    {
        readonly string[] values;
        internal TypedArray(string[] values) { this.values = values; }
        public int GetResourceId(int index, int defValue) => index < values.Length && ResourceTable.IdOf(values[index]) is int id && id != 0 ? id : defValue;
        /// <summary>
        /// Recycle does nothing in this stub, so the array stays usable afterwards, unlike Android,
        /// which returns it to a pool.
        /// </summary>
        public void Recycle() { }
    }

    public partial class Configuration : Java.Lang.Object
    {
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public UiMode UiMode { get; set; } = UiMode.NightNo;
        public int ScreenWidthDp { get; set; } = 411;
        public void SetLocale(Java.Util.Locale loc) => Locale = loc;
        internal void SetTo(Configuration o) { Locale = o.Locale; Orientation = o.Orientation; UiMode = o.UiMode; ScreenWidthDp = o.ScreenWidthDp; }
    }

    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    [Flags]
    public enum UiMode { NightNo = 0x10, NightYes = 0x20, NightMask = 0x30 }

    /// <summary>Assets (fonts) are not shipped.</summary>
    public partial class AssetManager : Java.Lang.Object { }

    public partial class ColorStateList : Java.Lang.Object
    {
        public ColorStateList() { }
        /// <summary>
        /// In this stub the default colour is always the last colour, unlike Android, which takes
        /// the colour of the first empty state set, or else the first colour.
        /// </summary>
        public ColorStateList(int[][] states, int[] colors) { States = states; Colors = colors; DefaultColor = colors.Length > 0 ? colors[colors.Length - 1] : 0; }
        public int[][] States { get; }
        public int[] Colors { get; }
        public int DefaultColor { get; private set; }
        public static ColorStateList ValueOf(Android.Graphics.Color color) => new ColorStateList { DefaultColor = color.ToArgb() };
    }
}
