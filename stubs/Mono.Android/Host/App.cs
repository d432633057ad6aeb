// Stand-in for Android.App: Activity (lifecycle on the host's stack), Application, Service, Dialog, AlertDialog,
// PendingIntent, AlarmManager, notifications, and the manifest attributes ([Activity], [Service], [IntentFilter]).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public partial class Activity
    {
        Window window;
        public Window Window => window ??= new Window(this);
        public Intent Intent { get; set; }
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public IWindowManager WindowManager => Window.WindowManager;
        public View CurrentFocus => Window.CurrentFocus;
        public ScreenOrientation RequestedOrientation { get; set; }

        // who started this activity for a result, and what it gives back
        internal Activity Caller;
        internal AndroidX.Fragment.App.Fragment CallerFragment;
        internal int RequestCode = -1;
        internal Result ResultCodeSet = Result.Canceled;
        internal Intent ResultDataSet;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnBackPressed() => Finish();
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnTrimMemory(TrimMemory level) { }

        /// <summary>0 destroyed/new, 1 created, 2 started, 3 resumed.</summary>
        internal int LifeState;
        internal virtual void LifeChanged() { }
        void Up(int state, Action callback) { callback(); LifeState = state; LifeChanged(); }
        void Down(int state, Action callback) { LifeState = state; LifeChanged(); callback(); }

        /// <summary>
        /// OnCreate always gets a null bundle, so no saved instance state reaches it, unlike
        /// Android when an activity is recreated.
        /// </summary>
        internal void PerformCreate() { Up(1, () => OnCreate(null)); Up(2, OnStart); Up(3, OnResume); }
        internal void PerformPause() => Down(2, OnPause);
        internal void PerformResume() => Up(3, OnResume);
        internal void CallNewIntent(Intent intent) => OnNewIntent(intent);
        internal void PerformRestart() { OnRestart(); Up(2, OnStart); Up(3, OnResume); }
        internal void PerformStop() => Down(1, OnStop);
        internal void PerformDestroy() => Down(0, OnDestroy);

        internal void DeliverResult(Activity finished)
        {
            if (finished.CallerFragment != null) finished.CallerFragment.OnActivityResult(finished.RequestCode, (int)finished.ResultCodeSet, finished.ResultDataSet);
            else OnActivityResult(finished.RequestCode, finished.ResultCodeSet, finished.ResultDataSet);
        }

        public virtual void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(this).Inflate(layoutResID, null));

        public virtual void SetContentView(View view)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            if (view != null) decor.AddView(view);
        }

        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        /// <summary>
        /// Always queued, even when already on the UI thread, whereas Android runs the action at
        /// once in that case.
        /// </summary>
        public void RunOnUiThread(Action action) => Host.Post(action);

        public override void StartActivity(Intent intent) => Launch(this, intent, -1, null);
        public void StartActivityForResult(Intent intent, int requestCode) => Launch(this, intent, requestCode, null);

        /// <summary>Starts the activity an intent names, on the queue like Android does; other intents are only recorded.</summary>
        internal static void Launch(Context from, Intent intent, int requestCode, AndroidX.Fragment.App.Fragment fragment)
        {
            if (intent.ComponentType == null || !intent.ComponentType.IsSubclassOf(typeof(Activity)))
            {
                Host.ExternalIntents.Add(intent);
                return;
            }
            var caller = from as Activity;
            Host.Post(() =>
            {
                var existing = Host.Activities.LastOrDefault(a => a.GetType() == intent.ComponentType);
                // Only the SingleTask launch mode and the ClearTop flag reuse a running instance;
                // for a SingleTop activity already on top a new one is started here, where Android
                // would reuse it.
                bool singleTask = ((ActivityAttribute)Attribute.GetCustomAttribute(intent.ComponentType, typeof(ActivityAttribute)))?.LaunchMode == LaunchMode.SingleTask;
                if (existing != null && (singleTask || (intent.Flags & ActivityFlags.ClearTop) != 0)) Host.BringToFront(existing, intent);
                else Host.Start(intent.ComponentType, intent, a => { a.Caller = caller; a.CallerFragment = fragment; a.RequestCode = requestCode; });
            });
        }

        bool finishing;

        public virtual void Finish()
        {
            if (finishing) return;
            finishing = true;
            Host.Post(() => Host.Finish(this));
        }

        public void SetResult(Result resultCode, Intent data) { ResultCodeSet = resultCode; ResultDataSet = data; }

        public void OverridePendingTransition(int enterAnim, int exitAnim) { }
    }

    public partial class Application
    {
        /// <summary>The application context.</summary>
        public static Context Context { get; internal set; }
        public override Context ApplicationContext => this;
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) { Actions = actions; }
        public string[] Actions { get; }
    }

    public partial class Dialog : Java.Lang.Object
    {
        Window window;
        View content;

        public Dialog(Context context) { Context = context; }
        /// <summary>
        /// The theme id is ignored.
        /// </summary>
        public Dialog(Context context, int themeResId) { Context = context; }

        public Context Context { get; }
        public Window Window => window ??= new Window(Context);
        public bool IsShowing { get; private set; }
        /// <summary>
        /// Only stored: nothing here reads it, whereas Android uses it to let the back key and an
        /// outside touch dismiss the dialog.
        /// </summary>
        public bool Cancelable { get; private set; } = true;
        public event EventHandler DismissEvent;

        public void SetCancelable(bool flag) => Cancelable = flag;
        public void SetContentView(int layoutResID) => SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null));
        public void SetContentView(View view)
        {
            var decor = (ViewGroup)Window.DecorView;
            decor.RemoveAllViews();
            content = view;
            if (view != null) decor.AddView(view);
        }
        public View FindViewById(int id) => Window.DecorView.FindViewById(id);
        public T FindViewById<T>(int id) where T : View => Window.DecorView.FindViewById<T>(id);

        public virtual void Show() { if (IsShowing) return; IsShowing = true; Host.Dialogs.Add(this); }
        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            Host.Dialogs.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Cancelling is just dismissing here; Android would first notify the dialog's cancel
        /// listener, which this stub lacks.
        /// </summary>
        public void Cancel() => Dismiss();
    }

    public partial class AlertDialog : Dialog
    {
        internal AlertDialog(Context context) : base(context) { }
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        /// <summary>The buttons by Android's numbers: -1 positive, -2 negative.</summary>
        public readonly Dictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> Buttons = new Dictionary<int, (string, EventHandler<DialogClickEventArgs>)>();

        /// <summary>What a tap on a button does.</summary>
        public void Click(int which)
        {
            if (Buttons.TryGetValue(which, out var b)) b.Handler?.Invoke(this, new DialogClickEventArgs(which));
            Dismiss();
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;
            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder(Context context, int themeResId) : this(context) { }
            public Builder SetTitle(string title) { dialog.Title = title; return this; }
            public Builder SetMessage(string message) { dialog.Message = message; return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-1] = (text, handler); return this; }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.Buttons[-2] = (text, handler); return this; }
            public AlertDialog Create() => dialog;
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }

    public partial class ActionBar : Java.Lang.Object
    {
        public partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public enum Importance { Foreground = 100, Cached = 400 }

    public partial class ActivityManager : Java.Lang.Object
    {
        /// <summary>
        /// Only this app is listed, as foreground whenever Host.Activities is not empty; Android
        /// ranks importance by what the user can see.
        /// </summary>
        public IList<RunningAppProcessInfo> RunningAppProcesses => new List<RunningAppProcessInfo>
        {
            new RunningAppProcessInfo { ProcessName = Host.PackageName, Importance = Host.Activities.Count > 0 ? Importance.Foreground : Importance.Cached },
        };

        public partial class RunningAppProcessInfo : Java.Lang.Object
        {
            public string ProcessName { get; set; }
            public Importance Importance { get; set; }
        }
    }

    [Flags]
    public enum PendingIntentFlags { OneShot = 0x40000000, CancelCurrent = 0x10000000, UpdateCurrent = 0x08000000, Immutable = 0x04000000, Mutable = 0x02000000 }

    /// <summary>An intent handed to the system to send later; one per (kind, request code, target).</summary>
    public sealed partial class PendingIntent : Java.Lang.Object
    {
        static readonly Dictionary<(int, int, Type, string), PendingIntent> all = new Dictionary<(int, int, Type, string), PendingIntent>();

        int kind; // 1 activity, 2 broadcast
        Context context;
        public Intent Intent { get; private set; }

        static PendingIntent Get(int kind, Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Only component and action are compared; Android's intent equality also looks at
            // data, type, package and categories, so intents that differ only in those share one
            // PendingIntent here.
            var key = (kind, requestCode, intent.ComponentType, intent.Action);
            lock (all)
            {
                if ((flags & PendingIntentFlags.CancelCurrent) == 0 && all.TryGetValue(key, out var p))
                {
                    if ((flags & PendingIntentFlags.UpdateCurrent) != 0) p.Intent = new Intent(intent);
                    return p;
                }
                // Cancelling the current one also drops the alarms that would send it.
                if (all.TryGetValue(key, out var old)) Host.Alarms.RemoveAll(a => a.Operation == old);
                return all[key] = new PendingIntent { kind = kind, context = context, Intent = new Intent(intent) };
            }
        }

        internal static void Clear() { lock (all) all.Clear(); }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(1, context, requestCode, intent, flags);
        public static PendingIntent GetBroadcast(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => Get(2, context, requestCode, intent, flags);

        internal bool SameAs(PendingIntent o) => o != null && o.kind == kind && Equals(all.FirstOrDefault(kv => kv.Value == this).Key, all.FirstOrDefault(kv => kv.Value == o).Key);

        /// <summary>Sends it: starts the activity or delivers the broadcast.</summary>
        public void Send()
        {
            // OneShot is not honoured: this PendingIntent can be sent again, whereas Android
            // cancels a one-shot intent after its first send.
            var intent = new Intent(Intent);
            if (kind == 2) Host.Post(() => Host.Broadcast(context, intent));
            else Activity.Launch(context, intent, -1, null);
        }
    }

    public enum AlarmType { RtcWakeup = 0, Rtc = 1, ElapsedRealtimeWakeup = 2, ElapsedRealtime = 3 }

    /// <summary>Records alarms in <see cref="Host.Alarms"/>; <see cref="Host.Advance"/> fires them.</summary>
    public partial class AlarmManager : Java.Lang.Object
    {
        internal AlarmManager(Context context) { }

        public void SetRepeating(AlarmType type, long triggerAtMillis, long intervalMillis, PendingIntent operation)
        {
            Cancel(operation);
            Host.Alarms.Add(new Host.Alarm { Type = type, TriggerAtMillis = triggerAtMillis, IntervalMillis = intervalMillis, Operation = operation });
        }

        public void Cancel(PendingIntent operation) => Host.Alarms.RemoveAll(a => a.Operation == operation || a.Operation.SameAs(operation));
    }

    [Flags] public enum NotificationDefaults { Sound = 1, Vibrate = 2, Lights = 4, All = -1 }
    public enum NotificationImportance { Default = 3, High = 4, Low = 2, Max = 5, Min = 1, None = 0 }

    public partial class Notification : Java.Lang.Object
    {
        public string ChannelId { get; internal set; }
        public string Title { get; internal set; }
        public string Text { get; internal set; }
        public string Ticker { get; internal set; }
        public int SmallIcon { get; internal set; }
        public long When { get; internal set; }
        public bool AutoCancel { get; internal set; }
        public int Defaults { get; internal set; }
        public PendingIntent ContentIntent { get; internal set; }
    }

    public partial class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) { Id = id; Name = name; Importance = importance; }
        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
    }

    public partial class NotificationManager : Java.Lang.Object
    {
        internal static readonly Dictionary<string, NotificationChannel> Channels = new Dictionary<string, NotificationChannel>();
        /// <summary>
        /// A later channel with the same id replaces the earlier one outright, importance included,
        /// whereas Android keeps most settings of an existing channel.
        /// </summary>
        public void CreateNotificationChannel(NotificationChannel channel) => Channels[channel.Id] = channel;
        public void Notify(int id, Notification notification) => Notify(null, id, notification);
        public void Notify(string tag, int id, Notification notification)
        {
            lock (Host.Notifications)
            {
                Host.Notifications.RemoveAll(n => n.Id == id && n.Tag == tag);
                Host.Notifications.Add((id, tag, notification));
            }
        }
    }
}
