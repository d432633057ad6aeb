// Stand-in for Android.OS: Bundle, Build, process, countdown timers (on the host's UI queue), vibrator, window tokens.
using System;
using System.Collections.Generic;
using Android.App;

namespace Android.OS
{
    public sealed partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public Bundle() { }
        internal Bundle(Bundle b) { foreach (var kv in b.map) map[kv.Key] = kv.Value; }


        T Get<T>(string key, T defaultValue) => map.TryGetValue(key, out var v) && v is T t ? t : defaultValue;
        public void PutString(string key, string value) => map[key] = value;
        public void PutInt(string key, int value) => map[key] = value;
        internal void PutLong(string key, long value) => map[key] = value;
        public void PutBoolean(string key, bool value) => map[key] = value;
        internal void PutFloat(string key, float value) => map[key] = value;
        internal void PutDouble(string key, double value) => map[key] = value;
        public string GetString(string key) => Get<string>(key, null);
        public string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public int GetInt(string key) => Get(key, 0);
        public int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        internal long GetLong(string key, long defaultValue) => Get(key, defaultValue);
        public bool GetBoolean(string key) => Get(key, false);
        public bool GetBoolean(string key, bool defaultValue) => Get(key, defaultValue);
        internal float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        internal double GetDouble(string key, double defaultValue) => Get(key, defaultValue);
    }

    public enum BuildVersionCodes { Kitkat = 19, Lollipop = 21, M = 23, Q = 29, S = 31, Tiramisu = 33, UpsideDownCake = 34 }

    public static partial class Build
    {
        public static partial class VERSION
        {
            /// <summary>The API level the device reports.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.UpsideDownCake;
        }
    }

    public static partial class Process
    {
        public static int MyPid() => Environment.ProcessId;
        /// <summary>The process ends at once: its activities go without further callbacks.</summary>
        public static void KillProcess(int pid) => Host.Activities.Clear();
    }

    /// <summary>Counts down on the host's queue: OnTick every interval, OnFinish at the end.</summary>
    public abstract partial class CountDownTimer : Java.Lang.Object
    {
        readonly long millisInFuture, countDownInterval;
        long remaining;
        bool cancelled;

        protected CountDownTimer(long millisInFuture, long countDownInterval) { this.millisInFuture = millisInFuture; this.countDownInterval = countDownInterval; }

        public abstract void OnTick(long millisUntilFinished);
        public abstract void OnFinish();

        public CountDownTimer Start()
        {
            cancelled = false;
            remaining = millisInFuture;
            Host.Post(Step);
            return this;
        }

        void Step()
        {
            if (cancelled) return;
            if (remaining <= 0) { OnFinish(); return; }
            OnTick(remaining);
            long wait = Math.Min(countDownInterval, remaining);
            remaining -= wait;
            Host.PostDelayed(Step, wait);
        }

        public void Cancel() => cancelled = true;
    }

    public partial class Vibrator : Java.Lang.Object
    {
        /// <summary>
        /// Both Vibrate overloads do nothing in this stub, while a real device vibrates for the
        /// given time or effect.
        /// </summary>
        public void Vibrate(long milliseconds) { }
        public void Vibrate(VibrationEffect vibe) { }
    }

    public partial class VibrationEffect : Java.Lang.Object
    {
        /// <summary>
        /// This stub ignores and never checks the duration and amplitude. Android throws
        /// IllegalArgumentException for a duration that is not positive, or for an amplitude
        /// outside 1 to 255 that is not DEFAULT_AMPLITUDE.
        /// </summary>
        public static VibrationEffect CreateOneShot(long milliseconds, int amplitude) => new VibrationEffect();
    }

    public partial interface IBinder : Android.Runtime.IJavaObject { }
}
