/*
 * Checks the user's saved quote alarms against fresh quotes each time this broadcast arrives. The
 * alarm list is read from default preferences, alarms with no goals are dropped, and one request
 * fetches quotes for all remaining symbols. Each alarm's upper and lower price goals and its buy
 * and sell goals are compared with the matching quote. Every goal that is met raises a
 * notification through CreateNotification and is set to 0, an alarm whose goals are all 0 is
 * removed, and the alarm list and a history of at most 20 entries are written back to preferences.
 * When no alarms are left, the pending broadcast aimed at this receiver is cancelled.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.Core.App;
using AndroidX.Preference;

namespace bridarex
{
    /// <summary>
    /// The attribute registers the receiver in the manifest. All the checking happens in one pass
    /// of OnReceive per broadcast.
    /// </summary>
    [BroadcastReceiver]
    public class AlarmReceiver : BroadcastReceiver
    {
        /// <summary>
        /// The quote request is made inside OnReceive, so the goal checks wait for it. A parse
        /// failure on the saved alarms or on the quote reply ends the call with nothing saved.
        /// </summary>
        public override void OnReceive(Context context, Intent intent)
        {
            MT5Request mT5Request = new MT5Request();
            // The same default preferences hold the alarm list ("alarm_kotirovki"), the history
            // ("HistoryKotirovki") and the notification counter ("id_not").
            ISharedPreferences sPref = PreferenceManager.GetDefaultSharedPreferences(context);
            try
            {
                // If the stored value is missing or is not a JSON array, JArray.Parse throws a
                // JsonReaderException, which the outer catch at the end swallows, so nothing
                // happens. An empty array returns at once, before any request is made.
                JArray jarray = JArray.Parse(sPref.GetString("alarm_kotirovki", ""));
                if (jarray.Count == 0) { return; }
                // This working copy is edited in place, with goals zeroed and entries removed, and
                // is then serialised back over the saved list.
                List<Kotirovka> alarm = jarray.ToObject<Kotirovka[]>().ToList();
                string splt_string = "";
                // An alarm whose four goals are all 0 has nothing to check and is dropped; i--
                // keeps the element that shifts into slot i from being skipped. Each kept symbol
                // is added with a trailing comma, so EURUSD and GBPUSD give "EURUSD,GBPUSD,".
                for(int i = 0; i < alarm.Count; i++)
                {
                    Kotirovka kV = alarm[i];
                    if ((kV.goallow == 0 && kV.goalbuy == 0 && kV.goalsell == 0 && kV.goalhight == 0))
                    {
                        alarm.RemoveAt(i);
                        i--;
                        continue;
                    }

                    splt_string = splt_string + kV.symbol + ",";
                }
                // Qvotes stays null unless both the request and the parse succeed.
                Kotirovka[] Qvotes = null;
                try
                {
                    // A raw '#' would start a URL fragment and cut the pair list short, so it is
                    // percent-encoded: "#ABC," becomes "%23ABC,". A parse error, a null or an
                    // AggregateException from the request ends the whole call with no changes
                    // saved.
                    jarray = JArray.Parse(mT5Request.GetMT5Request(context,
                    "https://quotes.example/get-quotes-info?_format=json&array&pair=" + splt_string.Replace("#", "%23"), "result", 20000));
                    Qvotes = jarray.ToObject<Kotirovka[]>();
                }
                catch (Newtonsoft.Json.JsonReaderException) { return; }
                catch (System.NullReferenceException) { return; }
                catch (AggregateException) { return; }
                
                //проверяем, есть ли в массиве currentQvotes хоть одна котировка, что превысила указанный user'ом уровень
                for (int k = 0; k < alarm.Count; k++)
                {
                    Kotirovka current_alarm = alarm[k];
                    try
                    {
                        // Single throws InvalidOperationException when no quote, or more than one
                        // quote, has this symbol. The catch below then breaks out of the loop, so
                        // later alarms go unchecked on this broadcast, but the check for an empty
                        // list after the loop still runs.
                        Kotirovka current_Kotirovka = (Qvotes.Single(t => (t.symbol == current_alarm.symbol)));

                        // The upper price goal fires when the bid reaches or passes it, for
                        // example goalhight 1.2000 with a bid of 1.2005. A value of 0 means unset,
                        // so a zero goal never fires. In the notification the bid has its commas
                        // turned into dots.
                        if ((decimal)current_Kotirovka.bid >= current_alarm.goalhight && current_alarm.goalhight != 0)
                        {
                            CreateNotification(current_Kotirovka.symbol,
                                context.Resources.GetString(Resource.String.goal_hight),
                                current_Kotirovka.bid.ToString().Replace(',', '.'), context);

                            // Zeroing the goal stops it firing again on the next broadcast. If
                            // that leaves all four goals at 0, the alarm is removed, and k-- keeps
                            // the next alarm from being skipped.
                            current_alarm.goalhight = 0;
                            if (current_alarm.goallow == 0 && current_alarm.goalhight == 0 && current_alarm.goalsell == 0
                        && current_alarm.goalbuy == 0)
                            {
                                alarm.RemoveAt(k);
                                k--;
                            }
                            ISharedPreferencesEditor editor = sPref.Edit();
                            // History is read again from preferences on every hit instead of being
                            // kept in a variable. Apply updates the in-memory preferences at once,
                            // so a second hit in the same broadcast sees the entry just added.
                            HistoryKotirovka[] historyToSaved = JArray.Parse
                                (sPref.GetString("HistoryKotirovki", "")).ToObject<HistoryKotirovka[]>();
                            // History holds at most 20 entries, newest first. When it is full, the
                            // new entry goes to index 0 and old entries 0..18 move to 1..19, so
                            // old entry 19 is dropped. A shorter history grows by one: 5 entries
                            // become 6, with the old ones at 1..5.
                            if (historyToSaved.Length == 20)
                            {
                                HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[20];
                                historyKvotes_NEW[0] = new HistoryKotirovka()
                                {
                                    isIndex = current_alarm.isIndex,
                                    status = 1,
                                    result = context.Resources.GetString(Resource.String.price_for_alarm) + ": " + current_Kotirovka.bid.ToString(),
                                    symbol = current_Kotirovka.symbol,
                                    value = current_Kotirovka.bid.ToString(),
                                    currency = current_Kotirovka.currency
                                };
                                Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, 19);
                                historyToSaved = historyKvotes_NEW;
                            }
                            else
                            {
                                HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[historyToSaved.Length + 1];
                                historyKvotes_NEW[0] = new HistoryKotirovka()
                                {
                                    isIndex = current_alarm.isIndex,
                                    status = 1,
                                    result = context.Resources.GetString(Resource.String.price_for_alarm) + ": " + current_Kotirovka.bid.ToString(),
                                    symbol = current_Kotirovka.symbol,
                                    value = current_Kotirovka.bid.ToString(),
                                    currency = current_Kotirovka.currency
                                };
                                Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, historyToSaved.Length);
                                historyToSaved = historyKvotes_NEW;
                            }
                            // One editor writes both the reduced alarm list and the new history.
                            // Apply commits them to memory at once and to disk in the background.
                            editor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString());
                            editor.PutString("HistoryKotirovki", JArray.FromObject(historyToSaved).ToString());
                            editor.Apply();
                        }
                        // The lower goal is checked against the same quote, so one alarm can fire
                        // both a high and a low notification in a single pass.
                        try
                        {
                            // The lower price goal fires when the bid is at or below it, for
                            // example goallow 1.1000 with a bid of 1.0990. A value of 0 means
                            // unset.
                            if ((decimal)current_Kotirovka.bid <= current_alarm.goallow && current_alarm.goallow != 0)
                            {
                                CreateNotification(current_Kotirovka.symbol,
                                    context.Resources.GetString(Resource.String.screener_low),
                                    current_Kotirovka.bid.ToString(), context);

                                // Handled the same way as the upper goal: zero the goal, drop the
                                // alarm if no goals remain, then save the alarm list and prepend a
                                // history entry.
                                current_alarm.goallow = 0;
                                if (current_alarm.goallow == 0 && current_alarm.goalhight == 0 && current_alarm.goalsell == 0
                                && current_alarm.goalbuy == 0)
                                {
                                    alarm.RemoveAt(k);
                                    k--;
                                }
                                ISharedPreferencesEditor editor = sPref.Edit();
                                HistoryKotirovka[] historyToSaved = JArray.Parse
                                    (sPref.GetString("HistoryKotirovki", "")).ToObject<HistoryKotirovka[]>();
                                if (historyToSaved.Length == 20)
                                {
                                    HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[20];
                                    historyKvotes_NEW[0] = new HistoryKotirovka()
                                    {
                                        isIndex = current_alarm.isIndex,
                                        status = 1,
                                        result = context.Resources.GetString(Resource.String.price_for_alarm) + ": " + current_Kotirovka.bid.ToString(),
                                        symbol = current_Kotirovka.symbol,
                                        value = current_Kotirovka.bid.ToString(),
                                        currency = current_Kotirovka.currency
                                    };
                                    Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, 19);
                                    historyToSaved = historyKvotes_NEW;
                                }
                                else
                                {
                                    HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[historyToSaved.Length + 1];
                                    historyKvotes_NEW[0] = new HistoryKotirovka()
                                    {
                                        isIndex = current_alarm.isIndex,
                                        status = 1,
                                        result = context.Resources.GetString(Resource.String.price_for_alarm) + ": " + current_Kotirovka.bid.ToString(),
                                        symbol = current_Kotirovka.symbol,
                                        value = current_Kotirovka.bid.ToString(),
                                        currency = current_Kotirovka.currency
                                    };
                                    Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, historyToSaved.Length);
                                    historyToSaved = historyKvotes_NEW;
                                }
                                editor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString());
                                editor.PutString("HistoryKotirovki", JArray.FromObject(historyToSaved).ToString());
                                editor.Apply();
                            }
                        }
                        catch (ArgumentOutOfRangeException) { return; }
                        catch (NullReferenceException) { return; }
                        // Either exception caught after this block ends OnReceive entirely,
                        // skipping the remaining alarms and the final cancel check. Goals hit
                        // before that point were already saved by Apply.
                        try
                        {
                            // The sign of a buy or sell goal sets its direction against
                            // position.buy or position.sell. A negative goal fires at or below its
                            // absolute value, and a positive goal fires at or above it. For
                            // example, goalbuy -40 fires when position.buy is 40 or less, and
                            // goalbuy 60 fires when it is 60 or more.
                            if (current_alarm.goalbuy != 0 || current_alarm.goalsell != 0)
                            {
                                bool want_double = false;
                                string title = "";
                                string val = "";
                                string val_history = "";
                                string sell_goal = "";
                                string buy_goal = "";
                                // The four branches form an else-if chain, so at most one buy or
                                // sell goal fires per pass, buy before sell. If a buy goal fires,
                                // a met sell goal waits for a later broadcast.
                                if (current_Kotirovka.position.buy <= (current_alarm.goalbuy * -1) && (current_alarm.goalbuy < 0))
                                {
                                    
                                    current_alarm.goalbuy = 0;
                                    title = context.Resources.GetString(Resource.String.screener_low);
                                    val = "Buy " + current_Kotirovka.position.buy.ToString() + "%";
                                    want_double = true;
                                    val_history = context.Resources.GetString(Resource.String.price_for_alarm) + ": " +
                                    context.Resources.GetString(Resource.String.Buy_Count).ToLower() + " <" + current_Kotirovka.position.buy.ToString();
                                    // Only the side that fired fills buy_goal or sell_goal; the
                                    // other stays "" in the history entry.
                                    buy_goal = current_Kotirovka.position.buy.ToString() ?? "";
                                }
                                else if (current_Kotirovka.position.buy >= current_alarm.goalbuy && (current_alarm.goalbuy > 0))
                                {
                                    current_alarm.goalbuy = 0;
                                    title = context.Resources.GetString(Resource.String.goal_hight);
                                    val = "Buy " + current_Kotirovka.position.buy.ToString() + "%";
                                    want_double = true;

                                    val_history = context.Resources.GetString(Resource.String.price_for_alarm) + ": " +
                                    context.Resources.GetString(Resource.String.Buy_Count).ToLower() + " >" + current_Kotirovka.position.buy.ToString();
                                    buy_goal = current_Kotirovka.position.buy.ToString() ?? "";
                                }
                                else if (current_Kotirovka.position.sell >= current_alarm.goalsell && current_alarm.goalsell > 0)
                                {
                                    current_alarm.goalsell = 0;
                                    title = context.Resources.GetString(Resource.String.goal_hight);
                                    val = "Sell " + current_Kotirovka.position.sell.ToString() + "%";
                                    want_double = true;
                                    val_history = context.Resources.GetString(Resource.String.price_for_alarm) + ": " +
                                    context.Resources.GetString(Resource.String.sell_Count).ToLower()+ " >" + current_Kotirovka.position.sell.ToString();
                                    sell_goal = current_Kotirovka.position.sell.ToString() ?? "";
                                }
                                else if (current_Kotirovka.position.sell <= (current_alarm.goalsell*-1) && (current_alarm.goalsell < 0))
                                {
                                    current_alarm.goalsell = 0;
                                    title = context.Resources.GetString(Resource.String.screener_low);
                                    val = "Sell " + current_Kotirovka.position.sell.ToString() + "%";
                                    want_double = true;

                                    val_history = context.Resources.GetString(Resource.String.price_for_alarm) + ": " +
                                    context.Resources.GetString(Resource.String.sell_Count).ToLower() +" <" + current_Kotirovka.position.sell.ToString();
                                    sell_goal = current_Kotirovka.position.sell.ToString() ?? "";
                                }
                                // want_double is true only when one of the four branches above has
                                // fired.
                                if (want_double)
                                {
                                    ISharedPreferencesEditor editor = sPref.Edit();
                                    CreateNotification(current_Kotirovka.symbol,
                                        title,
                                        val, context);

                                    // The buy or sell goal that fired was cleared in its branch
                                    // above.
                                    if (current_alarm.goallow == 0 && current_alarm.goalhight == 0 && current_alarm.goalsell == 0
                                    && current_alarm.goalbuy == 0)
                                    {
                                        alarm.RemoveAt(k);
                                        k--;
                                    }

                                    HistoryKotirovka[] historyToSaved = JArray.Parse
                                    (sPref.GetString("HistoryKotirovki", "")).ToObject<HistoryKotirovka[]>();
                                    if (historyToSaved.Length == 20)
                                    {
                                        HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[20];
                                        // The same rotation to at most 20 entries as for price
                                        // goals, but the entry records the side in buy or sell and
                                        // uses the buy/sell wording in result.
                                        historyKvotes_NEW[0] = new HistoryKotirovka()
                                        {
                                            isIndex = current_alarm.isIndex,
                                            buy = buy_goal,
                                            sell = sell_goal,
                                            status = 1,
                                            result = val_history,
                                            symbol = current_Kotirovka.symbol,
                                            value = current_Kotirovka.bid.ToString(),
                                            currency = current_Kotirovka.currency
                                        };
                                        Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, 19);
                                        historyToSaved = historyKvotes_NEW;
                                    }
                                    else
                                    {
                                        HistoryKotirovka[] historyKvotes_NEW = new HistoryKotirovka[historyToSaved.Length + 1];
                                        historyKvotes_NEW[0] = new HistoryKotirovka()
                                        {
                                            isIndex = current_alarm.isIndex,
                                            buy = buy_goal,
                                            sell = sell_goal,
                                            status = 1,
                                            result = val_history,
                                            symbol = current_Kotirovka.symbol,
                                            value = current_Kotirovka.bid.ToString(),
                                            currency = current_Kotirovka.currency
                                        };
                                        Array.Copy(historyToSaved, 0, historyKvotes_NEW, 1, historyToSaved.Length);
                                        historyToSaved = historyKvotes_NEW;
                                    }

                                    editor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString());
                                    editor.PutString("HistoryKotirovki", JArray.FromObject(historyToSaved).ToString());
                                    editor.Apply();
                                }

                            }
                        }
                        catch (ArgumentOutOfRangeException) { return; }
                        catch (NullReferenceException) { return; }
                    }
                    catch (InvalidOperationException)
                    {
                        // Reached when Single finds no unique quote for an alarm's symbol. The
                        // loop stops, and control goes on to the empty-list check.
                        break;
                    }
                    
                }
                // Once every alarm has been removed, the pending broadcast for this receiver is
                // cancelled, so no further checks run. The PendingIntent is built for the same
                // component with request code 0, and AlarmManager.Cancel removes any alarm whose
                // intent matches it.
                if (alarm.Count == 0)
                {
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
                    {
                        Intent alarmIntent = new Intent(context, typeof(AlarmReceiver));
                        alarmIntent.AddFlags(ActivityFlags.NewTask);
                        var broadcast = PendingIntent.GetBroadcast(context, 0, alarmIntent, PendingIntentFlags.CancelCurrent | PendingIntentFlags.Immutable);
                       
                        var manager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                        manager.Cancel(broadcast);
                    }
                    else
                    {
                        Intent alarmIntent = new Intent(context, typeof(AlarmReceiver));
                        alarmIntent.AddFlags(ActivityFlags.NewTask);
                        var broadcast = PendingIntent.GetBroadcast(context, 0, alarmIntent, PendingIntentFlags.CancelCurrent | PendingIntentFlags.Immutable);
                        
                        var manager = (AlarmManager)context.GetSystemService(Context.AlarmService);
                        manager.Cancel(broadcast);
                    }
                }
            }
            catch (Newtonsoft.Json.JsonReaderException) { }
        }

        /// <summary>
        /// Posts one notification for a goal that was hit. name_k is the title, new_k follows the
        /// now_goal text in the body, and opt appears only in the ticker line.
        /// </summary>
        private void CreateNotification(string name_k,string opt, string new_k, Context context)
        {
            ISharedPreferences sPref = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor editor = sPref.Edit();
            // Each notification uses the current counter value as its id, and the counter is then
            // stored plus one. Notifications therefore do not replace each other. AlarmReciverUser
            // uses the same counter.
            int id_not = sPref.GetInt("id_not", 0);

            Intent resultIntent = new Intent(context, typeof(HomeWindow));
            // Tapping the notification opens HomeWindow; OneShot lets this PendingIntent be sent
            // only once.
            PendingIntent resultPendingIntent = PendingIntent.GetActivity(context, 0, resultIntent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);
            NotificationManagerCompat notificationManager = NotificationManagerCompat.From(context);
            // Before API 26 there are no notification channels, so the builder is created without
            // a channel id.
            if ((int)Android.OS.Build.VERSION.SdkInt < 26)
            {
                NotificationCompat.Builder builder = new NotificationCompat.Builder(context);

                Intent yesReceive = new Intent(context, typeof(AlarmReceiver));
                // Unix time in milliseconds, truncated to whole seconds because the cast to long
                // happens before the multiplication: 1.7 s becomes 1, giving 1000 ms.
                long time = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                Bitmap icon = BitmapFactory.DecodeResource(context.Resources, Resource.Mipmap.ic_launcher_round);
                builder.SetContentIntent(resultPendingIntent)
                       .SetSmallIcon(Resource.Mipmap.ic_launcher_simple)
                        .SetContentTitle(name_k ?? "")
                        .SetContentText(context.Resources.GetString(Resource.String.now_goal) + " " + new_k)
                        .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate))
                        .SetTicker(name_k + " " + opt + " " + context.Resources.GetString(Resource.String.and_achived))
                        .SetWhen(time)
                        .SetLargeIcon(icon);

                Notification notification = builder.Build();
                notificationManager.Notify(id_not, notification);
            }
            else
            {
                // The localized notifications string is both the channel id and its name. Creating
                // a channel that already exists does not add a second one. High importance lets
                // the notification show as a heads-up alert.
                string Channel = context.Resources.GetString(Resource.String.notifications);
                NotificationChannel notificChannel = new NotificationChannel(Channel, 
                    context.Resources.GetString(Resource.String.notifications), NotificationImportance.High);
                NotificationManager nManager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                nManager.CreateNotificationChannel(notificChannel);


                NotificationCompat.Builder builder = new NotificationCompat.Builder(context, Channel);

                Intent yesReceive = new Intent(context, typeof(AlarmReceiver));
                long time = (long)DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                Bitmap icon = BitmapFactory.DecodeResource(context.Resources, Resource.Mipmap.ic_launcher_round);
                builder.SetContentIntent(resultPendingIntent)
                       .SetSmallIcon(Resource.Mipmap.ic_launcher_simple)
                        .SetContentTitle(name_k ?? "")
                        .SetContentText(context.Resources.GetString(Resource.String.now_goal) + " " + new_k)
                        .SetDefaults((int)(NotificationDefaults.Sound | NotificationDefaults.Vibrate))
                        .SetTicker(name_k + " " + opt + " " + context.Resources.GetString(Resource.String.and_achived))
                        .SetWhen(time)
                        .SetLargeIcon(icon);

                Notification notification = builder.Build();
                notificationManager.Notify(id_not, notification);
            }
            // Storing the incremented value gives the next notification, from either receiver, a
            // fresh id.
            id_not++;

            editor.PutInt("id_not", id_not);
            editor.Apply();
        }
    }
}
