// Stand-in for the Android system side: the UI-thread queue, the activity stack, and what the app hands to the system.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;

namespace Android.App
{
    /// <summary>The device: one UI queue pumped by the caller, a virtual clock, the activity stack and records.</summary>
    public static partial class Host
    {
        sealed class Item { public DateTime Due; public Action Run; }
        static readonly object gate = new object();
        static readonly List<Item> queue = new List<Item>();
        static TimeSpan skew;

        /// <summary>The device clock (real time moved on by <see cref="Advance"/>).</summary>
        public static DateTime Now => DateTime.UtcNow + skew;
        public static long CurrentTimeMillis => (long)(Now - DateTime.UnixEpoch).TotalMilliseconds;

        /// <summary>The app's package name, as Context.PackageName reports it.</summary>
        public static string PackageName = "bridarex";
        /// <summary>The version name PackageManager reports.</summary>
        public static string VersionName = "1.0";

        public static readonly List<Activity> Activities = new List<Activity>();
        public static Activity TopActivity => Activities.Count == 0 ? null : Activities[Activities.Count - 1];
        /// <summary>Dialogs being shown (newest last).</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        public static readonly List<(int Id, string Tag, Notification Notification)> Notifications = new List<(int, string, Notification)>();
        public static readonly List<Alarm> Alarms = new List<Alarm>();
        public static readonly List<Intent> Broadcasts = new List<Intent>();
        /// <summary>Intents for which no activity of the app exists (ACTION_VIEW on a link, share…).</summary>
        public static readonly List<Intent> ExternalIntents = new List<Intent>();

        public sealed class Alarm
        {
            public AlarmType Type; public long TriggerAtMillis; public long IntervalMillis; public PendingIntent Operation;
        }

        public static void Post(Action action) => PostDelayed(action, 0);

        public static void PostDelayed(Action action, long delayMillis)
        {
            if (action == null) return;
            lock (gate) queue.Add(new Item { Due = Now.AddMilliseconds(Math.Max(0, delayMillis)), Run = action });
        }

        public static int Pending { get { lock (gate) return queue.Count; } }

        /// <summary>Runs the first queued action that is due; returns false when none is.</summary>
        public static bool RunOne()
        {
            Item next;
            lock (gate)
            {
                var now = Now;
                next = queue.Where(i => i.Due <= now).OrderBy(i => i.Due).FirstOrDefault();
                if (next == null) return false;
                queue.Remove(next);
            }
            next.Run();
            return true;
        }

        /// <summary>Runs queued actions until none is left that is due within 1 s from now (the clock moves on to them).</summary>
        public static void PumpUntilIdle()
        {
            var limit = Now.AddSeconds(1);
            while (true)
            {
                while (RunOne()) { }
                DateTime next;
                lock (gate)
                {
                    if (queue.Count == 0) return;
                    next = queue.Min(i => i.Due);
                }
                if (next > limit) return;
                if (next > Now) skew += next - Now;
            }
        }

        /// <summary>Moves the clock on, firing due alarms and delayed actions on the way.</summary>
        public static void Advance(TimeSpan by)
        {
            var end = Now + by;
            while (true)
            {
                PumpUntilIdle();
                DateTime? next;
                lock (gate) next = queue.Count == 0 ? (DateTime?)null : queue.Min(i => i.Due);
                var alarm = Alarms.Where(a => a.TriggerAtMillis >= 0).Select(a => (DateTime?)DateTime.UnixEpoch.AddMilliseconds(a.TriggerAtMillis)).Min();
                if (alarm.HasValue && (!next.HasValue || alarm < next)) next = alarm;
                if (!next.HasValue || next > end) break;
                if (next > Now) skew += next.Value - Now;
                FireDueAlarms();
            }
            if (end > Now) skew += end - Now;
            FireDueAlarms();
            PumpUntilIdle();
        }

        static void FireDueAlarms()
        {
            long now = CurrentTimeMillis;
            foreach (var a in Alarms.ToList())
            {
                if (a.TriggerAtMillis < 0 || a.TriggerAtMillis > now) continue;
                if (a.IntervalMillis > 0)
                    while (a.TriggerAtMillis <= now) a.TriggerAtMillis += a.IntervalMillis;
                else Alarms.Remove(a);
                a.Operation?.Send();
            }
        }

        /// <summary>Creates the activity on top of the stack and runs OnCreate/OnStart/OnResume.</summary>
        public static Activity Start(Type activityType, Intent intent) => Start(activityType, intent, null);

        internal static Activity Start(Type activityType, Intent intent, Action<Activity> configure)
        {
            EnsureApplication();
            var previous = TopActivity;
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(activityType, true);
            activity.Intent = intent ?? new Intent(null, activityType);
            // the theme of the manifest entry, else the app's "AppTheme"
            var theme = ((ActivityAttribute)Attribute.GetCustomAttribute(activityType, typeof(ActivityAttribute)))?.Theme;
            int themeId = theme != null ? Android.Runtime.ResourceTable.IdOf(theme) : Android.Runtime.ResourceTable.Id("style", "AppTheme");
            if (themeId != 0) activity.SetTheme(themeId);
            configure?.Invoke(activity);
            Activities.Add(activity);
            activity.PerformCreate();
            previous?.PerformStop();
            return activity;
        }

        /// <summary>An activity already in the stack is started again (single task / clear top): those above it go, it gets OnNewIntent.</summary>
        internal static void BringToFront(Activity activity, Intent intent)
        {
            var above = Activities.Skip(Activities.IndexOf(activity) + 1).ToList();
            if (above.Count == 0) { activity.PerformPause(); activity.CallNewIntent(intent); activity.PerformResume(); return; }
            above[above.Count - 1].PerformPause();
            foreach (var a in above) Activities.Remove(a);
            activity.CallNewIntent(intent);
            activity.PerformRestart();
            foreach (var a in Enumerable.Reverse(above)) { a.PerformStop(); a.PerformDestroy(); }
        }

        internal static void Finish(Activity activity)
        {
            int at = Activities.IndexOf(activity);
            if (at < 0) return;
            bool wasTop = at == Activities.Count - 1;
            if (wasTop) activity.PerformPause();
            Activities.RemoveAt(at);
            var below = TopActivity;
            if (wasTop && below != null)
            {
                if (activity.Caller == below && activity.RequestCode >= 0) below.DeliverResult(activity);
                below.PerformRestart();
            }
            activity.PerformStop();
            activity.PerformDestroy();
        }

        static Application application;

        internal static Application EnsureApplication()
        {
            if (application != null) return application;
            application = new Application();
            Application.Context = application;
            return application;
        }

        internal static void Broadcast(Context context, Intent intent)
        {
            Broadcasts.Add(intent);
            if (intent.ComponentType == null) return;
            var receiver = (BroadcastReceiver)Activator.CreateInstance(intent.ComponentType, true);
            receiver.OnReceive(context.ApplicationContext ?? context, intent);
        }
    }
}
