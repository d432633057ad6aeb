// Stand-in for Android.Content: Context, Intent, IntentFilter, shared preferences, broadcast receivers, clipboard.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Newtonsoft.Json.Linq;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string ConnectivityService = "connectivity", NotificationService = "notification", AlarmService = "alarm",
            ClipboardService = "clipboard", InputMethodService = "input_method", VibratorService = "vibrator",
            LayoutInflaterService = "layout_inflater", ActivityService = "activity";

        int themeId;
        Resources.Theme theme;

        public virtual Resources Resources => Resources.System;
        public virtual Resources.Theme Theme => theme ??= new Resources.Theme(themeId);
        public virtual void SetTheme(int resid) { themeId = resid; theme = null; }

        public virtual Context ApplicationContext => Host.EnsureApplication();
        public AssetManager Assets { get; } = new AssetManager();
        public virtual string PackageName => Host.PackageName;
        public virtual PackageManager PackageManager => PackageManager.Instance;

        readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object>();

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            lock (services) return SystemService(name);
        }

        Java.Lang.Object SystemService(string name)
        {
            if (services.TryGetValue(name, out var s)) return s;
            s = name switch
            {
                ConnectivityService => new Net.ConnectivityManager(),
                NotificationService => new NotificationManager(),
                AlarmService => new AlarmManager(this),
                ClipboardService => new ClipboardManager(),
                VibratorService => new Vibrator(),
                ActivityService => new ActivityManager(),
                // owned by the views stand-in; looked up by name so that this file does not depend on its members
                InputMethodService => Create("Android.Views.InputMethods.InputMethodManager"),
                LayoutInflaterService => (Java.Lang.Object)typeof(Context).Assembly.GetType("Android.Views.LayoutInflater")?.GetMethod("From", new[] { typeof(Context) })?.Invoke(null, new object[] { this }),
                _ => null,
            };
            if (s != null) services[name] = s;
            return s;
        }

        static Java.Lang.Object Create(string typeName)
        {
            var t = typeof(Context).Assembly.GetType(typeName);
            return t == null ? null : (Java.Lang.Object)Activator.CreateInstance(t, true);
        }

        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => Resources.GetDrawable(id);

        /// <summary>
        /// The mode argument is ignored in this stub, so a name always gives the same preferences
        /// object, unlike Android, where some modes are rejected.
        /// </summary>
        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferences.Get(name);

        public string GetString(int resId) => Resources.GetString(resId);

        public virtual void StartActivity(Intent intent) => Activity.Launch(this, intent, -1, null);
        public virtual void StartActivity(Type type) => StartActivity(new Intent(this, type));

    }

    public partial class ContextWrapper
    {
        /// <summary>Activities, services and the application stand on their own here: their base context is themselves.</summary>
        public Context BaseContext => this;
    }

    public enum TrimMemory { RunningModerate = 5, RunningLow = 10, RunningCritical = 15, UiHidden = 20, Background = 40, Moderate = 60, Complete = 80 }

    public enum FileCreationMode { Private = 0, Append = 32768 }

    [Flags]
    public enum ActivityFlags
    {
        NoHistory = 0x40000000, MultipleTask = 0x08000000, NewTask = 0x10000000, ClearTop = 0x04000000, NewDocument = 0x00080000,
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW", ActionSend = "android.intent.action.SEND", ExtraText = "android.intent.extra.TEXT";

        Bundle extras;

        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(string action, Net.Uri uri) { Action = action; Data = uri; }
        /// <summary>
        /// The context argument is ignored in this stub; the intent keeps only the target type,
        /// with no package name.
        /// </summary>
        public Intent(Context packageContext, Type type) { ComponentType = type; }
        public Intent(Intent o) { Action = o.Action; Data = o.Data; Type = o.Type; Flags = o.Flags; ComponentType = o.ComponentType; if (o.extras != null) extras = new Bundle(o.extras); }

        public string Action { get; set; }
        public Net.Uri Data { get; set; }
        public string Type { get; set; }
        public ActivityFlags Flags { get; set; }
        /// <summary>The class the intent names (explicit intent), or null.</summary>
        public Type ComponentType { get; set; }

        Bundle E => extras ??= new Bundle();

        public Intent SetData(Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }

        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, long value) { E.PutLong(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public Intent PutExtra(string name, float value) { E.PutFloat(name, value); return this; }
        public Intent PutExtra(string name, double value) { E.PutDouble(name, value); return this; }

        public string GetStringExtra(string name) => extras?.GetString(name);
        public int GetIntExtra(string name, int defaultValue) => extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        public float GetFloatExtra(string name, float defaultValue) => extras == null ? defaultValue : extras.GetFloat(name, defaultValue);

        /// <summary>
        /// In this stub the chooser is just a copy of the target and the title is dropped, unlike
        /// Android, which returns a new chooser intent that wraps the target.
        /// </summary>
        public static Intent CreateChooser(Intent target, string title) => new Intent(target);
    }

    public abstract partial class BroadcastReceiver
    {
        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class BroadcastReceiverAttribute : Attribute
    {
    }

    public partial class ActivityNotFoundException : Java.Lang.RuntimeException { }

    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; }
    }

    public partial class ClipData : Java.Lang.Object
    {
        public string Label { get; private set; }
        public string Text { get; private set; }
        public static ClipData NewPlainText(string label, string text) => new ClipData { Label = label, Text = text };
    }

    public partial class ClipboardManager : Java.Lang.Object
    {
        public ClipData PrimaryClip { get; set; }
    }

    public partial interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        ICollection<string> GetStringSet(string key, ICollection<string> defValues);
    }

    public partial interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
        void Apply();
    }

    /// <summary>Preferences of one name, kept in memory and in &lt;ANDROID_DATA_DIR&gt;/shared_prefs/&lt;name&gt;.json.</summary>
    sealed partial class SharedPreferences : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferences> all = new Dictionary<string, SharedPreferences>();

        public static string Folder => Path.Combine(Environment.GetEnvironmentVariable("ANDROID_DATA_DIR") is string d && d != "" ? d : Path.Combine(AppContext.BaseDirectory, "data"), "shared_prefs");

        internal static SharedPreferences Get(string name)
        {
            lock (all)
            {
                if (all.TryGetValue(name, out var p)) return p;
                p = new SharedPreferences { file = Path.Combine(Folder, name + ".json") };
                if (File.Exists(p.file)) p.map = JObject.Parse(File.ReadAllText(p.file));
                return all[name] = p;
            }
        }

        string file;
        JObject map = new JObject();

        /// <summary>
        /// A stored value of another type is converted here, so an int can be read as a string,
        /// unlike Android, which throws a ClassCastException.
        /// </summary>
        T Read<T>(string key, T defValue) { lock (this) return map.TryGetValue(key, out var t) && t.Type != JTokenType.Null ? t.ToObject<T>() : defValue; }

        public ISharedPreferencesEditor Edit() => new Editor(this);
        public string GetString(string key, string defValue) => Read(key, defValue);
        public int GetInt(string key, int defValue) => Read(key, defValue);
        public float GetFloat(string key, float defValue) => Read(key, defValue);
        public bool GetBoolean(string key, bool defValue) => Read(key, defValue);
        public ICollection<string> GetStringSet(string key, ICollection<string> defValues) => Read<string[]>(key, null) ?? defValues;

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferences owner;
            readonly List<Action<JObject>> changes = new List<Action<JObject>>();
            public Editor(SharedPreferences owner) { this.owner = owner; }
            ISharedPreferencesEditor Put(string key, JToken value) { changes.Add(m => m[key] = value); return this; }
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
                public ISharedPreferencesEditor PutFloat(string key, float value) => Put(key, value);
            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutStringSet(string key, ICollection<string> values) => Put(key, values == null ? JValue.CreateNull() : new JArray(values.ToArray()));
            public ISharedPreferencesEditor Remove(string key) { changes.Add(m => m.Remove(key)); return this; }
                /// <summary>
                /// In this stub Apply writes to disk synchronously, as Commit does, unlike Android,
                /// which writes to disk in the background.
                /// </summary>
                public void Apply() => Commit();
            /// <summary>
            /// In this stub a failed write throws rather than returning false.
            /// </summary>
            public bool Commit()
            {
                lock (owner)
                {
                    foreach (var c in changes) c(owner.map);
                    changes.Clear();
                    Directory.CreateDirectory(Path.GetDirectoryName(owner.file));
                    File.WriteAllText(owner.file, owner.map.ToString());
                }
                return true;
            }
        }
    }
}
