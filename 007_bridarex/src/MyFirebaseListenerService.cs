/*
 * Handles Firebase Cloud Messaging events for the app. Each data message has its title added to
 * the "noti" string set in default shared preferences and is then shown as a system notification,
 * with an optional large icon fetched from the "icon" URL. Tapping the notification starts
 * HomeWindow with the "click_action" value as the "id_news" extra. When a new registration token
 * arrives, the service works out the user's language and either registers the token or swaps the
 * previous one on the push server, then stores it as "pushtoken". A counter "id_push" in the same
 * preferences supplies each notification's id and pending-intent request code.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using AndroidX.Core.App;
using Firebase.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace bridarex
{
    [Service(Exported = true, Enabled = true)]
    [IntentFilter(new[] { "com.google.firebase.MESSAGING_EVENT" })]
    public class MyFirebaseListenerService : FirebaseMessagingService
    {
        public override void OnMessageReceived(RemoteMessage message)
        {
            base.OnMessageReceived(message);
            // Only the data payload is read. A missing key leaves that field as an empty string,
            // so a message without "title" adds an empty entry to the history.
            var data = message.Data;
            string title = "";
            if (data.ContainsKey("title"))
                title = data["title"];

            var prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
            Android.Content.ISharedPreferencesEditor editor = prefs.Edit();
            // The stored value is a Java string set. Re-adding a title that is already present
            // leaves the set unchanged, and the set keeps no guaranteed order.
            List<string> stringdata = prefs.GetStringSet("noti", new string[] { }).ToList();
            stringdata.Add(title);
            // Writing a new collection leaves the instance returned by GetStringSet unmodified,
            // which Android requires.
            editor.PutStringSet("noti", stringdata);
            editor.Apply();

            string body = "";
            if (data.ContainsKey("body"))
                body = data["body"];

            string id = "";
            if (data.ContainsKey("click_action"))
                id = data["click_action"];

            string img = "";
            if (data.ContainsKey("icon"))
                img = data["icon"];

            // SendNotification is async void, so this method can return while the icon download is
            // still running.
            SendNotification(title, body, id, img);
        }

        // Runs when Firebase issues a new token. Tokens of 20 characters or fewer are ignored
        // entirely: nothing is sent and "pushtoken" is not changed.
        public override async void OnNewToken(string p0)
        {
            MT5Request request = new MT5Request();
            if (p0.Length > 20)
            {
                ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
                User_Settings commons;
                // The "settings" value is read as JSON for User_Settings. Text that fails to parse
                // lands in the catch, which builds default settings instead. Those defaults are
                // used only for the request below and are not written back.
                string str = prefs.GetString("settings", "");
                try
                {
                    commons = JToken.Parse(str).ToObject<User_Settings>();
                }
                catch (JsonReaderException e)
                {
                    // Default settings take the local UTC offset in minutes (UTC+05:30 gives 330,
                    // UTC-03:00 gives -180) and a random UUID as the user id. Five device language
                    // codes are remapped, for example "in" becomes "id" and "hi" becomes "in". Any
                    // other code is used as is.
                    if (Java.Util.Locale.Default.Language.Equals("in"))
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = "id",
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                    else if (Java.Util.Locale.Default.Language.Equals("es"))
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = "sp",
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                    else if (Java.Util.Locale.Default.Language.Equals("hi"))
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = "in",
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                    else if (Java.Util.Locale.Default.Language.Equals("cs"))
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = "cz",
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                    else if (Java.Util.Locale.Default.Language.Equals("bn"))
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = "bd",
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                    else
                    {
                        commons = new User_Settings
                        {
                            User_uts = (int)(TimeZoneInfo.Local.GetUtcOffset(DateTime.Now)).TotalMinutes,
                            language = Java.Util.Locale.Default.Language,
                            user_id = Java.Util.UUID.RandomUUID().ToString()
                        };
                    }
                }

                // The language is kept only if it equals an entry in the commonlang string array.
                // A match clears currlang, so a non-empty value after the loop means there was no
                // match, and the language falls back to "en".
                string[] tmp = Resources.GetStringArray(Resource.Array.commonlang);
                string currlang = commons.language;
                foreach (string lang in tmp)
                {
                    if (currlang == lang)
                    {
                        currlang = "";
                        break;
                    }
                }
                if (currlang != "")
                {
                    commons.language = "en";
                }
                ISharedPreferencesEditor edit = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                string tmp2 = "";
                string prevToken = prefs.GetString("pushtoken", "");
                // There are three cases. If a stored token differs from p0, both tokens go to
                // refresh-push-messenger. If no token is stored, p0 is registered through
                // push-messenger-user with the language in the query. If the stored token equals
                // p0, nothing is sent.
                if (prevToken != "" && prevToken != p0)
                {
                    string res = await request.PostMT5Request("https://push.quotesapp.example/refresh-push-messenger?_format=json", new Dictionary<string, object>()
                    {
                        {"token", prevToken },
                        {"new_token", p0 }
                    }, this);

                    tmp2 = res;
                }
                else if(prevToken == "")
                {
                    string res = await request.PostMT5Request("https://push.quotesapp.example/push-messenger-user?_format=json&_lang=" + commons.language, new Dictionary<string, object>()
                    {
                        {"token", p0 }
                    }, this);

                    tmp2 = res;
                }

                // The token is saved after the awaited request returns, so the next call compares
                // against this value.
                edit.PutString("pushtoken", p0);
                edit.Apply();
            }
        }

        // Builds and posts one notification. The icon is downloaded first, so the notification
        // appears only after the download finishes or fails.
        private async void SendNotification(string title, string body, string id, string img)
        {
            HttpClient client = new HttpClient();
            Android.Graphics.Bitmap bitmap = null;
            if (img != "")
            {
                try
                {
                    // Only HttpRequestException and cancellation (such as a timeout) are caught. A body that fails to decode leaves
                    // bitmap null, and the notification is then shown without a large icon.
                    var response = await client.GetAsync(img);
                    var imgbyte = await response.Content.ReadAsByteArrayAsync();
                    bitmap = Android.Graphics.BitmapFactory.DecodeByteArray(imgbyte, 0, imgbyte.Length);
                }
                catch (HttpRequestException e)
                {
                    Console.WriteLine("error loaded");
                }
                catch (OperationCanceledException e)
                {
                    Console.WriteLine("error loaded");
                }
            }
            ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
            ISharedPreferencesEditor edit = prefs.Edit();
            // id_push starts at 0 and serves as both the pending-intent request code and the
            // notification id. Because it differs for each notification, each one keeps its own
            // "id_news" extra and does not replace an earlier notification. For example, the third
            // notification uses 2, and 3 is then stored.
            int ct_push = prefs.GetInt("id_push", 0);
            Intent intent = new Intent(this, typeof(HomeWindow));
            intent.PutExtra("id_news", id);
            // NewTask lets the activity be started from the service context, which has no task of
            // its own. ClearTop drops activities above an existing HomeWindow.
            intent.AddFlags(ActivityFlags.ClearTop);
            intent.AddFlags(ActivityFlags.NewTask);
            // OneShot makes the pending intent usable only once. Mutable allows its intent to be
            // filled in when it is sent.
            PendingIntent pendingIntent = PendingIntent.GetActivity(this, ct_push, intent, PendingIntentFlags.OneShot | PendingIntentFlags.Mutable);

            var manager = NotificationManagerCompat.From(this);
            // Build the notification
            if ((int)Build.VERSION.SdkInt < 26)
            {
                NotificationCompat.Builder pushnoti = new NotificationCompat.Builder(this);
                var alarmIntent = new Intent(this, typeof(AlarmReceiver));
                if (bitmap != null)
                {
                    pushnoti.SetContentIntent(pendingIntent)
                   .SetSmallIcon(Resource.Drawable.icon_textlogo)
                   .SetContentTitle(title)
                   .SetContentText(body)
                   .SetDefaults(((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate))
                   .SetAutoCancel(true)
                   .SetLargeIcon(bitmap);
                }
                else
                {
                    pushnoti.SetContentIntent(pendingIntent)
                  .SetSmallIcon(Resource.Drawable.icon_textlogo)
                  .SetContentTitle(title)
                  .SetContentText(body)
                  .SetDefaults(((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate))
                  .SetAutoCancel(true);
                }

                var noti = pushnoti.Build();

                // Show the notification
                manager.Notify(ct_push, noti);
            }
            else
            {

                // From API 26 every notification needs a channel. The resource string is both the
                // channel id and its visible name. Creating a channel whose id already exists does
                // not add a second one, so running this on every message is allowed.
                var chanid = Resources.GetString(Resource.String.rise_channel_id);

                var chan = new NotificationChannel(chanid,
                              Resources.GetString(Resource.String.rise_channel_id),
                              NotificationImportance.High);

                var notifications = (NotificationManager)GetSystemService(Android.Content.Context.NotificationService);
                notifications.CreateNotificationChannel(chan);

                NotificationCompat.Builder pushnoti = new NotificationCompat.Builder(this, chanid);
                var alarmIntent = new Intent(this, typeof(AlarmReceiver));
                if (bitmap != null)
                {
                    // The large icon is set only when the download produced a decodable bitmap.
                    pushnoti.SetContentIntent(pendingIntent)
                   .SetSmallIcon(Resource.Drawable.icon_textlogo)
                   .SetContentTitle(title)
                   .SetContentText(body)
                   .SetDefaults(((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate))
                   .SetAutoCancel(true)
                   .SetLargeIcon(bitmap);
                }
                else
                {
                    pushnoti.SetContentIntent(pendingIntent)
                  .SetSmallIcon(Resource.Drawable.icon_textlogo)
                  .SetContentTitle(title)
                  .SetContentText(body)
                  .SetDefaults(((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate))
                  .SetAutoCancel(true);
                }

                var noti = pushnoti.Build();

                // Show the notification
                manager.Notify(ct_push, noti);

            }
            // The counter advances only after posting, so the next notification gets a new id.
            ct_push++;
            edit.PutInt("id_push", ct_push);
            edit.Apply();
        }
    }
}
