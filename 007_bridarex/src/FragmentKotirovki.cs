/*
 * Shows a list of market quotes in a RecyclerView and keeps it live from a shared socket
 * singleton. initView gets the portfolio from the singleton, from a fresh fetch on first load, or
 * from JSON cached in shared preferences. It then subscribes the saved instruments, and
 * updateListBySocket applies each incoming batch to the visible rows. Each quote is also checked
 * against stored price alarms, which post notifications and record a capped history. A Tag on the
 * activity's close button holds the list mode (0 normal, 1 after the modal's cancel, 2 while the
 * modal is open), and OnStop writes the portfolio and its order back to preferences.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using bridarex;
using bridarex.Kotirovki;
using bridarex.Services;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Java.Lang;
using Console = System.Console;
using Math = System.Math;
using String = System.String;
using Task = System.Threading.Tasks.Task;
using ArgumentNullException = System.ArgumentNullException;
using AndroidX.Preference;
using Android.Graphics;
using Exception = System.Exception;
using AndroidX.CoordinatorLayout.Widget;
using Android.Graphics.Drawables;
using System.Timers;
using System.Threading;
using Timer = System.Timers.Timer;
using Android.Text;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager.Widget;

namespace bridarex
{
    /// <summary>
    /// Subscribe and initView pass this fragment to GlobalSocket as the receiver of quote updates,
    /// and the item touch helper reports drags back to it through moveItem.
    /// </summary>
    class FragmentKotirovki : AndroidX.Fragment.App.Fragment, MyHelperRecycler.RecyclerItemTouchHelperListener,Kotirovki.ISocketCallback,iSocketControl
    {
        /// <summary>
        /// Created in initView, so it stays null until setup finishes; OnResume and
        /// updateListBySocket check for that before using it.
        /// </summary>
        AdapterKotirovki adapter;
        /// <summary>
        /// Instruments read from the "pairs_kotirovki" preference; their symbols are the names sent
        /// to GlobalSocket when subscribing and unsubscribing.
        /// </summary>
        Instrument[] pairs;
        /// <summary>
        /// Resolved from theme attributes in initView and used only to tint the percentage part of
        /// a row's change text.
        /// </summary>
        Color red;
        Color green;
        /// <summary>
        /// Price alarms read from "alarm_kotirovki"; a goal of 0 counts as unset, and
        /// CheckKoticrovki drops an entry once all four goals are 0.
        /// </summary>
        Kotirovka[] alarm;
        /// <summary>
        /// Reset to false each time the view is created.
        /// </summary>
        public bool blockupdate { get; set; }
        /// <summary>
        /// The overlay layout is used only when the overlay flag and the second entry of
        /// short_view_list are both set.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[1])
                return inflater.Inflate(Resource.Layout.tab_kotirovki_overlay, container, false);
            else
                return inflater.Inflate(Resource.Layout.tab_kotirovki, container, false);
        }
        /// <summary>
        /// On return to the screen, starts a background reload if the first load has not begun yet,
        /// redraws the list, and leaves any special mode by resetting the close button.
        /// </summary>
        public override void OnResume()
        {
            try
            {
                // UpdateContent runs on a thread-pool thread so the reload does not block the UI
                // thread.
                if (Manager_Configuration.status_pairs == StatusLoading.start && adapter != null)
                    Task.Run(() => { adapter.UpdateContent(); });

                if(adapter!=null)
                    adapter.NotifyDataSetChanged();

                // Tag 0 is the normal mode that isChangePositionMode reports; a missing button
                // throws here and is swallowed by the catch below.
                Activity.FindViewById(Resource.Id.close_button_cell).Tag = 0;
                if (Activity.FindViewById(Resource.Id.close_button_cell) != null)
                {
                    Activity.FindViewById(Resource.Id.close_button_cell).Visibility = ViewStates.Gone;
                } 
            }
            catch(NullReferenceException e){}
            // Runs after the try block, so the base lifecycle call happens even when the view
            // lookups throw.
            base.OnResume();
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            blockupdate = false;
            // Setup is async void, so OnViewCreated returns before the list is filled.
            initView();
        }
        void configurateSkeleton()
        {
            // Shows the skeleton placeholder; it is hidden again once the adapter is attached or
            // setup fails on bad data.
            View.FindViewById(Resource.Id.ListQuoteSceletonView).Visibility = ViewStates.Visible;
        }
        /// <summary>
        /// Resolves the portfolio in order: the copy already on GlobalSocket, a fresh fetch when
        /// loading has not started, then cached JSON once another loader has finished. The values
        /// "badgateaway" and "nointernet" become a one-item array whose symbol is the sentinel,
        /// which OnStop refuses to save. Null-reference and Java null-pointer failures end setup
        /// silently and leave the skeleton as it is; JSON or null-argument failures hide it.
        /// </summary>
        async void initView()
        {
            try
            {
                //Инициализация
                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);

                Kotirovka[] portfolio = null;
                // Tapping the close button hides it and sets the Tag back to 0, leaving
                // change-position mode.
                Activity.FindViewById(Resource.Id.close_button_cell).Click += (object s, EventArgs e) =>
                {
                    Activity.FindViewById(Resource.Id.close_button_cell).Tag = 0;
                    (s as View).Visibility = ViewStates.Gone;
                    
                };
                if(Manager_Configuration.status_pairs == StatusLoading.start)
                    configurateSkeleton();
                
                // A portfolio already on the singleton is reused, so a recreated fragment does not
                // fetch again.
                if (GlobalSocket.GetInstance().portfolio == null) {
                    if (Manager_Configuration.status_pairs == StatusLoading.start) {
                        // Only a caller that still sees status start does the fetch; switching to
                        // loading makes every other caller wait at the SpinUntil below.
                        await Task.Run(() => {
                            // isFirst is static, so setting it here is seen by every instance of
                            // the fragment.
                            isFirst = true;
                            Manager_Configuration.status_pairs = StatusLoading.loading;
                            portfolio = InstrumentsQuoteService.GetKotirovka(Activity, "");
                        });
                    }
                    //Если при первом запуске не дошло до данных со стороны BE, то ожидаем, пока SendStatusPair в Kotirovki не отправит данные в SendQuotes и не сменит StatusLoading на end
                    if (portfolio == null) {
                        // Blocks a thread-pool thread, not the UI thread, until the status leaves
                        // loading; there is no timeout, so the await finishes only when some other
                        // code changes the status.
                        await Task.Run(() => SpinWait.SpinUntil(() => Manager_Configuration.status_pairs != StatusLoading.loading));
                        // With no cached value the default "badgateaway" applies, so a first run
                        // without data shows a single sentinel row.
                        string portfolioString = prefs.GetString("kotirovki", "badgateaway");
                        if (portfolioString == "badgateaway" || portfolioString == "nointernet")
                            portfolio = new Kotirovka[] { new Kotirovka { symbol = portfolioString } };
                        else
                            portfolio = JArray.Parse(portfolioString).ToObject<Kotirovka[]>();
                    }
                }else
                    portfolio = GlobalSocket.GetInstance().portfolio;
                //Аларм-инструменты на случай оффлайн (офлайн - для данных графика - вставляем последнее что есть из кэша)
                alarm = JArray.Parse(prefs.GetString("alarm_kotirovki", "[]")).ToObject<Kotirovka[]>();
                //задействованные инструменты для портфолио (офлайн - вставляем последнее из кэша)
                pairs = JArray.Parse(prefs.GetString("pairs_kotirovki", "[]")).ToObject<Instrument[]>();

                //SWIPE REFRESH
                SwipeRefreshLayout sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swipeContainerKotirovki);
                Manager_Configuration.SetColorSwiperefresh(Activity, sw);
                // Pull to refresh reloads on a background thread, then stops the spinner on the UI
                // thread because views may only be touched there.
                sw.Refresh += (object s, EventArgs e) => {
                    Task.Run(() => { 
                        adapter.UpdateContent();
                        Activity.RunOnUiThread(() => {
                            if (sw != null)
                                sw.Refreshing = false;
                        });                        
                    });
                };
                //Поля списка
                var recyclerView = View.FindViewById<RecyclerView>(Resource.Id.QuotesList);
                var dividerItemDecoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.shape_divider);
                recyclerView.AddItemDecoration(dividerItemDecoration);
                // The adapter is built before the portfolio is stored on the singleton, and it is
                // attached to the list only after that.
                adapter = new AdapterKotirovki(Activity);
                // GlobalSocket holds the shared portfolio that ApplyFilter replaces and OnStop
                // saves.
                GlobalSocket.GetInstance().portfolio = portfolio;
                recyclerView.SetAdapter(adapter);
                // The drag helper calls back into this fragment, and moveItem forwards the moves
                // to the adapter.
                ItemTouchHelper.SimpleCallback helper = new MyHelperRecycler(3, 0, this);
                new ItemTouchHelper(helper).AttachToRecyclerView(recyclerView);
                View.FindViewById(Resource.Id.ListQuoteSceletonView).Visibility = ViewStates.Gone;
                //Определим цвета для цен
                TypedValue typedValueColor = new TypedValue();
                // One TypedValue is reused for both lookups; that works because Data is copied
                // into the Color before the next lookup.
                Activity.Theme.ResolveAttribute(Resource.Attribute.RedBitcoinPrice, typedValueColor, true);
                red = new Color(typedValueColor.Data);
                Activity.Theme.ResolveAttribute(Resource.Attribute.GreenForDigits, typedValueColor, true);
                green = new Color(typedValueColor.Data);

                //Запуск WS
                if (ListOfQuotes.lastPositionForTab == 0) {
                    string[] namesPairs = new string[pairs.Length];
                    for (int i = 0; i < pairs.Length; i++)
                        namesPairs[i] = pairs[i].symbol;
                    GlobalSocket.GetInstance().Subscribe(namesPairs,this);
                }
            }
            catch (Java.Lang.NullPointerException e) { }
            catch (NullReferenceException e) {}
            catch (ArgumentNullException e) {
                // Hides the skeleton so a failed parse does not leave the placeholder showing.
                View.FindViewById(Resource.Id.ListQuoteSceletonView).Visibility = ViewStates.Gone;
            }
            catch (JsonReaderException e){
                View.FindViewById(Resource.Id.ListQuoteSceletonView).Visibility = ViewStates.Gone;
            }
        }
        static bool isFirst = false;
        /// <summary>
        /// Hides the list behind the skeleton, fetches again on a background thread, and falls back
        /// to cached JSON or a sentinel row. It reloads pairs from preferences, then publishes the
        /// portfolio to the singleton and redraws. A null reference resets the status to start so a
        /// later OnResume or initView fetches again.
        /// </summary>
        public async void  ApplyFilter()
        {
            try
            {
                configurateSkeleton();
                View.FindViewById<RecyclerView>(Resource.Id.QuotesList).Visibility = ViewStates.Gone;
                Kotirovka[] portfolio = null;

                await Task.Run(() => {
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);

                    // The empty second argument is the same one initView passes on first load.
                    portfolio = InstrumentsQuoteService.GetKotirovka(Activity, "");

                    if (portfolio == null)
                    {
                        string portfolioString = prefs.GetString("kotirovki", "badgateaway");
                        if (portfolioString == "badgateaway" || portfolioString == "nointernet")
                            portfolio = new Kotirovka[] { new Kotirovka { symbol = portfolioString } };
                        else
                            portfolio = JArray.Parse(portfolioString).ToObject<Kotirovka[]>();
                    }

                    pairs = JArray.Parse(prefs.GetString("pairs_kotirovki", "[]")).ToObject<Instrument[]>();
                });

                // Runs back on the caller's context after the await, so the adapter and views are
                // updated from the UI thread.
                GlobalSocket.GetInstance().portfolio = portfolio;
                adapter.NotifyDataSetChanged();
                View.FindViewById(Resource.Id.ListQuoteSceletonView).Visibility = ViewStates.Gone;
                View.FindViewById<RecyclerView>(Resource.Id.QuotesList).Visibility = ViewStates.Visible;
            }
            catch (NullReferenceException e) { Manager_Configuration.status_pairs = StatusLoading.start; }
            catch (ArgumentException e) {  }
        }
        /// <summary>
        /// Invoked for drag moves; the adapter reorders its items.
        /// </summary>
        public void moveItem(int oldPos, int newPos)
        {
            adapter.ChangePosition(oldPos, newPos);
        }
        /// <summary>
        /// Looks for the first alarm entry with the quote's symbol. It checks the high goal first,
        /// then the low goal. When a goal is reached it posts a notification, clears that goal,
        /// removes the entry once all four goals are 0, adds a history record and saves both lists.
        /// Example: goalhight 1.10 with bid 1.1050 fires "high", sets goalhight to 0 and leaves
        /// goallow for a later quote. Any exception is swallowed so a bad alarm cannot stop socket
        /// processing.
        /// </summary>
        void CheckKoticrovki(Kotirovka get_k) {
            try {
                // i caches the length so it can be lowered together with j when an entry is
                // removed.
                for (int i = alarm.Length, j = 0; j < i; j++) {
                    var alar = alarm[j];
                    if (alar.symbol == get_k.symbol)
                    {
                        // A goal of 0 means no high alarm, so a zero target never fires.
                        if ((decimal)get_k.bid >= alar.goalhight && alar.goalhight != 0)
                        {
                            CreateNotification(get_k.symbol, Resources.GetString(Resource.String.hight_word), get_k.bid.ToString());
                            // Clearing the goal makes each alarm fire once.
                            alarm[j].goalhight = 0;
                            if (alarm[j].goallow == 0 && alarm[j].goalhight == 0 && alarm[j].goalsell == 0 && alarm[j].goalbuy == 0) {
                                //remove
                                if (alarm.Length > 1) {
                                    // Rebuilds the array without index j; with three entries and j
                                    // = 1, the new array holds the old entries 0 and 2.
                                    Kotirovka[] alarm_kotirovki_new = new Kotirovka[alarm.Length - 1];
                                    int l = 0;
                                    for (int k = 0; k < alarm.Length; k++)
                                    {
                                        if (k != j)
                                        {
                                            alarm_kotirovki_new[l] = alarm[k];
                                            l++;
                                        }
                                    }
                                    alarm = alarm_kotirovki_new;
                                    i--;
                                    j--;
                                }
                                else
                                    alarm = new Kotirovka[0];
                            }

                            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                            var editor = prefs.Edit();
                            HistoryKotirovka[] history_kot = JArray.Parse(prefs.GetString("HistoryKotirovki", "[]")).ToObject<HistoryKotirovka[]>();
                            // History is newest-first and capped at 20. At 20 the new record goes
                            // to index 0 and old records 0 to 18 shift down, which drops the
                            // oldest.
                            if (history_kot.Length == 20)
                            {

                                HistoryKotirovka[] newarr = new HistoryKotirovka[20];
                                newarr[0] = new HistoryKotirovka() { isIndex = alar.isIndex, status = 1, result = Resources.GetString(Resource.String.cena_word) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                Array.Copy(history_kot, 0, newarr, 1, 19);
                                history_kot = newarr;
                            }
                            else
                            {
                                // Below the cap the array grows by one, with the new record in
                                // front.
                                HistoryKotirovka[] newarr = new HistoryKotirovka[history_kot.Length + 1];
                                newarr[0] = new HistoryKotirovka() { isIndex = alar.isIndex, status = 1, result = Resources.GetString(Resource.String.cena_word) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                Array.Copy(history_kot, 0, newarr, 1, history_kot.Length);
                                history_kot = newarr;
                            }
                            // A single Apply saves both the changed alarms and the history, so the
                            // two keys are written together.
                            editor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString()).PutString("HistoryKotirovki", JArray.FromObject(history_kot).ToString()).Apply();
                            // Leaves after a high trigger, so one quote cannot fire both high and
                            // low in the same call.
                            break;
                        }
                        // Same steps as the high case, but fires when bid falls to or below
                        // goallow.
                        if ((decimal)get_k.bid <= alar.goallow && alar.goallow != 0)
                        {
                            CreateNotification(get_k.symbol, Resources.GetString(Resource.String.low_word), get_k.bid.ToString());
                            alarm[j].goallow = 0;

                            if (alarm[j].goallow == 0 && alarm[j].goalhight == 0 && alarm[j].goalsell == 0 && alarm[j].goalbuy == 0) {
                                //remove
                                if (alarm.Length > 1) {
                                    Kotirovka[] alarm_kotirovki_new = new Kotirovka[alarm.Length - 1];
                                    int l = 0;
                                    for (int k = 0; k < alarm.Length; k++)
                                    {
                                        if (k != j)
                                        {
                                            alarm_kotirovki_new[l] = alarm[k];
                                            l++;
                                        }
                                    }
                                    alarm = alarm_kotirovki_new;
                                    i--;
                                    j--;
                                }
                                else
                                    alarm = new Kotirovka[0];
                            }

                            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                            var editor = prefs.Edit();
                            HistoryKotirovka[] history_kot = JArray.Parse(prefs.GetString("HistoryKotirovki", "[]")).ToObject<HistoryKotirovka[]>();

                            if (history_kot.Length == 20)
                            {

                                HistoryKotirovka[] newarr = new HistoryKotirovka[20];
                                newarr[0] = new HistoryKotirovka() { isIndex = alar.isIndex, status = 1, result = Resources.GetString(Resource.String.cena_word) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                Array.Copy(history_kot, 0, newarr, 1, 19);
                                history_kot = newarr;
                            }
                            else
                            {
                                HistoryKotirovka[] newarr = new HistoryKotirovka[history_kot.Length + 1];
                                newarr[0] = new HistoryKotirovka() { isIndex = alar.isIndex, status = 1, result = Resources.GetString(Resource.String.cena_word) + ": " + get_k.bid.ToString(), symbol = get_k.symbol, value = get_k.bid.ToString(), currency = get_k.currency };
                                Array.Copy(history_kot, 0, newarr, 1, history_kot.Length);
                                history_kot = newarr;
                            }

                            editor.PutString("alarm_kotirovki", JArray.FromObject(alarm).ToString()).PutString("HistoryKotirovki", JArray.FromObject(history_kot).ToString()).Apply();
                            break;
                        }
                        // A matching symbol ends the search even when no goal was reached, so only
                        // the first entry for a symbol is checked.
                        break;
                    }
                }
            }
            catch (Exception e){}
        }
        /// <summary>
        /// Runs on the UI thread and opens HomeWindow when tapped. The notification id comes from
        /// the "id_not" preference and is raised by one each time, so a new alert does not replace
        /// an earlier one. Below API 26 no channel is needed; from 26 the channel is registered
        /// first, and registering an existing channel id again is allowed.
        /// </summary>
        void CreateNotification(string name_k, string opt, string new_k) {
            Activity.RunOnUiThread(() => {
                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                var editor = prefs.Edit();
                int code_for_notification = prefs.GetInt("id_not", 0);

                Intent resultIntent = new Intent(Activity, typeof(HomeWindow));
                PendingIntent pendingIntent = PendingIntent.GetActivity(Activity, 0, resultIntent, PendingIntentFlags.OneShot | PendingIntentFlags.Immutable);
                NotificationManagerCompat notificationManager = NotificationManagerCompat.From(Activity);
                if ((int)Build.VERSION.SdkInt < 26)
                {
                    NotificationCompat.Builder builder = new NotificationCompat.Builder(Activity, Resources.GetString(Resource.String.old_price_title));

                    // TotalSeconds is cast to long before the multiply by 1000, so the timestamp
                    // is in milliseconds with the sub-second part dropped.
                    var timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                    var largeIconMy = BitmapFactory.DecodeResource(Activity.Resources, Resource.Drawable.newsicon);

                    builder.SetContentIntent(pendingIntent)
                         .SetSmallIcon(Resource.Drawable.new_splash_icon)
                         .SetContentTitle(name_k ?? "")
                         .SetContentText(Resources.GetString(Resource.String.new_price_title) + " " + new_k)
                         .SetDefaults((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate)
                         .SetTicker(name_k + " " + opt + " " + Resources.GetString(Resource.String.now_word))
                         .SetWhen(timestamp)
                         .SetLargeIcon(largeIconMy);

                    var notification = builder.Build();
                    notificationManager.Notify(code_for_notification, notification);
                }
                else
                {
                    var notification_id = Resources.GetString(Resource.String.old_price_title);
                    // Uses high importance, which lets the alert make sound and show over other
                    // apps on API 26 and later.
                    NotificationChannel mChannel = new NotificationChannel(notification_id, Resources.GetString(Resource.String.old_price_title), NotificationImportance.High);
                    NotificationManager mNotificationManager = (NotificationManager)Activity.GetSystemService(Context.NotificationService);
                    mNotificationManager.CreateNotificationChannel(mChannel);

                    NotificationCompat.Builder builder = new NotificationCompat.Builder(Activity, notification_id);

                    var timestamp = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds * 1000;

                    var largeIconMy = BitmapFactory.DecodeResource(Resources, Resource.Drawable.newsicon);

                    builder.SetContentIntent(pendingIntent)
                         .SetSmallIcon(Resource.Drawable.new_splash_icon)
                         .SetContentTitle(name_k ?? "")
                         .SetContentText(Resources.GetString(Resource.String.new_price_title) + " " + new_k)
                         .SetDefaults((int)NotificationDefaults.Sound | (int)NotificationDefaults.Vibrate)
                         .SetTicker(name_k + " " + opt + " " + Resources.GetString(Resource.String.now_word))
                         .SetWhen(timestamp)
                         .SetLargeIcon(largeIconMy);

                    var notification = builder.Build();
                    notificationManager.Notify(code_for_notification, notification);
                }
                // The counter is saved after posting, so the next call uses the next id.
                code_for_notification++;

                editor.PutInt("id_not", code_for_notification);
                editor.Apply();
            });
        }
        /// <summary>
        /// Resets the mode Tag and hides the close button. It then saves the current portfolio and
        /// its order so the next initView or ApplyFilter can fall back to them. A single sentinel
        /// row is never saved, so a failed load does not overwrite good cached data.
        /// </summary>
        public override void OnStop()
        {
            try {
                Activity.FindViewById(Resource.Id.close_button_cell).Tag = 0;
                if (Activity.FindViewById(Resource.Id.close_button_cell) != null) {
                    Activity.FindViewById(Resource.Id.close_button_cell).Visibility = ViewStates.Gone;
                }
                var count_size = GlobalSocket.GetInstance().portfolio.Length;
                // Saves when there is more than one item, or when the single item is a real symbol
                // and not a sentinel.
                if (count_size != 1 || (GlobalSocket.GetInstance().portfolio[0].symbol != "nointernet" && GlobalSocket.GetInstance().portfolio[0].symbol != "badgateaway")) {
                    Instrument[] pair = new Instrument[GlobalSocket.GetInstance().portfolio.Length];
                    for (int i = 0; i < pair.Length; i++) {
                        // Positions follow the current list order; for example, a portfolio of
                        // EURUSD then GOLD saves positions 0 and 1.
                        pair[i] = new Instrument() { position = (sbyte)i, symbol = GlobalSocket.GetInstance().portfolio[i].symbol, isIndex = GlobalSocket.GetInstance().portfolio[i].isIndex };
                    }
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                    var editor = prefs.Edit();
                    editor.PutString("pairs_kotirovki", JArray.FromObject(pair)?.ToString() ?? "");
                    editor.PutString("kotirovki", JArray.FromObject(GlobalSocket.GetInstance().portfolio).ToString());
                    editor.Apply();
                }
            }
            catch (NullReferenceException) { }
            base.OnStop();            
        }
        public void onSwiped(RecyclerView.ViewHolder viewHolder, int direction, int position)
        {

        }
        /// <summary>
        /// Enlarges the view to 105% over 200 ms with a short vibration: a 50 ms one-shot at
        /// amplitude 5 on API 26 and later, a plain 100 ms vibration before that. A missing
        /// vibrator service throws a NullPointerException that is caught, so the animation still
        /// runs.
        /// </summary>
        public void startAnimator(View view)
        {
            ObjectAnimator scaleUpX = ObjectAnimator.OfFloat(view, "scaleX", 1.05f);
            ObjectAnimator scaleUpY = ObjectAnimator.OfFloat(view, "scaleY", 1.05f);
            scaleUpX.SetDuration(200);
            try {
                Vibrator vibrator = (Vibrator)Context.GetSystemService(Context.VibratorService) as Vibrator;
                if ((int)Build.VERSION.SdkInt >= 26)
                    vibrator.Vibrate(VibrationEffect.CreateOneShot(50, 5));
                else
                    vibrator.Vibrate(100);

            } catch (NullPointerException) { }
            scaleUpX.SetInterpolator(new DecelerateInterpolator());
            scaleUpY.SetDuration(200);
            scaleUpY.SetInterpolator(new DecelerateInterpolator());
            AnimatorSet scaleUp = new AnimatorSet();
            scaleUp.PlayTogether(scaleUpX, scaleUpY);
            scaleUp.Start();
        }
        /// <summary>
        /// Returns the view to normal scale over the same 200 ms, undoing startAnimator.
        /// </summary>
        public void stopAnimator(View view)
        {
            ObjectAnimator scaleUpX = ObjectAnimator.OfFloat(view, "scaleX", 1f);
            ObjectAnimator scaleUpY = ObjectAnimator.OfFloat(view, "scaleY", 1f);
            scaleUpX.SetDuration(200);
            scaleUpX.SetInterpolator(new DecelerateInterpolator());
            scaleUpY.SetDuration(200);
            scaleUpY.SetInterpolator(new DecelerateInterpolator());
            AnimatorSet scaleUp = new AnimatorSet();
            scaleUp.PlayTogether(scaleUpX, scaleUpY);
            scaleUp.Start();
        }
        /// <summary>
        /// Does nothing when pairs is null or empty; otherwise unsubscribes the same symbol names
        /// Subscribe uses.
        /// </summary>
        public void Unsubscrube()
        {
            if (pairs != null)
            {
                if (pairs.Length != 0)
                {
                    string[] namesPairs = new string[pairs.Length];
                    for (int i = 0; i < pairs.Length; i++)
                        namesPairs[i] = pairs[i].symbol;

                    GlobalSocket.GetInstance().UnSubscribe(namesPairs);
                }
            }
        }
        /// <summary>
        /// Unlike Unsubscrube, an empty pairs array still produces a call, made with an empty name
        /// list.
        /// </summary>
        public void Subscribe()
        {
            if (pairs != null)
            {
                    string[] namesPairs = new string[pairs.Length];
                    for (int i = 0; i < pairs.Length; i++)
                        namesPairs[i] = pairs[i].symbol;

                    GlobalSocket.GetInstance().Subscribe(namesPairs,this);
            }
        }
        /// <summary>
        /// Reads the mode Tag as an int: 0 normal, 1 after the modal's cancel, 2 while the item
        /// modal is open.
        /// </summary>
        public int isChangePositionMode()
        {
            return (int)Activity.FindViewById(Resource.Id.close_button_cell).Tag;
        }

        /// <summary>
        /// Set only while the chart modal is open; updateListBySocket forwards quotes to it, and
        /// the modal's dismiss callback clears it.
        /// </summary>
        FrameNotificationQuotes frameController;
        public void createModalView(View viewholder, string symbol,int position, string currency)
        {
            // Tag 2 marks that the item modal is open; the dismiss callback below sets it back to
            // 0 if the activity and button still exist.
            Activity.FindViewById(Resource.Id.close_button_cell).Tag = 2; //Modal KONTEXT
            View view = LayoutInflater.From(Activity).Inflate(Resource.Layout.modal_content_kotirovka_tab, null);
            (Activity as SwipeDismissBaseActivity).createModalView(view as CoordinatorLayout,null, () =>
            {
                if (Activity != null)
                    if (Activity.FindViewById(Resource.Id.close_button_cell) != null)
                        Activity.FindViewById(Resource.Id.close_button_cell).Tag = 0;
            }, 0);

            view.FindViewById(Resource.Id.modalview_remove_button).RequestFocus();
            view.FindViewById(Resource.Id.modalview_remove_button).ClearFocus();
            view.FindViewById(Resource.Id.modalview_remove_button).RequestFocusFromTouch();
            // Reloads pairs from preferences; it falls back to a default list of twelve
            // instruments when the value is empty or not valid JSON. It then removes the row,
            // saves the list without the symbol and closes the modal.
            view.FindViewById(Resource.Id.modalview_remove_button).Click += (object s, EventArgs e) => {
                Instrument[] pairs = null;
                var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                string pair_string = prefs.GetString("pairs_kotirovki", "");
                if (pair_string != "")
                {
                    try
                    {
                        pairs = JArray.Parse(pair_string).ToObject<Instrument[]>();
                    }
                    catch (JsonReaderException)
                    {
                        pairs = new Instrument[] {
                    new Instrument() { symbol = "#Bitcoin", position = 0 },
                    new Instrument() { symbol = "EURUSD", position = 1 },
                    new Instrument() { symbol = "GBPUSD", position =  2 },
                    new Instrument() { symbol = "GOLD", position =  3 },
                    new Instrument() { symbol = "USDJPY", position =  4 },
                    new Instrument() { symbol = "USDCHF", position =  5 },
                    new Instrument() { symbol = "USDCAD", position =  6 },
                    new Instrument() { symbol = "EURJPY", position =  7 },
                    new Instrument() { symbol = "GBPCHF", position =  8 },
                    new Instrument() { symbol = "GBPJPY", position =  9 },
                    new Instrument() { symbol = "EURGBP", position =  10 },
                    new Instrument() { symbol = "EURCHF", position =  11 },
                    };
                        prefs.Edit().PutString("pairs_kotirovki", JArray.FromObject(pairs)?.ToString() ?? "").Apply();
                    }
                }
                else
                {
                    pairs = new Instrument[] {
                    new Instrument() { symbol = "#Bitcoin", position = 0 },
                    new Instrument() { symbol = "EURUSD", position = 1 },
                    new Instrument() { symbol = "GBPUSD", position =  2 },
                    new Instrument() { symbol = "GOLD", position =  3 },
                    new Instrument() { symbol = "USDJPY", position =  4 },
                    new Instrument() { symbol = "USDCHF", position =  5 },
                    new Instrument() { symbol = "USDCAD", position =  6 },
                    new Instrument() { symbol = "EURJPY", position =  7 },
                    new Instrument() { symbol = "GBPCHF", position =  8 },
                    new Instrument() { symbol = "GBPJPY", position =  9 },
                    new Instrument() { symbol = "EURGBP", position =  10 },
                    new Instrument() { symbol = "EURCHF", position =  11 },
                    };
                }
                // The field gets the list as loaded, before the removed symbol is filtered out
                // below.
                this.pairs = pairs;
                adapter.removeItem(position);
                var editor = prefs.Edit();
                // Slashes are stripped before comparing, so a displayed "EUR/USD" matches the
                // stored "EURUSD".
                pairs = pairs.Where(val => val.symbol != symbol.Replace("/","")).ToArray();
                editor.PutString("pairs_kotirovki", JArray.FromObject(pairs)?.ToString() ?? "");
                editor.Apply();
                (Activity as SwipeDismissBaseActivity).closeModalView();
            };
            view.FindViewById(Resource.Id.modalview_chart).Click += (object s, EventArgs e) =>
            {
                (Activity as SwipeDismissBaseActivity).closeModalView();
                // The chart modal is built 200 ms after the item modal closes, on the fragment's
                // view queue.
                View.PostDelayed(() => {
                    frameController = new FrameNotificationQuotes();

                    View viewFrame = LayoutInflater.From(Activity).Inflate(Resource.Layout.add_kotirovka_modal_tab, null);
                    viewFrame.FindViewById<TextView>(Resource.Id.modal_add_kotirovka_text_currency).Tag = currency;
                    (Activity as SwipeDismissBaseActivity).createModalView(viewFrame as CoordinatorLayout, null, () =>
                     {
                         frameController = null;
                     }, 0.57);

                    // initView on the controller runs after its modal is created, so viewFrame is
                    // already attached when it is set up.
                    frameController.initView(Context, viewFrame, viewholder, false);
                }, 200);
            };
            // Cancel shows the close button and sets Tag 1, the value isChangePositionMode reports
            // for change-position mode.
            view.FindViewById(Resource.Id.modalview_cancel).Click += (object s, EventArgs e) =>
            {
                (Activity.FindViewById(Resource.Id.close_button_cell) as View).Visibility = ViewStates.Visible;
                (Activity as SwipeDismissBaseActivity).closeModalView();
                Activity.FindViewById(Resource.Id.close_button_cell).Tag = 1;
            };
        }
        /// <summary>
        /// For each quote in the batch, checks alarms, then finds the visible row whose Tag equals
        /// the symbol and updates it on the UI thread. Only rows currently laid out in the
        /// RecyclerView are updated. It returns at once when the adapter or view is not ready yet.
        /// </summary>
        public void updateListBySocket(List<Kotirovka> qoutes)
        {
            if (adapter == null || View == null) return;
            try
            {
            for(int i = 0; i < qoutes.Count; i++)
            {
                var qoute = qoutes[i];
                // Alarms are checked for every quote, even when its row is not on screen.
                CheckKoticrovki(qoute);

                AndroidX.RecyclerView.Widget.RecyclerView list = View.FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.QuotesList);
                for (int child = list.ChildCount, j = 0; j < child; j++)
                {
                    View v = list.GetChildAt(j);
                    if (v != null) {
                        // Rows store their symbol in Tag; a null Tag becomes "" and never matches.
                        if ((v.Tag?.ToString() ?? "") == qoute.symbol)
                        {
                            
                            string old_digit = v.FindViewById<TextView>(Resource.Id.bid).Text;
                            float old_1 = float.Parse(old_digit);
                            Activity.RunOnUiThread(() => {
                                try
                                {
                                    float chng = 0;
                                    // Prices under 10 show the change with four decimals,
                                    // otherwise two; for example a change of 0.0012 on a price of
                                    // 1.08 shows "+0.0012".
                                    string strForamt = "{0:0.00}";
                                    if (qoute.bid < 10)
                                        strForamt = "{0:0.0000}";
                                    // The change stays 0, and no text is written, when the row
                                    // shows "" or "-"; such a row keeps its current change text.
                                    if (v.FindViewById<TextView>(Resource.Id.change).Text != "" && v.FindViewById<TextView>(Resource.Id.change).Text != "-")
                                        chng = qoute.change24h;

                                    if (chng > 0)
                                    {
                                        string amount_val_1 = "+" + string.Format(strForamt, chng);
                                        // The percentage is computed from the implied previous
                                        // price bid - chng: with bid 110 and chng 10 it is (110 /
                                        // 100 - 1) * 100, shown as "+10.00%".
                                        string amount_val_2 = " (+" + string.Format("{0:0.00}", ((qoute.bid / (qoute.bid - chng) - 1) * 100)) + "%)";
                                        SpannableString stringToSpan = new SpannableString(amount_val_1 + amount_val_2);
                                        // Only the percentage part after the absolute change gets
                                        // the green span.
                                        stringToSpan.SetSpan(new ForegroundColorSpan(green), amount_val_1.Length, (amount_val_1 + amount_val_2).Length, SpanTypes.ExclusiveExclusive);

                                        v.FindViewById<TextView>(Resource.Id.change).TextFormatted = stringToSpan;
                                    }
                                    else if (chng < 0)
                                    {
                                        string amount_val_1 = string.Format(strForamt, chng);
                                        string amount_val_2 = " (" + string.Format("{0:0.00}", ((qoute.bid / (qoute.bid - chng) - 1) * 100)) + "%)";
                                        SpannableString stringToSpan = new SpannableString(amount_val_1 + amount_val_2);
                                        stringToSpan.SetSpan(new ForegroundColorSpan(red), amount_val_1.Length, (amount_val_1 + amount_val_2).Length, SpanTypes.ExclusiveExclusive);

                                        v.FindViewById<TextView>(Resource.Id.change).TextFormatted = stringToSpan;
                                    }

                                    // The bid is drawn with two font sizes, 16 and 18.
                                    Utils.SetTextWithDifferentFontSizes(v.FindViewById<TextView>(Resource.Id.bid), Manager_Configuration.getFormatString(qoute.bid), 16, 18);

                                    // An open chart modal receives the same quote so its header
                                    // matches the row.
                                    if (frameController != null)
                                    {
                                        frameController.UpdateQuote(qoute.symbol, v, Activity.FindViewById(Resource.Id.close_button));
                                    }
                                }
                                catch (ArgumentNullException) { }
                                catch (FormatException) { }
                            });
                            // One row per symbol is updated, then the next quote in the batch is
                            // processed.
                            break;
                        }
                    }
                }
            }
            }
            catch (Exception ex)
            {
                // Any failure ends processing of the rest of the batch; only this message is
                // logged.
                Console.WriteLine("EXCEPTION QUOTE SOCKET !!!!!!!!!!!!!!!!");
            }
        }
    }
}
