/*
 * Shows one category tab of live quotes (currencies, crypto, metals, shares, futures or indices,
 * chosen by the "position" argument) in a RecyclerView and keeps it current. initView waits for
 * the instrument lists and loads quotes through InstrumentsQuoteService on a background task. It
 * then builds the adapter and, when this tab is the one ListOfQuotes has on screen, subscribes the
 * comma-joined symbol list to GlobalSocket. Socket pushes arrive in updateListBySocket, which
 * patches the adapter's Kotirovka objects, checks saved price alarms and redraws only the visible
 * row in place. Alarm hits post a notification and are stored with a capped history in default
 * shared preferences, while the portfolio array in GlobalSocket and the per-category loading flags
 * in Manager_Configuration are shared with other screens.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;
using Android.Text;
using static Android.Widget.AbsListView;
using Android.Content;
using Android.App;
using Android.Graphics;
using Android.Text.Style;
using App.Rive.Runtime.Kotlin;
using static App.Rive.Runtime.Kotlin.RiveAnimationView;
using App.Rive.Runtime.Kotlin.Core;
using bridarex.Services;
using Java.Util;
using static Android.Content.ClipData;
using Android.Icu.Text;
using Java.Text;

namespace bridarex
{
    //preview
    class FragmentPreviewKotirovki : AndroidX.Fragment.App.Fragment,Kotirovki.ISocketCallback,iSocketControl
    {
        /// <summary>
        /// Created in initView once quotes are loaded and null until then, so OnResume, OnPause and
        /// updateListBySocket each check it before use.
        /// </summary>
        AdapterPreviewKotirovki adapter;
        /// <summary>
        /// Both colours are resolved from the theme attributes green and cardStroke in initView and
        /// colour the percentage part of the change text in UpdateKot.
        /// </summary>
        Color green;
        Color red;
        /// <summary>
        /// Saved price alarms, parsed from the alarm_kotirovki preference during initView's
        /// background step. CheckKoticrovki returns early while this is still null, and otherwise
        /// shrinks it and writes it back when an entry has no goals left.
        /// </summary>
        Kotirovka[] alarm;
        /// <summary>
        /// Category index taken from the position argument, 1 to 6. It is compared with
        /// ListOfQuotes.lastPositionForTab to tell whether this tab is the one on screen.
        /// </summary>
        int position = 0;
        /// <summary>
        /// Comma-separated symbols of the category, built in initView. While it is still empty,
        /// Subscribe and Unsubscrube do nothing.
        /// </summary>
        string pairs="";
        /// <summary>
        /// Static, so shared by every instance. Until some initView has passed its wait and set it,
        /// initView and Subscribe first sleep 500 ms on a pool thread.
        /// </summary>
        static bool isFirst;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The compact list layout is used only when the overlay setting is on and the second
            // short_view_list flag is set. The adapter tests the same condition for row layouts
            // and binding, so the two must stay in step.
            if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[1])
            {
                return inflater.Inflate(Resource.Layout.preview_kotirovka_container_list, container, false);
            }
            else
            {
                return inflater.Inflate(Resource.Layout.preview_kotirovka_container, container, false);
            }
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            // The skeleton placeholder is shown at once and hidden by initView only after the
            // adapter is attached.
            configurateSkeleton();
            base.OnViewCreated(view, savedInstanceState);
            // initView is async void, so it returns at its first await. The rest resumes later on
            // the UI thread, possibly after the view is gone, which is why it checks View and
            // Activity again.
            initView();
        }
        void configurateSkeleton()
        {
            View.FindViewById(Resource.Id.skeletonLayout).Visibility = ViewStates.Visible;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Only the visible tab, and only once its adapter and list exist, pushes its current
            // quote objects into the shared portfolio array.
            if (ListOfQuotes.lastPositionForTab == position && adapter!=null&&adapter.list!=null)
            {
                // length counts portfolio entries still unmatched and drops with each match; the
                // outer loop stops when it reaches zero. Example: a portfolio of 2 symbols against
                // a 30-row list stops scanning as soon as both have been found.
                int length = GlobalSocket.GetInstance().portfolio == null ? 0 : GlobalSocket.GetInstance().portfolio.Length;
                var file = GlobalSocket.GetInstance().portfolio;
                foreach (var k in adapter.list)
                {
                    if(length == 0)
                        break;
                    // Replaces the portfolio slot with the list's own object for the same symbol,
                    // stopping at the first match.
                    for(int i = 0; i < file.Length; i++)
                    {
                        if(file[i].symbol == k.symbol)
                        {
                            file[i] = k;
                            length--;
                            break;
                        }
                    }
                }
                // Rebinds every row from adapter.list.
                adapter.NotifyDataSetChanged();
            }
        }
        async void initView()
        {
            // Instances that start before any initView has set isFirst sleep 500 ms on a pool
            // thread; later ones skip the delay.
            if (!isFirst)
            {
                 await Task.Run(() =>
                {
                    Thread.Sleep(500);
                });
            }
            // The fragment may have lost its view during the wait, in which case nothing is built.
            if (View == null) return;
            isFirst = true;
            // The same TypedValue is reused. Each ResolveAttribute overwrites Data, so each colour
            // must be read right after its own call.
            var typedValue = new TypedValue();
            Activity.Theme.ResolveAttribute(Resource.Attribute.cardStroke, typedValue, true);
            red = new Color(typedValue.Data);
            Activity.Theme.ResolveAttribute(Resource.Attribute.green, typedValue, true);
            green = new Color(typedValue.Data);
            var rec = View.FindViewById<RecyclerView>(Resource.Id.recyclerPreviewKotirovki);
            DividerItemDecoration divider = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
            divider.SetDrawable(AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.divider));
            rec.AddItemDecoration(divider);
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            var sw = View.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.SwipeRefresh);
            Manager_Configuration.SetColorSwiperefresh(Activity, sw);
            string pref_s = "";
            // position comes from the fragment arguments. A value outside 1 to 6 leaves arr null,
            // and the background step then ends with the badgateaway placeholder.
            position = Arguments.GetInt("position");
            // SL starts as the currency status and is replaced per category below. It decides
            // whether the stored preference copy is read first.
            StatusLoading SL = Manager_Configuration.status_valut;
            Kotirovka[] arr1 = null;
            
                // Waits until the instrument lists are loaded, since arr below is read from
                // InstrumentsQuoteService. The condition this!=null is always true, so only the
                // status ends the loop.
                if (Manager_Configuration.status_instmnts != StatusLoading.complete)
                {
                    while (this!=null&&Manager_Configuration.status_instmnts != StatusLoading.complete)
                    {
                        await Task.Delay(300);
                    }
                }
            
            // Each category maps to a loading-status flag, a preference key and an instrument
            // array from InstrumentsQuoteService.
            Instrument[] arr = null;
            switch (position)
            {
                case 1:
                    SL = Manager_Configuration.status_valut;
                    pref_s = "valut";
                    arr = InstrumentsQuoteService.forex;
                    break;
                case 2:
                    SL = Manager_Configuration.status_kripto;
                    pref_s = "kripto";
                    arr = InstrumentsQuoteService.crypto;
                    break;
                case 3:
                    SL = Manager_Configuration.status_metals;
                    pref_s = "metals";
                    arr = InstrumentsQuoteService.metals;
                    break;
                case 4:
                    SL = Manager_Configuration.status_akcii;
                    pref_s = "akcii";
                    arr = InstrumentsQuoteService.cfg;
                    break;
                case 5:
                    SL = Manager_Configuration.status_futers;
                    pref_s = "futers";
                    arr = InstrumentsQuoteService.futures;
                    break;
                case 6:
                    SL = Manager_Configuration.status_indexes;
                    pref_s = "indexes";
                    arr = InstrumentsQuoteService.indices;
                    break;
            }
            try
            {
                await Task.Run(() =>
                {
                    // When the category is not in the start state, the last stored response under
                    // pref_s is read. The markers badgateaway and nointernet become a one-item
                    // placeholder list, and anything else is parsed as a JSON array. A malformed
                    // string throws JsonReaderException, which ends the whole background step and
                    // is caught below.
                    if (SL != StatusLoading.start)
                    {


                        var restnow = prefs.GetString(pref_s, "badgateaway");
                        if (restnow == "badgateaway"||restnow == "nointernet")
                        {
                            arr1 = new Kotirovka[1] { new Kotirovka() { symbol = restnow } };
                           
                        }
                        else { 
                        arr1 = JArray.Parse(restnow).ToObject<Kotirovka[]>(); }
                    }
                    else
                    {
                        // In the start state nothing is read from preferences; arr1 is only sized
                        // to the instrument count or set to the placeholder.
                        if(arr == null)
                        {
                            arr1 = new Kotirovka[1] { new Kotirovka() { symbol = "badgateaway" } };
                        }
                        else
                        {
                            arr1 = new Kotirovka[arr.Length];
                        }
                    }
                    // Without an instrument array there is nothing to fetch, so the placeholder is
                    // kept and pairs stays empty.
                    if (arr == null)
                    {
                        arr1 = new Kotirovka[1] { new Kotirovka() { symbol = "badgateaway" } };
                        return;
                    }
                    // Builds the symbol list; instruments EURUSD and GBPUSD give "EURUSD,GBPUSD".
                    // At least one instrument is needed, since arr[0] is read unconditionally.
                    pairs = arr[0].symbol;
                    for (int i = 1; i < arr.Length; i++)
                    {
                        pairs += "," + arr[i].symbol;
                    }
                    // The live fetch replaces whatever was read from preferences above. A null
                    // result is turned into the placeholder after the task.
                    arr1 = InstrumentsQuoteService.GetPreviewKotirovki(Activity, pairs, pref_s);
                    
                    // Alarms are loaded here so CheckKoticrovki has them when socket updates
                    // start. A missing preference gives an empty array.
                    alarm = JArray.Parse(prefs.GetString("alarm_kotirovki", "[]")).ToObject<Kotirovka[]>();
                    // Same portfolio sync as in OnResume, using the freshly fetched objects.
                    int length = GlobalSocket.GetInstance().portfolio == null ? 0 : GlobalSocket.GetInstance().portfolio.Length;
                    var file = GlobalSocket.GetInstance().portfolio;
                    foreach (var k in arr1)
                    {
                        if (length == 0)
                            break;
                        for (int i = 0; i < file.Length; i++)
                        {
                            if (file[i].symbol == k.symbol)
                            {
                                file[i] = k;
                                length--;
                                break;
                            }
                        }
                    }
                    // Marks the category loaded, so later views of it take the stored-copy branch
                    // above. Case 7 sets the indices flag as well.
                    switch (position)
                    {
                        case 1:
                            Manager_Configuration.status_valut = StatusLoading.complete;
                            break;
                        case 2:
                            Manager_Configuration.status_kripto = StatusLoading.complete;
                            break;
                        case 3:
                            Manager_Configuration.status_metals = StatusLoading.complete;
                            break;
                        case 4:
                            Manager_Configuration.status_akcii = StatusLoading.complete;
                            break;
                        case 5:
                            Manager_Configuration.status_futers = StatusLoading.complete;
                            break;
                        case 6:
                            Manager_Configuration.status_indexes = StatusLoading.complete;
                            break;
                        case 7:
                            Manager_Configuration.status_indexes = StatusLoading.complete;
                            break;
                    }
                });
            }
            catch(Newtonsoft.Json.JsonReaderException)
            {
                // Only a JSON parse error reaches this catch and becomes the placeholder. Other
                // exceptions from the task are rethrown by the await.
                arr1 = new Kotirovka[1] { new Kotirovka() { symbol = "badgateaway" } };
            }
            try
            {
                // A null arr1 becomes the placeholder, so the adapter always gets a non-empty
                // list; GetItemViewType reads list[0].
                if (arr1 == null)
                    arr1 = new Kotirovka[1] { new Kotirovka() { symbol = "badgateaway" } };
                // The fragment may have been detached during the awaits. Activity is then null and
                // nothing is attached.
                if (Activity == null)
                {
                    return;
                }
                // The adapter keeps pairs and pref_s, so its refresh and retry fetch the same
                // category.
                adapter = new AdapterPreviewKotirovki(Activity, arr1,pairs,pref_s);
                rec.SetAdapter(adapter);
                // Pull-to-refresh refetches on a pool thread through the adapter, then stops the
                // spinner on the UI thread. If the fragment has detached, Activity is null and the
                // NullReferenceException is swallowed.
                sw.Refresh += (s, e) =>
                {
                    Task.Run(() =>
                    {

                        bool k = adapter.UpdateContent(pref_s, pairs);

                        try
                        {

                            Activity.RunOnUiThread(() =>
                            {
                                if (sw != null)
                                {
                                    sw.Refreshing = false;
                                }
                            });
                        }
                        catch (System.NullReferenceException)
                        {

                        }
                    });
                };
                // Hidden only once the adapter is set, so the skeleton covers the whole load.
                View.FindViewById(Resource.Id.skeletonLayout).Visibility = ViewStates.Gone;
                    // Only the tab the user is on subscribes here; other tabs subscribe later
                    // through Subscribe.
                    if(ListOfQuotes.lastPositionForTab == position)
                {
                    GlobalSocket.GetInstance().Subscribe(pairs.Split(","),this);
                }

            }
            catch (NullReferenceException)
            {

            }
        }
        /// <summary>
        /// Applies one pushed bid to a visible row in place, without rebinding, and returns at once
        /// when this tab is not on screen. The new change is derived from the change already shown:
        /// shown change − (old bid − new bid). Example: shown "+0.0050 (…)", old bid 1.1000 and new
        /// bid 1.1020 give 0.0050 + 0.0020 = 0.0070. That is shown as "+0.0070 (+0.64%)", since
        /// 1.1020 / 1.0950 − 1 ≈ 0.64%.
        /// </summary>
        void UpdateKot(string pair, View v, float bid,float reulrbid)
        {
            if (ListOfQuotes.lastPositionForTab != position) return;
            Activity.RunOnUiThread(() =>
            {
                float ChangeFloat = 0;
                var parts = Regex.Split(bid.ToString(), @"\D");
                
                // Prices under 10 get four decimals and others two; the percentage always has two.
                string frm = "{0:0.00}";
                if (bid < 10)
                {
                    frm = "{0:0.0000}";
                }
                // Split(' ')[0] takes the number before the bracketed percentage, and Replace
                // drops its "+". An empty or "-" change text leaves ChangeFloat at 0, so neither
                // branch below runs and only the price is rewritten.
                if (v.FindViewById<TextView>(Resource.Id.textViewChange).Text != "" && v.FindViewById<TextView>(Resource.Id.textViewChange).Text != "-")
                {
                    ChangeFloat = float.Parse(v.FindViewById<TextView>(Resource.Id.textViewChange).Text.Split(' ')[0].Replace("+", "")) - (reulrbid - bid);
                }
                // Only the percentage part is coloured, from the end of text1 to the end of the
                // string: green here, red for a fall.
                if (ChangeFloat > 0)
                {
                    string text1 = "+" + string.Format(frm, ChangeFloat);
                    string texttemp = " (+" + string.Format("{0:0.00}", (bid / (bid - ChangeFloat) - 1) * 100) + "%)";
                    SpannableString ss1 = new SpannableString(text1 + texttemp);

                    ss1.SetSpan(new ForegroundColorSpan(green), text1.Length, (text1 + texttemp).Length, SpanTypes.InclusiveInclusive);
                    v.FindViewById<TextView>(Resource.Id.textViewChange).TextFormatted = ss1;
                }
                else if (ChangeFloat < 0)
                {
                    string text1 = string.Format(frm, ChangeFloat);
                    string texttemp = " (" + string.Format("{0:0.00}", (bid / (bid - ChangeFloat) - 1) * 100) + "%)";
                    SpannableString ss1 = new SpannableString(text1 + texttemp);
                    ss1.SetSpan(new ForegroundColorSpan(red), text1.Length, (text1 + texttemp).Length, SpanTypes.InclusiveInclusive);
                    v.FindViewById<TextView>(Resource.Id.textViewChange).TextFormatted = ss1;
                }
                // The price is rewritten in every case, split into two font sizes by
                // Utils.SetTextWithDifferentFontSizes.
                Utils.SetTextWithDifferentFontSizes((TextView)v.FindViewById(Resource.Id.first), Manager_Configuration.getFormatString(bid), 16, 18);
            });
        }
        /// <summary>
        /// Checks one pushed quote against saved alarms, handling only the first entry with the
        /// same symbol because the break below ends the loop. At most one goal fires per call: high
        /// is tested first, low only if high did not fire, and a goal of 0 means unset. A fired
        /// goal posts a notification and clears that goal; the entry is dropped once all four goals
        /// are 0. A history record is prepended, and both arrays are saved to preferences.
        /// </summary>
        void CheckKoticrovki(Kotirovka get_k)
        {
            try
            {
                if (alarm == null) return;
                int length = alarm.Length;
                for (int i = 0; i < length; i++)
                {
                    var k = alarm[i];
                    if (k.symbol == get_k.symbol)
                    {
                        try
                        {
                            // Example: goalhight 1.2000 and a pushed bid of 1.2003 fire; goalhight
                            // 0 never fires, whatever the bid.
                            if ((decimal)get_k.bid >= k.goalhight && k.goalhight != 0m)
                            {

                                CreateNotification(get_k.symbol, Resources.GetString(Resource.String.goalhight), get_k.bid.ToString());
                                k.goalhight = 0m;

                                // With every goal cleared, the entry is removed by copying all
                                // other elements into an array one shorter. If it was the only
                                // entry, an empty array is left.
                                if (k.goallow == 0m && k.goalhight == 0m && k.goalsell == 0 && k.goalbuy == 0)
                                {
                                    if (alarm.Length > 1)
                                    {
                                        var arr = new Kotirovka[alarm.Length - 1];
                                        int k1 = 0;
                                        for (int k2 = 0; k2 < alarm.Length; k2++)
                                        {
                                            if (k2 != i)
                                            {
                                                arr[k1] = alarm[k2];
                                                k1++;
                                            }
                                        }
                                        alarm = arr;
                                        length--;
                                        i--;
                                    }
                                    else
                                    {
                                        alarm = new Kotirovka[] { };
                                    }
                                }
                                int unixTimestamp = (int)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds;
                                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                                var prefseditor = prefs.Edit();
                                var history = JArray.Parse(prefs.GetString("HistoryKotirovki", "")).ToObject<HistoryKotirovka[]>();
                                // History is kept newest first and capped at 20. At 20 entries the
                                // new record goes to index 0 and only the first 19 old ones are
                                // copied after it, dropping the oldest; below 20 the array grows
                                // by one, so 5 stored records become 6 with the new one first.
                                if (history.Length == 20)
                                {
                                    HistoryKotirovka[] his = new HistoryKotirovka[20];
                                    his[0] = new HistoryKotirovka() { isIndex = k.isIndex, status = 1, result = Resources.GetString(Resource.String.min_cena) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                    Array.Copy(history, 0, his, 1, 19);
                                    history = his;
                                }
                                else
                                {
                                    HistoryKotirovka[] his = new HistoryKotirovka[history.Length + 1];
                                    his[0] = new HistoryKotirovka() { isIndex = k.isIndex, status = 1, result = Resources.GetString(Resource.String.min_cena) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                    Array.Copy(history, 0, his, 1, history.Length);
                                    history = his;
                                }


                                // The reduced alarm list and the history are staged on one editor
                                // and written by a single Apply, which saves asynchronously.
                                prefseditor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString());


                                prefseditor.PutString("HistoryKotirovki", JArray.FromObject(history).ToString());
                                prefseditor.Apply();


                            }
                            else if ((decimal)get_k.bid <= k.goallow && k.goallow != 0m)
                            {
                                // Low-goal branch, same steps as the high one; it fires when the
                                // bid is at or below a non-zero goallow.
                                CreateNotification(get_k.symbol, Resources.GetString(Resource.String.goallow), get_k.bid.ToString());
                                k.goallow = 0m;
                                if (k.goallow == 0m && k.goalhight == 0m && k.goalsell == 0 && k.goalbuy == 0)
                                {
                                    if (alarm.Length > 1)
                                    {
                                        var arr = new Kotirovka[alarm.Length - 1];
                                        int k1 = 0;
                                        for (int k2 = 0; k2 < alarm.Length; k2++)
                                        {
                                            if (k2 != i)
                                            {
                                                arr[k1] = alarm[k2];
                                                k1++;
                                            }
                                        }
                                        alarm = arr;
                                        length--;
                                        i--;
                                    }
                                    else
                                    {
                                        alarm = new Kotirovka[] { };
                                    }
                                }
                                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                                var prefseditor = prefs.Edit();
                                var history = JArray.Parse(prefs.GetString("HistoryKotirovki", "")).ToObject<HistoryKotirovka[]>();
                                if (history.Length == 20)
                                {
                                    HistoryKotirovka[] his = new HistoryKotirovka[20];
                                    his[0] = new HistoryKotirovka() { isIndex = k.isIndex, status = 1, result = Resources.GetString(Resource.String.min_cena) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                    Array.Copy(history, 0, his, 1, 19);
                                    history = his;
                                }
                                else
                                {
                                    HistoryKotirovka[] his = new HistoryKotirovka[history.Length + 1];
                                    his[0] = new HistoryKotirovka() { isIndex = k.isIndex, status = 1, result = Resources.GetString(Resource.String.min_cena) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                    Array.Copy(history, 0, his, 1, history.Length);
                                    history = his;
                                }


                                prefseditor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString());


                                prefseditor.PutString("HistoryKotirovki", JArray.FromObject(history).ToString());
                                prefseditor.Apply();

                            }
                            // Ends the scan after the first matching entry, whether or not a goal
                            // fired.
                            break;
                        }
                        catch (InvalidOperationException)
                        {
                            // An InvalidOperationException while handling the entry also ends the
                            // scan for this quote.
                            break;
                        }
                    }
                }
            }
            catch (InvalidCastException)
            {

            }
        }
        /// <summary>
        /// Posts an alert for a reached price goal, on the UI thread. The title is the symbol, the
        /// text is the current price and the ticker names the goal kind. Tapping it opens
        /// HomeWindow through a one-shot, immutable PendingIntent.
        /// </summary>
        void CreateNotification(string name_k, string opt, string new_k)
        {
            Activity.RunOnUiThread(() =>
            {


                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                var prefseditor = prefs.Edit();
                // id_not is read from preferences and saved incremented after posting, so each
                // alert gets its own id and does not replace an earlier one.
                int id_not = prefs.GetInt("id_not", 0);
                var intent = new Intent(Activity, typeof(HomeWindow));

                var pendingIntent = PendingIntent.GetActivity(Activity, 0, intent, PendingIntentFlags.Immutable | PendingIntentFlags.OneShot);
                NotificationManagerCompat notificationManager = NotificationManagerCompat.From(Activity);

                // Below API 26 there are no channels. From 26 on, a high-importance channel, with
                // the CHANNEL_ID string as both id and name, is created before posting. In both
                // builders SetWhen gets milliseconds since the Unix epoch, truncated to whole
                // seconds because TotalSeconds is cast to long before the multiplication.
                if ((int)Build.VERSION.SdkInt < 26)
                {
                    var notificationBuilder = new NotificationCompat.Builder(Activity, Resources.GetString(Resource.String.CHANNEL_ID))
                    .SetContentIntent(pendingIntent)
                     .SetSmallIcon(Resource.Drawable.newLogo)

                     .SetContentTitle(name_k ?? "")
                     .SetContentText(Resources.GetString(Resource.String.now_price) + " " + new_k)
                     .SetDefaults((int)Android.App.NotificationDefaults.Sound | (int)Android.App.NotificationDefaults.Vibrate)
                     .SetTicker(name_k + " " + opt + " " + Resources.GetString(Resource.String.reached))
                     .SetWhen((long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds * 1000)
                     .SetLargeIcon(BitmapFactory.DecodeResource(Activity.Resources, Resource.Drawable.branch1));



                    var alarmIntent = new Intent(Activity, typeof(AlarmReceiver));
                    long alarmTimeUtc = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds*1000;


                    Notification notification = notificationBuilder.Build();

                    notificationManager.Notify(id_not, notification);
                }
                else
                {
                    string CHANNEL_ID = Resources.GetString(Resource.String.CHANNEL_ID);
                    NotificationChannel channel = new NotificationChannel(CHANNEL_ID, Resources.GetString(Resource.String.CHANNEL_ID), NotificationImportance.High);
                    ((NotificationManager)Activity.GetSystemService(Android.Content.Context.NotificationService)).CreateNotificationChannel(channel);
                    var notificationBuilder = new NotificationCompat.Builder(Activity, CHANNEL_ID)
                    .SetContentIntent(pendingIntent)
                         .SetSmallIcon(Resource.Drawable.newLogo)

                         .SetContentTitle(name_k ?? "")
                         .SetContentText(Resources.GetString(Resource.String.now_price) + " " + new_k)
                         .SetDefaults((int)Android.App.NotificationDefaults.Sound | (int)Android.App.NotificationDefaults.Vibrate)
                         .SetTicker(name_k + " " + opt + " " + Resources.GetString(Resource.String.reached))
                         .SetWhen((long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds * 1000)
                         .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.branch1));



                    var alarmIntent = new Intent(Activity, typeof(AlarmReceiver));
                    long alarmTimeUtc = (long)(DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1))).TotalSeconds*1000;


                    Notification notification = notificationBuilder.Build();

                    notificationManager.Notify(id_not, notification);

                }
                id_not++;
                prefseditor.PutInt("id_not", id_not);
                prefseditor.Apply();
            });
        }
        public override void OnPause()
        {
            base.OnPause();
            if (adapter != null)
            {
                var l = new string[adapter.list.Length];

                for (int i = 0; i < adapter.list.Length; i++)
                {
                    l[i] = adapter.list[i].symbol;
                }
            }
        }
        /// <summary>
        /// Drops the socket subscription for this category's symbols. Nothing happens before
        /// initView has built pairs.
        /// </summary>
        public void Unsubscrube()
        {
            if (pairs != "")
            {
                GlobalSocket.GetInstance().UnSubscribe(pairs.Split(","));
            }
        }
        /// <summary>
        /// Subscribes this fragment to its symbols after the same startup delay as initView, and
        /// stops any pull-to-refresh spinner first. While pairs is still empty, no subscription is
        /// made here; initView subscribes itself later if this tab is current.
        /// </summary>
        public async void Subscribe()
        {
            if (!isFirst)
            {
                await Task.Run(() =>
                {
                    Thread.Sleep(500);
                });
            }
            
            if(View!=null)
            View.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.SwipeRefresh).Refreshing = false;
            if (pairs != "")
            {
                GlobalSocket.GetInstance().Subscribe(pairs.Split(","),this);
            }
            
        }
        /// <summary>
        /// For each socket quote, updates bid and change on the first matching Kotirovka in
        /// adapter.list and runs the alarm check. It then finds the on-screen row whose Tag equals
        /// the symbol, as set in OnBindViewHolder, and parses its shown price as the previous bid
        /// for UpdateKot. A "-" price means no bid yet and the row is left alone. Rows off screen
        /// are not touched; they show the new bid when next bound.
        /// </summary>
        public void updateListBySocket(List<Kotirovka> qoutes)
        {
            if (adapter == null || View == null)
                return;
            for (int i = 0; i < qoutes.Count; i++)
            {
                Kotirovka data = qoutes[i];
                for (int j = 0; j < adapter.list.Length; j++)
                {
                    Kotirovka kot = adapter.list[j];

                    if (kot.symbol == data.symbol)
                    {
                        kot.bid = data.bid;
                        kot.change = data.change;
                        CheckKoticrovki(data);
                        // Only attached children are scanned, so ChildCount covers the visible
                        // rows rather than the whole list.
                        RecyclerView itemsList = View.FindViewById<RecyclerView>(Resource.Id.recyclerPreviewKotirovki);
                        int count = itemsList.ChildCount;
                        for (int k = 0; k < count; k++)
                        {
                            View itemView = itemsList.GetChildAt(k);

                            if (itemView != null)
                            {
                                // Rows without a Tag compare as an empty string and never match.
                                string tag = (itemView.Tag ?? "").ToString();
                                if (tag == data.symbol)
                                {
                                    string textt = itemView.FindViewById<TextView>(Resource.Id.first).Text;
                                    if (textt == "-") break;
                                    float floatbid = float.Parse(textt); ;
                                    UpdateKot(data.symbol, itemView, data.bid, floatbid);
                                    break;
                                }
                            }
                        }


                        break;
                    }
                }
            }
        }
        //PREVIEW ADAPTER
        private class AdapterPreviewKotirovki : RecyclerView.Adapter
        {
            /// <summary>
            /// Same theme colours as the fragment, resolved again from the adapter's context.
            /// </summary>
            Color red;
            Color green;
            /// <summary>
            /// Public so the fragment can patch items in place and sync the portfolio. It is
            /// replaced wholesale only by UpdateContent, on the UI thread.
            /// </summary>
            public Kotirovka[] list;
            /// <summary>
            /// Cast to Activity by UpdateContent and the retry handler, and to HomeWindow and
            /// SwipeDismissBaseActivity by the row click.
            /// </summary>
            Context context;
            Dictionary<string, int> flags = new Dictionary<string, int>()
            {
                { "#Ethereum",         Resource.Drawable.Ethereum},
                { "#Litecoin",        Resource.Drawable.Litecoin},
                { "#Ripple",          Resource.Drawable.Ripple },
                { "#Bitcoin",          Resource.Drawable.Bitcoin },

                {"XAUUSD",          Resource.Drawable.metalicon},

                { "#",              Resource.Drawable.SNPRound},
                {"GOLD",          Resource.Drawable.metalicon},
                {"SILVER",        Resource.Drawable.silver},


                {"AUD",          Resource.Drawable.AUD},
                {"CAD",           Resource.Drawable.CAD},
                {"CHF",        Resource.Drawable.CHF},
                {"CZK",          Resource.Drawable.CZK},
                {"DKK",        Resource.Drawable.DKK},
                {"EUR",        Resource.Drawable.EUR},
                {"GBP",         Resource.Drawable.GBP},
                {"HKD",        Resource.Drawable.HKD},
                {"HUF",        Resource.Drawable.HUF},
                {"INR",        Resource.Drawable.INR},
                {"JPY",        Resource.Drawable.JPY},
                {"MXN",        Resource.Drawable.MXN},
                {"NOK",        Resource.Drawable.NOK},
                {"NZD",        Resource.Drawable.NZD},
                {"PLN",         Resource.Drawable.PLN},
                {"RUR",         Resource.Drawable.RUB},
                {"SEK",       Resource.Drawable.SEK},
                {"SGD",     Resource.Drawable.SGD},
                {"USD",      Resource.Drawable.US},
                {"ZAR",     Resource.Drawable.ZAR}
            };
            /// <summary>
            /// Symbol list and preference key captured at construction and reused by the retry
            /// button.
            /// </summary>
            string pairs;
            string pref_s;
            /// <summary>
            /// Called from background threads; the list swap and notify are marshalled to the UI thread.
            /// Always returns true.
            /// </summary>
            public bool UpdateContent(string pref_s, string pairs)
            {

                // A null result becomes the placeholder, so GetItemViewType always finds list[0].
                var result = InstrumentsQuoteService.GetPreviewKotirovki(context, pairs, pref_s);
                if (result == null)
                    result = new Kotirovka[1] { new Kotirovka() { symbol = "badgateaway" } };
                ((Activity)context).RunOnUiThread(() => {
                    list = result;
                    NotifyDataSetChanged();
                });

                return true;
            }
            public override int ItemCount
            {
                get { return list.Length; }
            }
            public AdapterPreviewKotirovki(Context _context, Kotirovka[] list, string pairs, string pref_s)
            {
                this.pref_s = pref_s;
                this.pairs = pairs;
                this.list = list;
                this.context = _context;
                var typedValue = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.cardStroke, typedValue, true);
                red = new Color(typedValue.Data);
                context.Theme.ResolveAttribute(Resource.Attribute.green, typedValue, true);
                green = new Color(typedValue.Data);
            }
            /// <summary>
            /// A one-item list holding the badgateaway or nointernet marker is drawn as the
            /// full-size status view, type 3. Everything else is a quote row, type 2, including a
            /// one-item list with a real quote. list[0] is read first, so an item is only requested
            /// while the list is non-empty.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                string symbol = list[0].symbol;
                if(list.Length == 1) { 
                if (symbol == "badgateaway" || symbol == "nointernet")
                {
                    if (position == 0)
                    {
                        return 3;
                    }
                    return -1;
                }
                }
                return 2;
            }
            /// <summary>
            /// Binds either the status view or a quote row. Several values are stored in view Tags
            /// so the click handler and updateListBySocket can read them back: the symbol on the
            /// row itself, drawable ids on the icon views, position.buy (or 50) on the symbol text
            /// and, in the compact layout, the description on the price text.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {

                // The textColor attribute resolved here is used only for the status animation
                // below.
                var typedValue = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.textColor, typedValue, true);
                View itemView = holder.ItemView;


                if (holder.GetType() == typeof(myViewHolderSignal))
                {
                    // The no-internet text is shown for the nointernet marker and for any symbol
                    // shorter than two characters, and badgateaway shows the technical-works text.
                    // In both cases the s view, whose click runs the retry wired in
                    // OnCreateViewHolder, is made visible.
                    if ((list[0].symbol ?? "") == "nointernet" || ((object)list[0].symbol).ToString().Length < 2)
                    {
                        itemView.FindViewById<TextView>(Resource.Id.textworkngmode).SetText(Resource.String.no_internet);
                        itemView.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.nointernet);
                        var buttonnnn = itemView.FindViewById(Resource.Id.s);
                        buttonnnn.Visibility = ViewStates.Visible;
                    }
                    else if ((list[0].symbol ?? "") == "badgateaway" )
                    {
                        itemView.FindViewById<TextView>(Resource.Id.textworkngmode).SetText(Resource.String.technical_works);
                        itemView.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.servers);

                        var buttonnnn = itemView.FindViewById(Resource.Id.s);
                        buttonnnn.Visibility = ViewStates.Visible;
                    }

                    else {

                        itemView.FindViewById<TextView>(Resource.Id.textworkngmode).SetText(Resource.String.nothing_here);
                        itemView.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.noinfo);
                        var buttonnnn = itemView.FindViewById(Resource.Id.s);
                        buttonnnn.Visibility = ViewStates.Gone;
                    }
                    // Passes "state" and the resolved textColor string to the animation's
                    // FireState.
                    itemView.FindViewById<RiveAnimationView>(Resource.Id.animationView).FireState("state" ,typedValue.String.ToString());
                    return;
                }
                var k = list[position];
                string symbolqoute = k.symbol ?? "";
                // SetFlag returns the first icon, the second icon and the display name. A second
                // icon of 0 means the US drawable is used instead. A value of -1 marks an index:
                // it sets k.isIndex and makes view5 square by copying its height into its width.
                // Otherwise view5 gets the sidesize width back, since a recycled row may have been
                // squared before.
                var all = Manager_Configuration.SetFlag(symbolqoute, (k.description??""), context,k.currency);
                ((ImageView)itemView.FindViewById(Resource.Id.f)).SetImageResource(all.Item1);
                ((View)itemView.FindViewById(Resource.Id.f)).Tag = (int)all.Item1;
                if (all.Item2 == 0)
                {
                    ((ImageView)itemView.FindViewById(Resource.Id.s)).SetImageResource(Resource.Drawable.US);
                    ((View)itemView.FindViewById(Resource.Id.s)).Tag = (int)Resource.Drawable.US;
                }
                else
                {
                    if (all.Item2 == -1)
                    {
                        k.isIndex = true;
                        ViewGroup.LayoutParams lp = itemView.FindViewById(Resource.Id.view5).LayoutParameters;
                        lp.Width = lp.Height;
                        itemView.FindViewById(Resource.Id.view5).LayoutParameters = lp;
                    }
                    else
                    {
                        ViewGroup.LayoutParams lp = itemView.FindViewById(Resource.Id.view5).LayoutParameters;
                        lp.Width = (int)context.Resources.GetDimension(Resource.Dimension.sidesize);
                        itemView.FindViewById(Resource.Id.view5).LayoutParameters = lp;
                    }
                    // Any exception from tagging or setting the second icon is ignored; the tag is
                    // assigned first, so it stays set.
                    try { ((View)itemView.FindViewById(Resource.Id.s)).Tag = all.Item2; ((ImageView)itemView.FindViewById(Resource.Id.s)).SetImageResource(all.Item2); } catch (System.Exception e) { }

                }
                itemView.FindViewById<TextView>(Resource.Id.symbol).Text = all.Item3;
                // This tag is how updateListBySocket finds the row and what the click handler
                // sends as the symbol extra.
                itemView.Tag = symbolqoute;
                float ChangeFloat = 0;
                float bid = 0;
                // Bound rows use change24h, and the percentage is the change relative to the
                // earlier bid: bid / (bid − change) − 1. Example: bid 105.00 with change +5.00
                // gives "+5.00 (+5.00%)". A change of exactly 0 shows "-".
                ChangeFloat = k.change24h;
                bid = k.bid;
              
                string frm = "{0:0.00}";
                if (bid < 10)
                {
                    frm = "{0:0.0000}";
                }
                if (ChangeFloat > 0)
                {
                    string text1 = "+" + string.Format(frm, ChangeFloat);
                    string texttemp = " (+" + string.Format("{0:0.00}", (bid / (bid - ChangeFloat) - 1) * 100) + "%)";
                    SpannableString ss1 = new SpannableString(text1 + texttemp);

                    ss1.SetSpan(new ForegroundColorSpan(green), text1.Length, (text1 + texttemp).Length, SpanTypes.InclusiveInclusive);
                    itemView.FindViewById<TextView>(Resource.Id.textViewChange).TextFormatted = ss1;
                }
                else if (ChangeFloat < 0)
                {
                    string text1 = string.Format(frm, ChangeFloat);
                    string texttemp = " (" + string.Format("{0:0.00}", (bid / (bid - ChangeFloat) - 1) * 100) + "%)";
                    SpannableString ss1 = new SpannableString(text1 + texttemp);
                    ss1.SetSpan(new ForegroundColorSpan(red), text1.Length, (text1 + texttemp).Length, SpanTypes.InclusiveInclusive);
                    itemView.FindViewById<TextView>(Resource.Id.textViewChange).TextFormatted = ss1;
                }
                else
                {
                    itemView.FindViewById<TextView>(Resource.Id.textViewChange).Text = "-";
                }
                // A zero bid shows "-", which updateListBySocket and the click handler treat as no
                // price. Otherwise the text is cleared before the two-size formatting is applied.
                if (
                    bid == 0)
                {
                    itemView.FindViewById<TextView>(Resource.Id.first).Text = "-";
                }
                else
                {
                    itemView.FindViewById<TextView>(Resource.Id.first).Text = "";
                    Utils.SetTextWithDifferentFontSizes((TextView)itemView.FindViewById(Resource.Id.first), Manager_Configuration.getFormatString(bid), 16, 18);
                }
                // The full layout fills the description and the min–max lot line with its label.
                // The compact layout fills no description view: the description goes into the
                // price text's Tag instead and the lot line has no label. Indices get the sidesize
                // width back and no second icon, and other rows lose the symbol and lot paddings.
                if (!Manager_Configuration.user_Settings.short_view_list_overlay || !Manager_Configuration.user_Settings.short_view_list[1]) {
                        itemView.FindViewById<TextView>(Resource.Id.description).Text = k.description ?? "";
                        itemView.FindViewById<TextView>(Resource.Id.max_lot_size).Text = (k.minmax != null ? context.Resources.GetString(Resource.String.min_max) + "  " + k.minmax.min.ToString() + " - " + k.minmax.max.ToString() : "");
                    }else
                    {
                    if (k.isIndex)
                    {
                        ViewGroup.LayoutParams lp = itemView.FindViewById(Resource.Id.view5).LayoutParameters;
                        lp.Width = (int)context.Resources.GetDimension(Resource.Dimension.sidesize);
                        itemView.FindViewById(Resource.Id.view5).LayoutParameters = lp;
                        ((ImageView)itemView.FindViewById(Resource.Id.s)).SetImageDrawable(null);
                    }
                    else
                    {
                        ((TextView)itemView.FindViewById(Resource.Id.symbol)).SetPadding(0, 0, 0, 0);
                        ((TextView)itemView.FindViewById(Resource.Id.max_lot_size)).SetPadding(0, 0, 0, 0);
                        
                    }
                    ((TextView)itemView.FindViewById(Resource.Id.first)).Tag = k.description ?? "";
                    itemView.FindViewById<TextView>(Resource.Id.max_lot_size).Text = (k.minmax != null ? k.minmax.min.ToString() + " - " + k.minmax.max.ToString() : "");
                }
                ((TextView)itemView.FindViewById(Resource.Id.symbol)).Tag = k.position != null ? (int)k.position.buy : 50;


            }

            /// <summary>
            /// Type 3 inflates the status layout and wires its retry. Other types inflate the full
            /// or compact row, by the same settings the fragment uses for its own layout.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                if (viewType == 3)
                {
                    View infoView = LayoutInflater.From(context).Inflate(Resource.Layout.kotirovka_container_signal_nointernet, parent, false);
                    var b = infoView.FindViewById(Resource.Id.s);
                        // Retry hides the list and resets every loading status in
                        // Manager_Configuration to start. It then refetches this category on a
                        // pool thread and, back on the UI thread, hides the skeleton found three
                        // parents up from the RecyclerView and shows the list again.
                        b.Click += (s, e) =>
                        {

                        parent.Visibility = ViewStates.Gone;
                            Task.Run(() =>
                            {
                                Manager_Configuration.status_patterns = StatusLoading.start;
                                Manager_Configuration.status_newsforex = StatusLoading.start;
                                Manager_Configuration.status_newsphoto = StatusLoading.start;

                                Manager_Configuration.status_calendar_soon = StatusLoading.start;
                                Manager_Configuration.status_calendar_yesterday = StatusLoading.start;
                                Manager_Configuration.status_calendar_today = StatusLoading.start;
                                Manager_Configuration.status_calendar_tomorrow = StatusLoading.start;
                                Manager_Configuration.status_calendar_current_week = StatusLoading.start;
                                Manager_Configuration.status_calendar_next_week = StatusLoading.start;
                                Manager_Configuration.status_instmnts = StatusLoading.start;
                                Manager_Configuration.status_glossary = StatusLoading.start;
                                Manager_Configuration.status_pairs = StatusLoading.start;
                                Manager_Configuration.status_analitics = StatusLoading.start;

                                Manager_Configuration.status_forum = StatusLoading.start;
                                Manager_Configuration.status_fresh = StatusLoading.start;
                                Manager_Configuration.status_signal = StatusLoading.start;
                                Manager_Configuration.status_top = StatusLoading.start;
                                Manager_Configuration.status_economyrussia = StatusLoading.start;
                                Manager_Configuration.status_humor = StatusLoading.start;
                                Manager_Configuration.status_Video = StatusLoading.start;
                                Manager_Configuration.status_watch = StatusLoading.start;
                                Manager_Configuration.status_metals = StatusLoading.start;
                                Manager_Configuration.status_futers = StatusLoading.start;
                                Manager_Configuration.status_kripto = StatusLoading.start;
                                Manager_Configuration.status_akcii = StatusLoading.start;
                                Manager_Configuration.status_valut = StatusLoading.start;
                                Manager_Configuration.status_indexes = StatusLoading.start;
                                // UpdateContent posts its list swap to the UI thread before the
                                // visibility change below is posted, so the list is replaced
                                // before it reappears.
                                UpdateContent(pref_s, pairs);
                                ((Activity)context).RunOnUiThread(() =>
                                {
                                    (parent.Parent.Parent as View).FindViewById(Resource.Id.skeletonLayout).Visibility = ViewStates.Gone;
                                    parent.Visibility = ViewStates.Visible;
                                });
                            });
                        };
                    return new myViewHolderSignal(infoView);
                }
                View itemView = null;
                if (!Manager_Configuration.user_Settings.short_view_list_overlay || !Manager_Configuration.user_Settings.short_view_list[1]) {
                     itemView = LayoutInflater.From(context).Inflate(Resource.Layout.my_textview_quotes, parent, false); 
                }
                    
                else
                {
                     itemView = LayoutInflater.From(context).Inflate(Resource.Layout.my_textview_quotes_list_short, parent, false);

                }
                // A row click opens SelectedQuoteDetail, after setting
                // HomeWindow.block_open_view_activity. Its extras are rebuilt from what the row
                // shows and from the Tags set in OnBindViewHolder.
                return new myViewHolder(itemView, new ClickListener(() => {
                        HomeWindow.block_open_view_activity = true;
                        var myIntent = new Intent(context, typeof(SelectedQuoteDetail));
                        myIntent.PutExtra("symbol", itemView.Tag?.ToString() ?? "");
                        myIntent.PutExtra("star", false);
                        myIntent.PutExtra("name", itemView.FindViewById<TextView>(Resource.Id.symbol).Text);
                        myIntent.PutExtra("flag1", (int)itemView.FindViewById(Resource.Id.f).Tag);
                        myIntent.PutExtra("color", itemView.FindViewById<TextView>(Resource.Id.first).TextColors.DefaultColor);
                        myIntent.PutExtra("change", itemView.FindViewById<TextView>(Resource.Id.textViewChange).Text);
                        // The price extra is parsed invariantly after commas are turned into the
                        // invariant decimal point. A text like "-" fails to parse, and the extra
                        // is then left out.
                        try { myIntent.PutExtra("price", float.Parse(itemView.FindViewById<TextView>(Resource.Id.first).Text.Replace(",", System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.NumberFormatInfo.InvariantInfo)); } catch (System.FormatException e) { }
                        // buy is read back from the symbol text's Tag, which OnBindViewHolder sets
                        // to position.buy or 50.
                        myIntent.PutExtra("buy", Int32.Parse(((TextView)itemView.FindViewById(Resource.Id.symbol)).Tag.ToString()));
                        var desc = itemView.FindViewById(Resource.Id.s);
                        // flag2 comes from the second icon's Tag, which OnBindViewHolder sets to
                        // the US drawable or SetFlag's second icon.
                        if (desc.Tag != null)
                            myIntent.PutExtra("flag2", (int)desc.Tag);
                        myIntent.PutExtra("1st", itemView.FindViewById<TextView>(Resource.Id.first).Text);
                    
                        // When the layout has no description view, the description that compact
                        // binding stored in the price text's Tag is sent instead.
                        if (itemView.FindViewById<TextView>(Resource.Id.description) != null)
                            myIntent.PutExtra("desc", itemView.FindViewById<TextView>(Resource.Id.description).Text);
                        else
                            myIntent.PutExtra("desc", ((TextView)itemView.FindViewById(Resource.Id.first)).Tag.ToString());
                        // Assumes the context is HomeWindow and that ListOfQuotes is in
                        // container_fragment (HomeWindow puts every tab there); the result comes back there with request code 2.
                        myIntent.PutExtra("loginpass", ((HomeWindow)context).getDataUser());
                        (((SwipeDismissBaseActivity)context).SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment) as ListOfQuotes).StartActivityForResult(myIntent, 2);
                        (context as Activity).OverridePendingTransition(Resource.Animation.animation_no_move, 0);
                }));
            }
        }
    }

}
