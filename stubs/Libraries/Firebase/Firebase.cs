// Stand-in for Firebase (Firebase, Firebase.Analytics, Firebase.Messaging): analytics records the events it is given, messaging hands out one token, the messaging service receives what it is given.
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Firebase
{
    public partial class FirebaseApp : Java.Lang.Object
    {
        public static FirebaseApp Instance { get; private set; }
        public static FirebaseApp InitializeApp(Context context) => Instance ??= new FirebaseApp();
    }
}

namespace Firebase.Analytics
{
    public sealed partial class FirebaseAnalytics : Java.Lang.Object
    {
        public static partial class Event { public const string ScreenView = "screen_view"; }
        public static partial class Param { public const string ScreenName = "screen_name", ScreenClass = "screen_class"; }

        static readonly FirebaseAnalytics instance = new FirebaseAnalytics();
        /// <summary>Every event logged, in order.</summary>
        public static readonly List<(string Name, Bundle Params)> Events = new List<(string, Bundle)>();
        public static FirebaseAnalytics GetInstance(Context context) => instance;
        /// <summary>
        /// Only appends the event to Events under a lock; unlike Firebase Analytics, nothing is
        /// uploaded.
        /// </summary>
        public void LogEvent(string name, Bundle parameters) { lock (Events) Events.Add((name, parameters)); }
    }
}

namespace Firebase.Messaging
{
    public partial class FirebaseMessaging : Java.Lang.Object
    {
        /// <summary>The one token this device gets.</summary>
        public const string Token = "stand-in-fcm-token-0000000000000000000000";
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();
        /// <summary>
        /// Completes at once with the fixed Token, whereas Firebase fetches a token asynchronously.
        /// </summary>
        public Android.Gms.Tasks.Task GetToken() => Android.Gms.Tasks.Task.FromResult(new Java.Lang.String(Token));
    }

    public partial class RemoteMessage : Java.Lang.Object
    {
        public RemoteMessage(IDictionary<string, string> data) { Data = data ?? new Dictionary<string, string>(); }
        public IDictionary<string, string> Data { get; }
    }

    public abstract partial class FirebaseMessagingService : Android.App.Service
    {
        public virtual void OnMessageReceived(RemoteMessage message) { }
        public virtual void OnNewToken(string token) { }
    }
}
