using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using AndroidX.AppCompat.App;
using Android.Util;
using AndroidX.Core.App;
using Android.Views;
using Android.Widget;
using Android.Animation;
using AndroidX.ViewPager.Widget;
using MikePhil.Charting.Animation;
using MikePhil.Charting.Charts;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.Tabs;
using AndroidX.RecyclerView.Widget;
using Android.Views.Animations;
using AndroidX.Preference;
using Google.Android.Material.Snackbar;
using Android.Graphics;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.ViewPager2.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading;
using MikePhil.Charting.Components;
using Android.Graphics.Drawables;
using AndroidX.Core.Content;
using MikePhil.Charting.Data;
using static Android.Transitions.TransitionSet;
using AndroidX.Lifecycle;
using RestSharp;
using static Android.Icu.Text.ListFormatter;
using App.Rive.Runtime.Kotlin.Core;
using App.Rive.Runtime.Kotlin;

namespace bridarex
{
    internal class AdapterSignals : RecyclerView.Adapter, IClickListener, StickyHead.IStickyRecyclerHeadersAdapter
    {
        /// <summary>
        /// Replaced with a fresh source before each load-more request, so only the newest request's
        /// token is handed to the download.
        /// </summary>
        internal CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
        internal CancellationToken token;

        /// <summary>
        /// May hold a single placeholder whose pair is "badgateaway", "nointernet" or
        /// "selectorAnalitika" instead of real signals; the view-type, count and bind logic all
        /// check for these.
        /// </summary>
        internal Signal[] list;
        Context context;

        protected String pass = "<password>";
        protected String logn = "<login>";
        private bool isupdated;
        /// <summary>
        /// Number of extra rows after the signals: 1 for the loading/end footer, 0 when the list is
        /// a single placeholder and only the message row is shown.
        /// </summary>
        private byte for_no_onternet = 1;

        /// <summary>
        /// Maps pair symbols or currency codes to flag images; "#" is the fallback for other crypto
        /// symbols.
        /// </summary>
        Dictionary<string, int> flags = new Dictionary<string, int> {
                            { "#Ethereum", Resource.Mipmap.bridarex_ethereum},
                            { "#Litecoin", Resource.Mipmap.bridarex_litecoin },
                            { "#Ripple", Resource.Mipmap.bridarex_ripple},
                            { "#Bitcoin", Resource.Mipmap.bridarex_bitcoin },
                            { "XAUUSD", Resource.Mipmap.bridarex_gold},
                            { "#", Resource.Mipmap.bridarex_other } ,
                            { "GOLD", Resource.Mipmap.bridarex_gold},
                            { "SILVER", Resource.Mipmap.bridarex_silver},
                            { "AUD", Resource.Mipmap.bridarex_aud},
                            { "CAD", Resource.Mipmap.bridarex_cad},
                            { "CHF", Resource.Mipmap.bridarex_chf},
                            { "CZK", Resource.Mipmap.bridarex_czk},
                            { "DKK", Resource.Mipmap.bridarex_dkk},
                            { "EUR", Resource.Mipmap.bridarex_eur},
                            { "GBP", Resource.Mipmap.bridarex_gbp},
                            { "HKD", Resource.Mipmap.bridarex_hkd},
                            { "HUF", Resource.Mipmap.bridarex_huf},
                            { "INR", Resource.Mipmap.bridarex_inr},
                            { "JPY", Resource.Mipmap.bridarex_jpy},
                            { "MXN", Resource.Mipmap.bridarex_mxn},
                            { "NOK", Resource.Mipmap.bridarex_nok},
                            { "NZD", Resource.Mipmap.bridarex_nzd},
                            { "PLN", Resource.Mipmap.bridarex_pln},
                            { "RUR", Resource.Mipmap.bridarex_rur},
                            { "SEK", Resource.Mipmap.bridarex_sek},
                            { "SGD", Resource.Mipmap.bridarex_sgd},
                            { "USD", Resource.Mipmap.bridarex_usd},
                            { "ZAR", Resource.Mipmap.bridarex_zar}
        };

        /// <summary>
        /// Position of the subscription promo row; -1 means no promo is shown.
        /// </summary>
        private int promoSubPosition = -1;
        public void UpdateHistory(Signal[] nlist)
        {
            list = nlist;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// A single placeholder entry suppresses the footer row so that only the message card is
        /// counted.
        /// </summary>
        public AdapterSignals(Context _context, Signal[] _list)
        {
            context = _context;
            list = _list;
            if (list.Length == 1) {
                if (list[0].pair == "badgateaway" || list[0].pair == "nointernet" || list[0].pair == "selectorAnalitika") {
                    for_no_onternet = 0;
                }
            }
            // Random.Next(6, 8) excludes its upper bound, so the promo lands at position 6 or 7.
            // It is skipped once the user has dismissed it.
            if (!PreferenceManager.GetDefaultSharedPreferences(context).GetBoolean("dontshow_signal", false))
            {
                promoSubPosition = new Random().Next(6, 8);
            }
        }

        /// <summary>
        /// Подгрузка данных в адаптер (в том числе когда первая загрузка была неудачной).
        /// После завершения обновляет контент
        /// </summary>
        public bool UpdateContent(Android.Views.IViewParent view)
        {
            // Only a retry from the offline or server-error state also resets every section's
            // loading status and reloads the patterns list inside the ViewPager2 passed in.
            if (view != null && list.Length == 1) {
                if (list[0].pair == "badgateaway" || list[0].pair == "nointernet")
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

                    // The caller passes an ancestor that must be a ViewPager2 whose adapter is
                    // FragmentAdapterPatternMain, otherwise these casts throw.
                    var viewpager2 = (ViewPager2)view;
                    var adapterMain = (FragmentAdapterPatternMain)viewpager2.Adapter;
                    var str = adapterMain.CreateFragment(0);

                    var rec = str.View.FindViewById<RecyclerView>(Resource.Id.list_pattern);
                    var adapter = (AdapterPattern)rec.GetAdapter();
                    adapter.UpdateContent(null);
                }
            } 
                
            // Runs synchronously from timestamp 0, so it must be called off the UI thread, as the
            // retry button does. The shared FragmentSignals.list is kept in step with this
            // adapter.
            var res = DownLoadService.GetSignals(context, 0, default(CancellationToken), "", false);
            list = res;
            FragmentSignals.list = res;

                ((Activity)context).RunOnUiThread(() =>
                {
                    NotifyDataSetChanged();
                });
                // A single placeholder gets no footer. Every other list ends with a footer.
                if (list.Length == 1 && (list[0].pair == "selectorAnalitika" || list[0].pair == "badgateaway" || list[0].pair == "nointernet")) for_no_onternet = 0;
                else for_no_onternet = 1;

                return true;
           
           
        }

        public override int ItemCount
        {
            get {
                // A null list is turned into a server-error placeholder, so the count and later
                // lookups never meet null.
                if (list == null) {
                    list = new Signal[] { new Signal { pair = "badgateaway" } };
                    for_no_onternet = 0;
                }
                    return list.Length + for_no_onternet; }
        }

        /// <summary>
        /// View types: 3 is the message card, 1 is the footer at index list.Length, 5 is a signal
        /// card carrying the promo, and 2 is a plain signal card.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (list.Length == 1) {
                if (list[0].pair == "badgateaway" || list[0].pair == "selectorAnalitika" || list[0].pair == "nointernet") {
                    // Positions after the message card return -1, which OnCreateViewHolder maps to
                    // null. ItemCount keeps such positions from existing while for_no_onternet is
                    // 0.
                    if (position == 0) {

                        return 3;
                    } else { return -1; }
                }
            }
            
            if (position == list.Length) {
                return 1;
            } else if (promoSubPosition == position) {
                return 5;
            }
            return 2;
        }

        /// <summary>
        /// Every item reports the same header position.
        /// </summary>
        public int getHeaderPositionForItem(int itemPosition)
        {
            return 1;
        }


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var view = holder.ItemView;
            var outValuetxt = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.textColorPrimary, outValuetxt, true);
            // The message card is chosen by the first entry's pair: "nointernet" and "badgateaway"
            // show the retry button, and anything else shows the no-signals text without retry.
            if (holder.GetType() == typeof(myViewHolderSignal))
            {
                if (list[0].pair == "nointernet")
                {
                    view.FindViewById<TextView>(Resource.Id.notFoundTxt).SetText(Resource.String.no_onternet);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.wifi, null, null, null, true, Fit.Contain, Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.retry_onternet_block).Visibility = ViewStates.Visible;
                }
                else if (list[0].pair == "badgateaway")
                {
                    view.FindViewById<TextView>(Resource.Id.notFoundTxt).SetText(Resource.String.badgateaway);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.soc_503, null, null, null, true, Fit.Contain, Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.retry_onternet_block).Visibility = ViewStates.Visible;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.notFoundTxt).SetText(Resource.String.NotFoundSgn);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationView).SetRiveResource(Resource.Raw.weather_thunderline, null, null, null, true, Fit.Contain, Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.retry_onternet_block).Visibility = ViewStates.Gone;
                }

                // Passes the theme's primary text colour string to the Rive state machine input
                // "state".
                view.FindViewById<RiveAnimationView>(Resource.Id.animationView).FireState("state", outValuetxt.String.ToString());
                return;
            }

            if (holder.GetType() == typeof(myViewHolderNews))
            {
                view = holder.ItemView;
                var outValueRed = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.Red, outValueRed, true);
                Color Red = new Color(outValueRed.Data);
                var outValueGreen = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.Green, outValueGreen, true);
                Color Green = new Color(outValueGreen.Data);

                var signal = list[position];
                // cmd_id 5 is shown as a red "Sell stop"; every other value is shown as a green
                // "Buy stop".
                if (signal.cmd_id == 5)
                {
                    view.FindViewById<TextView>(Resource.Id.type_whitch_signal).SetTextColor(Red);
                    view.FindViewById<TextView>(Resource.Id.type_whitch_signal).Text = "Sell stop";
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.type_whitch_signal).SetTextColor(Green);
                    view.FindViewById<TextView>(Resource.Id.type_whitch_signal).Text = "Buy stop";
                }

                (int img1, int img2, string text) = Manager_Configuration.SetFlag(signal.pair, "", context, "");

                //устанавливаем флаг в в верхней части смарт-карточки
                view.FindViewById<AppCompatImageView>(Resource.Id.Iconat1).SetImageResource(img1);

                // The flag area is reset to its full width on each bind because a recycled view
                // may have been narrowed for a single flag.
                var param = view.FindViewById(Resource.Id.forflagSignal).LayoutParameters;
                param.Width = (int)context.Resources.GetDimension(Resource.Dimension.fresh_photo_widht);
                view.FindViewById(Resource.Id.forflagSignal).LayoutParameters = param;

                // img2 of 0 falls back to the USD flag. For -1 the area is shrunk to a square to
                // show one flag, and Iconat2 keeps whatever image it already had.
                if (img2 == 0) {
                    view.FindViewById<AppCompatImageView>(Resource.Id.Iconat2).SetImageResource(Resource.Mipmap.bridarex_usd);
                } else if (img2 == -1) { 
                    param = view.FindViewById(Resource.Id.forflagSignal).LayoutParameters;
                    param.Width = param.Height;
                    view.FindViewById(Resource.Id.forflagSignal).LayoutParameters = param;
                } else { view.FindViewById<AppCompatImageView>(Resource.Id.Iconat2).SetImageResource(img2); }

                view.FindViewById<TextView>(Resource.Id.NamePair).Text = text;
                view.FindViewById<TextView>(Resource.Id.periodSignal).Text = signal.period;

                // Prices above 9 use 2 decimals and the rest use 4. Splitting on any non-digit
                // separates the integer and fraction whatever the culture's decimal mark is.
                string patter = "{0:0.0000}";
                if (signal.price > 9) { patter = "{0:0.00}"; }
                string[] str = Regex.Split(String.Format(patter, signal.price), @"\D");
                try
                {
                    // With more than two fraction digits, the first one stays with the big part
                    // and the rest go small. For example, 1.23456 formats to "1.2346", which shows
                    // as "1" + sep + "2" and then "346". 1234.5 formats to "1234.50", whose two
                    // digits show as "1234" + sep and "50".
                    if (str[1].Length > 2)
                    {
                        view.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0] + Manager_Configuration.sep + str[1][0].ToString();
                        view.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = str[1].Substring(1);
                    }
                    else
                    {
                        view.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0] + Manager_Configuration.sep;
                        view.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = str[1];
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    view.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0];
                    view.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = "";
                }
                // Stop-loss and take-profit follow the same threshold of 9 as the price, but are
                // not split.
                if (signal.sl > 9) { patter = "{0:0.00}"; }
                else { patter = "{0:0.0000}"; }
                view.FindViewById<TextView>(Resource.Id.slSignal).Text = String.Format(patter, signal.sl);
                if (signal.tp > 9) { patter = "{0:0.00}"; }
                else { patter = "{0:0.0000}"; }
                view.FindViewById<TextView>(Resource.Id.tpSignal).Text = String.Format(patter, signal.tp);

                view.FindViewById<TextView>(Resource.Id.commentSignal).Text = signal.comment.ToLower();
                view.FindViewById<TextView>(Resource.Id.timeSignal).Text = signal.date;

                //Если осталось менее 7 позиций обновляем список
                if ((position + 7 > list.Length) && list.Length > 7 && !isupdated)
                {
                    isupdated = true;
                    GetSignals();
                }
            }
            else
            {
                // The footer switches to "end" once 290 rows are loaded, or when the length is not
                // a multiple of 20, which the code treats as a short last page. Otherwise it keeps
                // its loading state.
                if ((list.Length >= 290 || list.Length % 20 != 0))
                {
                    view = holder.ItemView;
                    try
                    {
                        if (view != null)
                        {
                            view.FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;
                        }
                    }
                    catch (NullReferenceException)
                    {
                    }
                    view.FindViewById(Resource.Id.end_block).Visibility = ViewStates.Visible;
                    view.FindViewById(Resource.Id.next_block).Visibility = ViewStates.Gone;
                }
            }
        }
        /// <summary>
        /// async void: exceptions here are not observed by a caller. Loading stops at 290 rows,
        /// matching the footer's end test.
        /// </summary>
        private async void GetSignals()
        {
            int lenght;
            if (list.Length < 290)
            {
                lenght = 0;
                cancelTokenSource = new CancellationTokenSource();
                token = cancelTokenSource.Token;
                int counter = list.Length;
                Signal[] loaded = null;
                await Task.Run(() => //добавляем данные из интернета
                {
                    // Asks for signals strictly older than the last loaded one; the -1 keeps the
                    // last item out of the request window.
                    var errorCode = DownLoadService.GetSignals(context, list[list.Length - 1].timestamp - 1, token, "", false);
                    if (errorCode != null)
                    {
                        lenght = errorCode.Length;
                        loaded = errorCode;
                    }

                });
                if (loaded != null)
                {
                    // Union drops entries that compare equal to ones already loaded, so the
                    // list may grow by less than the downloaded count.
                    list = list.Union(loaded).ToArray();
                    lenght = list.Length - counter;
                }
                // Runs on the context captured by await, normally the UI thread. The flag is
                // cleared only after the new rows are announced.
                NotifyItemRangeInserted(counter, lenght);
                NotifyItemChanged(list.Length);
                isupdated = false;
            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView;
            if (viewType == 3)
            {
                itemView = LayoutInflater.From(context).Inflate(Resource.Layout.itemlist_nosignal, parent, false);
                // Retry hides the list and shows the progress bar three ancestors up. It reloads
                // on a worker thread, then restores both on the UI thread. NullReferenceExceptions
                // from a missing ancestor are swallowed.
                itemView.FindViewById(Resource.Id.retry_onternet_block).Click += (s, e) =>
                {
                    parent.Visibility = ViewStates.Gone;
                    try
                    {
                        (parent.Parent.Parent.Parent as View).FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Visible;
                    }
                    catch (NullReferenceException)
                    { }

                    Task.Run(() =>
                    {
                        try
                        {
                            UpdateContent(parent.Parent.Parent.Parent);
                        }
                        catch (NullReferenceException)
                        { }
                        ((Activity)context).RunOnUiThread(() =>
                        {
                            try
                            {
                                (parent.Parent.Parent.Parent as View).FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;
                                parent.Visibility = ViewStates.Visible;
                            }
                            catch (NullReferenceException)
                            { }
                        });
                    }); };
                return new myViewHolderSignal(itemView);
            }
            else if (viewType == 5)
            {
                // The promo row is a normal signal card with the promo layout added under its time
                // field.
                itemView = LayoutInflater.From(context).Inflate(Resource.Layout.itemlist_signal, parent, false);
                View promoSubView = LayoutInflater.From(context).Inflate(Resource.Layout.subscripe_signal_small, null, false);
                promoSubView.FindViewById<TextView>(Resource.Id.ifyouloveTXT).SetText(Resource.String.ifyouloveTXT);
                promoSubView.FindViewById(Resource.Id.getMorePopup).Click += (s, e) => { };
                promoSubView.FindViewById(Resource.Id.mynamemike).Click += (s, e) => {
                    // The shared flag stops repeated taps from opening the subscription screen
                    // twice.
                    if (!HomeWindow.block_open_view_activity) {
                        HomeWindow.block_open_view_activity = true;
                        var intentSubscribe = new Intent(context, typeof(CreateNewOrChangeSelectedSubscribe));
                        // The filter is passed as the enum's hash code, which for an enum is its
                        // underlying integer value.
                        intentSubscribe.PutExtra("FilterSub", FilterSub.signal.GetHashCode()); 
                        (context as Activity).StartActivity(intentSubscribe);
                        (context as Activity).OverridePendingTransition(Resource.Animation.push_up_out, 0);
                    }
                };

                // The first tap while the quote is hidden widens it to 1.2× its measured text
                // width, then collapses it again after 4 s. A tap while it is shown dismisses the
                // promo for good.
                promoSubView.FindViewById(Resource.Id.committer).Click += (s, t) =>
                {
                    var textview = promoSubView.FindViewById<TextView>(Resource.Id.forexGuruQuote);
                    if (textview.Visibility == ViewStates.Gone)
                    {
                        //Плавно раскрываем подсказку
                        var rect = new Rect();
                        var textPaint = textview.Paint;
                        string s1 = context.Resources.GetText(Resource.String.forexGuruQuote);
                        textview.Visibility = ViewStates.Visible;
                        textPaint.GetTextBounds(s1, 0, s1.Length, rect);
                        int widthh = (int)(rect.Width() * 1.2f);
                        ShowAnimationWidth anidelta = new ShowAnimationWidth(textview, widthh, false, true);
                        anidelta.Duration = 200;
                        anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                        anidelta.FillBefore = true;
                        textview.StartAnimation(anidelta);
                        // The collapse animation is chained from the end of the expand animation,
                        // so the 4000 ms offset counts from when the text is fully open.
                        anidelta.AnimationEnd += (a, e) =>
                        {
                            try
                            {
                                anidelta = new ShowAnimationWidth(textview, widthh, true, false);
                                anidelta.StartOffset = 4000;
                                anidelta.Duration = 200;
                                anidelta.RepeatMode = RepeatMode.Reverse;
                                anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                                anidelta.FillBefore = true;
                                textview.StartAnimation(anidelta);
                                anidelta.AnimationEnd += (d, f) => {
                                    try
                                    { textview.Visibility = ViewStates.Gone; }
                                    catch (NullReferenceException)
                                    { }
                                };
                            }
                            catch (NullReferenceException)
                            { }
                        };
                        textview.Text = s1;
                        textview.RequestLayout();
                    } else
                    {
                        // Persisting "dontshow_signal" stops later adapters from picking a promo
                        // position.
                        ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(context);
                        ISharedPreferencesEditor editor = pref.Edit();
                        editor.PutBoolean("dontshow_signal", true);
                        editor.Apply();
                        //Убираем подсказку с анимацией
                        View foreg = (s as View).Parent as View;
                        var anim = new ShowAnimation(foreg, foreg.Height, true, true);
                        anim.Duration = 300;
                        anim.Interpolator = new DecelerateInterpolator();
                        foreg.StartAnimation(anim);
                        anim.AnimationEnd += (s3, e3) => {
                            foreg.Visibility = ViewStates.Gone;
                            // Cleared only after the animation ends. Later binds of that position
                            // then use the plain signal type.
                            promoSubPosition = -1;
                        };
                    }
                };

                var typedArray2 = context.Theme.ObtainStyledAttributes(new int[] { Resource.Attribute.bridarex_logo });
                promoSubView.FindViewById<AppCompatImageView>(Resource.Id.committerIMG).SetImageResource(typedArray2.GetResourceId(0, 0));

                (itemView as ViewGroup).AddView(promoSubView);
                // Works only because itemlist_signal's root is a RelativeLayout, which gives the
                // added view RelativeLayout params.
                RelativeLayout.LayoutParams relay = promoSubView.LayoutParameters as RelativeLayout.LayoutParams;
                relay.AddRule(LayoutRules.Below, Resource.Id.timeSignal);

                return new myViewHolderNews(itemView, this);
            }
            else if (viewType == 2)
            {
                itemView = LayoutInflater.From(context).Inflate(Resource.Layout.itemlist_signal, parent, false);
                return new myViewHolderNews(itemView, this);
            }
            else if (viewType == 1)
            {
                View itemView2 = null;
                itemView2 = LayoutInflater.From(context).Inflate(Resource.Layout.list_footer_viewflipper, parent, false);
                // The footer holder drives the loading and end blocks toggled in OnBindViewHolder.
                return new VFHeader(itemView2, true);
            }
            return null;
        }

        /// <summary>
        /// Opens a modal with the tapped signal's details and a chart. The card-filling code
        /// mirrors OnBindViewHolder.
        /// </summary>
        public void onClick(View view, int position)
        {
            View convertView = ((LayoutInflater)context.GetSystemService(Context.LayoutInflaterService)).
                Inflate(Resource.Layout.item_popup_constructor, null);
            (context as SwipeDismissBaseActivity).createModalView((convertView as CoordinatorLayout), null);

            var outValueRed = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.Red, outValueRed, true);
            Color Red = new Color(outValueRed.Data);
            var outValueGreen = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.Green, outValueGreen, true);
            Color Green = new Color(outValueGreen.Data);

            var signal = list[position];
            if (signal.cmd_id == 5)
            {
                convertView.FindViewById<TextView>(Resource.Id.type_whitch_signal).SetTextColor(Red);
                convertView.FindViewById<TextView>(Resource.Id.type_whitch_signal).Text = "Sell stop";
            }
            else
            {
                convertView.FindViewById<TextView>(Resource.Id.type_whitch_signal).SetTextColor(Green);
                convertView.FindViewById<TextView>(Resource.Id.type_whitch_signal).Text = "Buy stop";
            }

            (int img1, int img2, string text) = Manager_Configuration.SetFlag(signal.pair, "", context, "");

            //устанавливаем флаг в в верхней части смарт-карточки
            convertView.FindViewById<AppCompatImageView>(Resource.Id.Iconat1).SetImageResource(img1);

            var param = convertView.FindViewById(Resource.Id.forflagSignal).LayoutParameters;
            param.Width = (int)context.Resources.GetDimension(Resource.Dimension.fresh_photo_widht);
            convertView.FindViewById(Resource.Id.forflagSignal).LayoutParameters = param;

            if (img2 == 0) {
                convertView.FindViewById<AppCompatImageView>(Resource.Id.Iconat2).SetImageResource(Resource.Mipmap.bridarex_usd);
            } else if (img2 == -1) {
                param = convertView.FindViewById(Resource.Id.forflagSignal).LayoutParameters;
                param.Width = param.Height;
                convertView.FindViewById(Resource.Id.forflagSignal).LayoutParameters = param;
            }
            else { convertView.FindViewById<AppCompatImageView>(Resource.Id.Iconat2).SetImageResource(img2); }

            convertView.FindViewById<TextView>(Resource.Id.NamePair).Text = text;
            convertView.FindViewById<TextView>(Resource.Id.periodSignal).Text = signal.period;

            string patter = "{0:0.0000}";
            if (signal.price > 9) { patter = "{0:0.00}"; }
            string[] str = Regex.Split(String.Format(patter, signal.price), @"\D");
            try
            {
                if (str[1].Length > 2)
                {
                    convertView.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0] + Manager_Configuration.sep + str[1][0].ToString();
                    convertView.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = str[1].Substring(1);
                }
                else
                {
                    convertView.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0] + Manager_Configuration.sep;
                    convertView.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = str[1];
                }
            }
            catch (IndexOutOfRangeException)
            {
                convertView.FindViewById<TextView>(Resource.Id.priceAccess).Text = str[0];
                convertView.FindViewById<TextView>(Resource.Id.accessMinorQuote).Text = "";
            }
            if (signal.sl > 9) { patter = "{0:0.00}"; }
            else { patter = "{0:0.0000}"; }
            convertView.FindViewById<TextView>(Resource.Id.slSignal).Text = String.Format(patter, signal.sl);
            if (signal.tp > 9) { patter = "{0:0.00}"; }
            else { patter = "{0:0.0000}"; }
            convertView.FindViewById<TextView>(Resource.Id.tpSignal).Text = String.Format(patter, signal.tp);

            convertView.FindViewById<TextView>(Resource.Id.commentSignal).Text = signal.comment.ToLower();
            convertView.FindViewById<TextView>(Resource.Id.timeSignal).Text = signal.date;

            var tabLayout = convertView.FindViewById<TabLayout>(Resource.Id.playerstoshare_tablayout_patternscreen);
            TabLayout.Tab tab1 = tabLayout.NewTab();
            tab1.SetText(context.Resources.GetString(Resource.String.sparkline));
            tabLayout.AddTab(tab1);
            TabLayout.Tab tab2 = tabLayout.NewTab();
            tab2.SetText(context.Resources.GetString(Resource.String.candle));
            tabLayout.AddTab(tab2);
            // Tab 0 shows the close-price line and tab 1 the candles. Both sets exist, and only
            // their visibility is swapped.
            tabLayout.TabSelected += (s, r) => {
                var test = (CombinedChart)convertView.FindViewById(Resource.Id.chart1);
                if (test.CombinedData != null)
                {
                    if (r.Tab.Position == 0)
                    {
                        (test.CombinedData.LineData.DataSets[0] as LineDataSet).Visible = true;
                        (test.CombinedData.CandleData.DataSets[0] as CandleDataSet).Visible = false;
                    }
                    else
                    {
                        (test.CombinedData.LineData.DataSets[0] as LineDataSet).Visible = false;
                        (test.CombinedData.CandleData.DataSets[0] as CandleDataSet).Visible = true;
                    }

                    test.Invalidate();
                }
            };

            // The chart is requested up to the signal's own timestamp, so it shows the quotes
            // leading up to it.
            Download(convertView, list[position].timestamp, position, signal.pair);
        }



        /// <summary>
        /// Loads up to 100 quote bars ending at time_to on a background task, making at most 3
        /// attempts. The chart is built on the UI thread and a toast is shown if every attempt
        /// fails.
        /// </summary>
        public void Download(View v, int time_to, int position, string pair)
        {
            var candle = (CombinedChart)v.FindViewById(Resource.Id.chart1);
            candle.SetNoDataText("");
            MT5Request request = new MT5Request();
            Task task = new Task(new Action(() =>
            {
                int count = 100;
                bool istry = false;
                int istryInt = 0;
                while (!istry && istryInt < 3)
                {
                    // The period is read back from the displayed card text rather than from the
                    // signal.
                    string period = (((v as View).Parent) as View).FindViewById<TextView>(Resource.Id.periodSignal).Text;

                    // "#" in crypto symbols is encoded as %23 so it is not taken as a URL
                    // fragment.
                    string responce = request.GetSyncMT5Request(context, "https://quotes.example/get-quotes-hloc?_format=json&array&limit=" + count.ToString() + "&pair=" + pair.ToString().Replace("#", "%23") + "&period=" + period + "&to=" + time_to.ToString(), "result");

                    // Replies of 22 characters or fewer are treated as empty or failed and count
                    // as one failed attempt.
                    if (responce.Length > 22)
                    {
                        istry = true;
                        JArray ticks = JArray.Parse(JArray.Parse(responce)[0]["ticks"].ToString());
                        // count now holds the number of bars actually returned, which may be under
                        // the 100 requested.
                        count = (int)ticks.Count;
                        string[] dates_at_bottom = new string[count];
                        Entry[] LineValues = new Entry[count];
                        CandleEntry[] LineValues2 = new CandleEntry[count];
                        // X values are bar indexes 0..count-1; the date labels are looked up by
                        // index through the formatter.
                        for (int i = 0; i < count; i++)
                        {
                            LineValues[i] = new Entry((float)i, (float)ticks[i]["Close"]);
                            dates_at_bottom[i] = ticks[i]["Date"].ToString();
                            LineValues2[i] = new CandleEntry((float)i, (float)ticks[i]["High"], (float)ticks[i]["Low"], (float)ticks[i]["Open"], (float)ticks[i]["Close"]);
                        }
                        LineDataSet set1 = new LineDataSet(LineValues, "Dat");
                        set1.SetMode(LineDataSet.Mode.Linear);
                        set1.SetDrawIcons(false);
                        set1.SetDrawValues(false);
                        set1.LineWidth = 1f;
                        set1.SetDrawCircles(false);
                        set1.HighlightEnabled = true;
                        LineData linedata = new LineData(set1);

                        CandleDataSet candl = new CandleDataSet(LineValues2, "Data Set");
                        candl.SetDrawIcons(false);
                        candl.AxisDependency = YAxis.AxisDependency.Left;
                        var outValueRed = new TypedValue();
                        context.Theme.ResolveAttribute(Resource.Attribute.Red, outValueRed, true);
                        int Red = new Color(outValueRed.Data);
                        var outValueGreen = new TypedValue();
                        context.Theme.ResolveAttribute(Resource.Attribute.Green, outValueGreen, true);
                        int Green = new Color(outValueGreen.Data);
                        var outValueOrange = new TypedValue();
                        context.Theme.ResolveAttribute(Resource.Attribute.Orangen, outValueOrange, true);
                        int Gray = new Color(outValueOrange.Data);
                        candl.ShadowWidth = 1f;
                        candl.DecreasingColor = Red;
                        candl.HighlightEnabled = false;
                        candl.DecreasingPaintStyle = Paint.Style.Fill;
                        candl.IncreasingColor = Green;
                        candl.IncreasingPaintStyle = Paint.Style.Fill;
                        candl.NeutralColor = Gray;
                        candl.SetDrawValues(false);
                        candl.ShadowColorSameAsCandle = true;

                        CandleData candleData = new CandleData(candl);

                        View forgrounddimen = ((v as View).Parent) as View;

                        FormattedValueFromSignals formated = new FormattedValueFromSignals();
                        formated.datelist = dates_at_bottom;
                        Color textContColor = Color.White;
                        if (Manager_Configuration.user_Settings.tema == Resource.Style.ThemeDark)
                        {
                            textContColor = Color.Black;
                        }
                        // Dashed horizontal lines in orange, red and green for entry, stop-loss
                        // and take-profit, in that order.
                        var signals = new SignalLineData[3] {
                            new SignalLineData((float)list[position].price, Color.Argb(255, 235, 137, 0), new RectF(0, 0, 10, 10), 1, new DashPathEffect(new[]{3f, 2f}, 1f)),
                            new SignalLineData((float)list[position].sl, Color.Argb(255, 211, 70, 73), new RectF(0, 0, 10, 10), 1, new DashPathEffect(new[]{3f, 2f}, 1f)),
                            new SignalLineData((float)list[position].tp, Color.Argb(255, 43, 165, 92), new RectF(0, 0, 10, 10), 1, new DashPathEffect(new[]{3f, 2f}, 1f)) };
                        (context as Activity).RunOnUiThread(() =>
                        {
                            try
                            {
                                CombinedChart mChart = (CombinedChart)v.FindViewById(Resource.Id.chart1);
                                mChart.SetDrawGridBackground(false);
                                mChart.SetDrawBorders(false);
                                mChart.Description.Enabled = false;
                                mChart.ExtraTopOffset = 0;
                                mChart.ExtraLeftOffset = 0;
                                mChart.ExtraBottomOffset = 8f;
                                mChart.MinOffset = 0;
                                mChart.SetTouchEnabled(false);
                                mChart.DragEnabled = false;
                                mChart.SetDrawMarkers(false);
                                mChart.ForceRightOffset = true;

                                mChart.SetPinchZoom(false);
                                mChart.DoubleTapToZoomEnabled = false;
                                mChart.Legend.Enabled = false;
                                mChart.SetDrawOrder(new CombinedChart.DrawOrder[] { CombinedChart.DrawOrder.Candle, CombinedChart.DrawOrder.Line });
                                var XL_bot = mChart.XAxis;
                                XL_bot.Position = XAxis.XAxisPosition.Bottom;
                                XL_bot.TextSize = context.Resources.GetFloat(Resource.Dimension.chart_labels_sizes);
                                XL_bot.MAxisRectPaint = new Paint();
                                XL_bot.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                                mChart.IsDrawCustomMarkers = false;
                                XL_bot.ValueFormatter = formated;
                                XL_bot.YOffset = 4;
                                XL_bot.EnableGridDashedLine(3, 2, 1);
                                XL_bot.GridColor = new Color(66, 73, 84);
                                XL_bot.SetDrawAxisLine(false);
                                mChart.AxisLeft.SetDrawLabels(false);
                                mChart.AxisLeft.SetDrawAxisLine(false);
                                mChart.AxisLeft.SetDrawGridLines(false);
                                YAxis YL_right = mChart.AxisRight;
                                mChart.AxisLeft.Position = YAxis.YAxisLabelPosition.OutsideChart;
                                YL_right.Position = YAxis.YAxisLabelPosition.OutsideChart;
                                YL_right.EnableGridDashedLine(3, 2, 1);
                                YL_right.GridColor = new Color(66, 73, 84);
                                YL_right.TextSize = context.Resources.GetFloat(Resource.Dimension.chart_labels_sizes);
                                YL_right.Enabled = true;
                                YL_right.ValueFormatter = new YFormattedValue();
                                YL_right.LabelCount = 6;
                                YL_right.SetDrawAxisLine(false);
                                YL_right.MAxisRectPaint = new Paint();
                                YL_right.MAxisRectPaint.SetStyle(Paint.Style.Fill);
                                XL_bot.MAxisRectSize = new RectF(0, 0, 12, 12);
                                YL_right.MAxisRectSize = new RectF(0, 0, 12, 12);
                                mChart.RoundCorner = 8;

                                set1.SetDrawFilled(true);
                                Drawable dr = null;
                                dr = ContextCompat.GetDrawable(context, Resource.Drawable.fade_red);
                                // An empty tick array leaves no last close, so 0 is used.
                                float curclose = LineValues.Length > 0 ? LineValues[LineValues.Length - 1].GetY() : 0f;

                                var outValueTextColorSecondary = new TypedValue();
                                context.Theme.ResolveAttribute(Resource.Attribute.Green, outValueTextColorSecondary, true);
                                Color GrayChart = new Color(outValueTextColorSecondary.Data);

                                CombinedData combinedData = new CombinedData();
                                set1.Color = GrayChart;
                                set1.FillDrawable = dr;
                                combinedData.SetData(linedata);
                                combinedData.SetData(candleData);

                                // The candles start hidden so the initial view matches the first
                                // tab, the sparkline.
                                combinedData.CandleData.DataSets[0].Visible = false;
                                mChart.SetData(combinedData);
                                mChart.SetSignalLineData(signals);
                                var outValueTextColor = new TypedValue();
                                context.Theme.ResolveAttribute(Resource.Attribute.textColorSecondary, outValueTextColor, true);
                                YL_right.TextColor = new Color(outValueTextColor.Data);
                                context.Theme.ResolveAttribute(Resource.Attribute.textColorSecondary, outValueTextColor, true);
                                XL_bot.TextColor = new Color(outValueTextColor.Data);

                                context.Theme.ResolveAttribute(Resource.Attribute.textColorPrimary, outValueTextColor, true);

                                mChart.Invalidate();

                                v.FindViewById(Resource.Id.progrBarArea).Visibility = ViewStates.Gone;
                            }
                            catch (NullReferenceException)
                            { }
                        });
                    }
                    else
                    {
                        istryInt++;
                    }
                }

               // Shown only after three failed attempts; a successful parse ends the loop.
               if (istryInt == 3 && !istry) (context as Activity).RunOnUiThread(() =>
                {
                    View viewgr = LayoutInflater.From(context).Inflate(Resource.Layout.layout_toast2, null, false);
                    viewgr.FindViewById<TextView>(Resource.Id.text1).Text = context.Resources.GetString(Resource.String.connecterr);
                    Toast toast = new Toast(context);
                    toast.SetGravity(GravityFlags.Bottom, 0, 80);
                    toast.Duration = ToastLength.Short;
                    toast.View = viewgr;
                    toast.Show();
                });

            }));
            task.Start();
        }

       

        /// <summary>
        /// Header keys: "+" for today's signals, "-" for dates starting with a digit, otherwise the
        /// date's first character. An out-of-range position yields "0".
        /// </summary>
        public string getHeaderId(int position)
        {
            try
            {
                if (list[position].date.Contains(Manager_Configuration.today))
                {
                    return "+";
                }
                else
                {
                    var char1 = list[position].date[0];

                    if (Regex.IsMatch(char1.ToString(), @"[0-9]"))
                        return "-";
                    else return char1.ToString();
                }
            }
            catch (IndexOutOfRangeException)
            {
                return "0";
            }

        }

        public RecyclerView.ViewHolder onCreateHeaderViewHolder(ViewGroup parent)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.header_textview1, parent, false);
            return new myViewHolderSignal(itemView);
        }

        /// <summary>
        /// Any date that does not contain the yesterday marker is labelled as today.
        /// </summary>
        public void onBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                if (list[position].date.Contains(Manager_Configuration.yestday))
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.title_head).Text = Manager_Configuration.yestday_header;
                }
                else
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.title_head).Text = context.Resources.GetString(Resource.String.today); ;
                }
            }
            catch (IndexOutOfRangeException)
            {
            }
        }
        public int getItemCount()
        {
            return ItemCount;
        }

    }

}
