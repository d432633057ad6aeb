// Stand-in for the Android system side: clearing the app's data, as a fresh install does.
using System;
using System.IO;

namespace Android.App
{
    public static partial class Host
    {
        /// <summary>Told when the app's process goes: what lives outside the app (open connections) closes.</summary>
        public static event Action ProcessKilled;

        /// <summary>A fresh start: the activity stack, dialogs, records, queued work and the app's preferences go; the locale is the system's again.</summary>
        public static void Reset()
        {
            ProcessKilled?.Invoke();
            lock (gate) queue.Clear();
            Activities.Clear(); Dialogs.Clear(); Notifications.Clear(); Alarms.Clear(); Broadcasts.Clear(); ExternalIntents.Clear();
            Android.Content.SharedPreferences.Clear();
            PendingIntent.Clear();
            Android.Net.ConnectivityManager.Connected = true;
            Java.Util.Locale.Default = Java.Util.Locale.System;
        }
    }
}

namespace Android.Content
{
    sealed partial class SharedPreferences
    {
        internal static void Clear()
        {
            lock (all) all.Clear();
            if (Directory.Exists(Folder)) Directory.Delete(Folder, true);
        }
    }
}
