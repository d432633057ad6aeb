// Stand-in for AndroidX.AppCompat.App, AndroidX.Core.App (notifications), AndroidX.Core.Content, AndroidX.Core.Text,
// AndroidX.Preference, and AppCompat's own attribute ids (AndroidX.AppCompat.Resource).
using Android.App;
using Android.Content;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatDelegate : Java.Lang.Object
    {
        public const int ModeNightFollowSystem = -1, ModeNightAutoBattery = 3, ModeNightNo = 1, ModeNightYes = 2;
        /// <summary>
        /// Setting it only stores the value; AppCompat would also reapply the mode to running
        /// activities.
        /// </summary>
        public static int DefaultNightMode { get; set; } = ModeNightFollowSystem;
        public static bool CompatVectorFromResourcesEnabled { get; set; }
    }
}

namespace AndroidX.AppCompat.App
{
    public partial class AppCompatDialog
    {
        public AppCompatDialog(Context context) : base(context) { }
    }
}

namespace AndroidX.AppCompat
{
    /// <summary>The AppCompat library's resource ids, resolved through the app's resource table.</summary>
    public partial class Resource
    {
        public partial class Attribute
        {
            public static int selectableItemBackgroundBorderless => ResourceTable.Id("attr", "selectableItemBackgroundBorderless");
        }
    }
}

namespace Android
{
    /// <summary>The framework's own resource ids that the app names.</summary>
    public partial class Resource
    {
        public partial class Attribute { public const int StateEnabled = 16842910, StateChecked = 16842912; }
        public partial class Layout { public const int SimpleSpinnerItem = 17367048, SimpleSpinnerDropDownItem = 17367049; }
    }
}

namespace AndroidX.Core.App
{
    public partial class NotificationCompat : Java.Lang.Object
    {
        public partial class Builder : Java.Lang.Object
        {
            readonly Notification n = new Notification();
            public Builder(Context context) { }
            public Builder(Context context, string channelId) { n.ChannelId = channelId; }
            public Builder SetContentTitle(string title) { n.Title = title; return this; }
            public Builder SetContentText(string text) { n.Text = text; return this; }
            public Builder SetTicker(string tickerText) { n.Ticker = tickerText; return this; }
            public Builder SetSmallIcon(int icon) { n.SmallIcon = icon; return this; }
            /// <summary>
            /// The bitmap is dropped here, so the built notification has no large icon, unlike
            /// NotificationCompat.
            /// </summary>
            public Builder SetLargeIcon(Android.Graphics.Bitmap icon) => this;
            public Builder SetContentIntent(PendingIntent intent) { n.ContentIntent = intent; return this; }
            public Builder SetDefaults(int defaults) { n.Defaults = defaults; return this; }
            public Builder SetWhen(long when) { n.When = when; return this; }
            public Builder SetAutoCancel(bool autoCancel) { n.AutoCancel = autoCancel; return this; }
            /// <summary>
            /// Each call returns the same Notification object, so setters used after Build also
            /// change notifications already built; NotificationCompat builds a new one each time.
            /// </summary>
            public Notification Build() => n;
        }
    }

    public partial class NotificationManagerCompat : Java.Lang.Object
    {
        static readonly NotificationManager manager = new NotificationManager();
        public static NotificationManagerCompat From(Context context) => new NotificationManagerCompat();
        public void Notify(int id, Notification notification) => manager.Notify(id, notification);
    }
}

namespace AndroidX.Core.Content
{
    public partial class ContextCompat : Java.Lang.Object
    {
        public static int GetColor(Context context, int id) => context.Resources.GetColor(id);
        public static Android.Graphics.Drawables.Drawable GetDrawable(Context context, int id) => context.GetDrawable(id);
    }
}

namespace AndroidX.Core.Text
{
    public partial class HtmlCompat : Java.Lang.Object
    {
        public const int FromHtmlModeLegacy = 0;
        public static Android.Text.ISpanned FromHtml(string source, int flags) => Android.Text.Html.FromHtml(source, (Android.Text.FromHtmlOptions)flags);
    }
}

namespace AndroidX.Preference
{
    public partial class PreferenceManager : Java.Lang.Object
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context) => context.GetSharedPreferences(Host.PackageName + "_preferences", FileCreationMode.Private);
    }
}
