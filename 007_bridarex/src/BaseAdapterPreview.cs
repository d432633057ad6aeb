/*
 * Backs one news tab's RecyclerView: it holds the tab's MainNews array, picks a row layout for
 * each position and builds the view holders, while OnBindViewHolder binds nothing. The constructor
 * flags rows already viewed from an id list saved in shared preferences, and may pick random slots
 * for a promo row and a subscription-tag row. GetItemViewType turns those slots, the list length
 * and placeholder titles into view types, and OnCreateViewHolder inflates the matching layout.
 * When the list is a single badgateaway or nointernet placeholder, its reload row calls
 * UpdateContent, which resets the static loading statuses in Manager_Configuration and walks up to
 * the tabs' ViewPager2 to reach neighbouring tabs' adapters. Dismissing the promo or the tag row
 * likewise reaches other tabs through FragmentAdapterNews, and the header methods shift positions
 * by one past the promo row.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Bitmap;
using Bumptech.Glide.Request;
using Newtonsoft.Json;

namespace bridarex
{
    /// <summary>
    /// Serves both as the RecyclerView adapter and as the sticky-header adapter. As an
    /// iGetArrayListener it is handed to Fragment_View_News as arraylistener when a row is opened.
    /// </summary>
    class BaseAdapterPreview : RecyclerView.Adapter, StickyHead.IStickyRecyclerHeadersAdapter, Activiti.iGetArrayListener
    {
        internal CancellationTokenSource cancelTokenSource;
        public CancellationToken token;

        /// <summary>
        /// Row index of the promo row (view type 6), or -1 for none. The constructor sets 3 or 4,
        /// since Random.Next excludes its upper bound, and removePromo resets it to -1.
        /// </summary>
        internal int promoPosition = -1;
        /// <summary>
        /// Row index of the subscription-tag row (view type 5), or -1. The constructor sets 6 or 7,
        /// and updateSubInfo or the tag's delete handler clear it.
        /// </summary>
        public int promoSubPosition = -1;
        /// <summary>
        /// Feed items. A single item titled badgateaway, nointernet or selectorAnalitika stands for
        /// a placeholder rather than news, and ItemCount replaces a null array with a badgateaway
        /// placeholder.
        /// </summary>
        public MainNews[] list;
        /// <summary>
        /// Cast to Activity and to SwipeDismissBaseActivity by several handlers, so it has to be
        /// the hosting activity.
        /// </summary>
        internal Android.Content.Context context;
        /// <summary>
        /// Serves as the shared-preferences key of the saved viewed-id list, and is also compared
        /// with tab names in OnCreateViewHolder, alongside type.
        /// </summary>
        internal string str;
        /// <summary>
        /// Layout resource inflated for ordinary rows and, in the ViewedForexNews1 tab, for the tag
        /// row.
        /// </summary>
        internal int id;
        internal string end_of_string;
        /// <summary>
        /// A Glide MultiTransformation wrapping a single CenterCrop.
        /// </summary>
        internal MultiTransformation multiLeft;
        internal bool is_loading;
        /// <summary>
        /// Passed to Fragment_View_News under the bundle key next when a row is opened.
        /// </summary>
        internal string next;
        /// <summary>
        /// Tab kind, compared against fixed names such as TopNews, PhotoNews or CryptoNews. It
        /// chooses the promo slots, how viewed ids are matched, the placeholder art and the row
        /// heights.
        /// </summary>
        string type;

        /// <summary>
        /// Set in OnAttachedToRecyclerView. removePromo walks up from it and SwipeRecycler scrolls
        /// it, so both need the adapter attached first.
        /// </summary>
        internal RecyclerView rec;
        private ShowNews showNews;
        internal int width_screen;
        /// <summary>
        /// Theme color resolved from the yellowX attribute.
        /// </summary>
        internal Color yellow;
       

        /// <summary>
        /// Fields assigned before the try survive a failure inside it. An ArgumentNullException or
        /// NullReferenceException there, for example from a null list while saved ids exist, ends
        /// the constructor silently and leaves the later fields at their defaults.
        /// </summary>
        public BaseAdapterPreview(Context _context, MainNews[] _list, string _str, int _id, ShowNews showNews, string type)
        {

            multiLeft = new MultiTransformation(new CenterCrop()); ;
            this.type = type;
            id = _id;
            str = _str;
            this.showNews = showNews;
            try
            {


                list = _list;


                context = _context;//activity
                end_of_string = context.Resources.GetString(Resource.String.end_of_string);
                var sPrefs = PreferenceManager.GetDefaultSharedPreferences(context);

                TypedValue typedValue = new TypedValue();
                context.Theme.ResolveAttribute(Resource.Attribute.yellowX, typedValue, true);
                yellow = new Color(typedValue.Data);


               


                // TopNews never gets a promo row. Other tabs get one only while
                // Manager_Configuration.with_promo_open_block is on, and the promo's own delete
                // handler turns that flag off.
                if(type != "TopNews")
                {
                    if (Manager_Configuration.with_promo_open_block)
                    {
                        promoPosition = new Random().Next(3, 5);
                    }
                }


                // The dontshow_news flag is written by the tag row's delete handler, so once the
                // tag is dismissed no adapter created afterwards picks a slot for it.
                if (!sPrefs.GetBoolean("dontshow_news", false))
                {
                    if (type == "PhotoNews" || type == "RussiaNews" || type == "Humor" || type == "ViewedForexNews1")
                    {
                        if (type == "ViewedForexNews1")
                        {
                            // Both branches draw 6 or 7.
                            promoSubPosition = new Random().Next(6, 8);
                        }
                        else
                        {
                            promoSubPosition = new Random().Next(6, 8);
                        }
                    }
                }

                // Saved viewed ids form one string joined by colons; for example "12:57:90" splits
                // into three ids. An empty or missing value skips the marking entirely.
                string views = sPrefs.GetString(str, "");
                if (views != "")
                {
                    string[] views_spl = views.Split(":");
                    // These three tabs match saved ids against article_id, all others against id.
                    // Example: with 12, 57 and 90 saved, the scan runs from the last id back to
                    // the first, so an item whose article_id is 57 matches on the second check and
                    // is flagged viewed.
                    if (type == "TopNews" || type == "FreshNews" || type == "RussiaNews" )
                    {
                      
                        for (int i = 0; i < list.Length; i++)
                        {
                            for (int j = 0; j < views_spl.Length; j++)
                            {
                                if (views_spl[views_spl.Length - j - 1] == list[i].article_id)
                                {
                                    list[i].viewed = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {

                        for (int i = 0; i < list.Length; i++)
                        {
                            for (int j = 0; j < views_spl.Length; j++)
                            {
                                if (views_spl[views_spl.Length - j - 1] == list[i].id)
                                {
                                    list[i].viewed = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (ArgumentNullException ex) { }
            catch (NullReferenceException ex) { }
        }

        /// <summary>
        /// Fills the placeholder row. nointernet shows a generic error and makes reload visible.
        /// badgateaway picks text and a Rive animation by tab type and leaves reload as it is;
        /// types missing from the switch keep the layout's own text and animation. Any other title,
        /// such as selectorAnalitika, shows the empty-list message and hides reload.
        /// </summary>
        internal void SetNotFoundLay(View convertView)
        {
            TypedValue typedValue = new TypedValue();
            // The resolved textColor value is used at the end as the trigger fired on the Rive
            // animation.
            context.Theme.ResolveAttribute(Resource.Attribute.textColor, typedValue, true);

            if (list[0].title == "nointernet")
            {
                convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_blank);
                convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.one_with_all, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                convertView.FindViewById(Resource.Id.no_connection_reload).Visibility = ViewStates.Visible;
            }
            else if (list[0].title == "badgateaway")
            {


                switch (type)
                {
                    case "TopNews":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.textError_top_news);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.top_new, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "FreshNews":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two1);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.fresh_new, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "RussiaNews":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.text_error_news_russia);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.news_russia, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "ViewedAnalitika1":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.text_error_analit_teh);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.analitics_forecasts, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "ViewedForexNews1":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.news_forex, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "ViewedForum1":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two3);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.news_forum, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "CryptoNews":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two_0);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.news_crypto_err, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "PhotoNews":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two1_y);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.photo_items, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "Humor":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two4);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.news_entertainment, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                    case "ViewedVideoNews1":
                        convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.error_with_loading_two2);
                        convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.new_video, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                        break;
                }
            }
            else
            {
                convertView.FindViewById<TextView>(Resource.Id.no_connection_textview).SetText(Resource.String.emptyList);
                convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).SetRiveResource(Resource.Raw.empty_news, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                convertView.FindViewById(Resource.Id.no_connection_reload).Visibility = ViewStates.Gone;
            }

            // Runs after every branch. It fires, on the state machine called state, the input
            // named by the theme's textColor string, so that attribute has to resolve to a string
            // value.
            convertView.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.color_imaged).FireState("state",  typedValue.String.ToString());
        }

        /// <summary>
        /// Keeps the RecyclerView for removePromo and SwipeRecycler.
        /// </summary>
        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            rec = recyclerView;
        }
        /// <summary>
        /// A null list is replaced lazily by one badgateaway item, so a tab with no data still
        /// shows one placeholder row (view type 3) instead of nothing.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                if (list == null)
                {
                    list = new MainNews[] { new MainNews() { title = "badgateaway" } };
                }
                return list.Length;
            }
        }
        /// <summary>
        /// Binds nothing, so rows show what OnCreateViewHolder inflated unless a derived adapter
        /// overrides this.
        /// </summary>
        public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
        {
        }

        /// <summary>
        /// Only runs when the feed is showing the badgateaway or nointernet placeholder. view is
        /// the tabs' ViewPager2 or in it. Every loading status is reset to start, and then the
        /// neighbouring tabs (one or two of them, depending on whether the current page is first,
        /// last or in the middle) are refreshed with a null view. A null view makes those calls do
        /// nothing past the first check.
        /// </summary>
        public virtual void UpdateContent(IViewParent view)
        {
            // Needs a non-null view, which is how the neighbour calls made with null stop here,
            // and exactly one item.
            if (view != null && list.Length == 1)
            {
                if (list[0].title == "badgateaway" || list[0].title == "nointernet")
                {
                    try
                    {
                        // Every tab's and screen's loading status goes back to start before any
                        // neighbour is touched.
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

                        // A null fragment View or adapter along this chain is swallowed by the
                        // NullReferenceException catch below. Once that happens, the neighbour
                        // tabs that have not been reached yet are skipped.
                        // Callers pass the list or the page's view; a page sits in a holder inside
                        // the pager's own RecyclerView, so the pager is found by walking up.
                        while (view != null && !(view is ViewPager2)) view = view.Parent;
                        // If the walk reaches the top without meeting a ViewPager2, view2 is null,
                        // and reading CurrentItem throws the NullReferenceException caught below.
                        var view2 = (ViewPager2)view;
                        // Example with five tabs: page 0 reaches tab 1, page 4 reaches tab 3, and
                        // page 2 reaches tab 3 and then tab 1.
                        if (view2.CurrentItem == 0)
                        {
                            var f_news = ((FragmentAdapterNews)view2.Adapter);
                            // If the adapter found is not a BaseAdapterPreview, the as-cast yields
                            // null and the UpdateContent call throws into the same catch.
                            var adapter = (f_news.CreateFragment(view2.CurrentItem + 1)).View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview;
                            adapter.UpdateContent(null);
                        }
                        else if (view2.CurrentItem + 1 == view2.Adapter.ItemCount)
                        {
                            var f_news = ((FragmentAdapterNews)view2.Adapter);
                            var adapter = (f_news.CreateFragment(view2.CurrentItem - 1)).View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview;
                            adapter.UpdateContent(null);
                        }
                        else
                        {
                            var f_news = ((FragmentAdapterNews)view2.Adapter);
                            var adapter = (f_news.CreateFragment(view2.CurrentItem + 1)).View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview;
                            adapter.UpdateContent(null);
                            var adapter2 = (f_news.CreateFragment(view2.CurrentItem - 1)).View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview;
                            adapter2.UpdateContent(null);
                        }
                    }
                    catch (NullReferenceException ex) { }
                }
            }
        }

        /// <summary>
        /// Clears promoPosition before notifying, so that when the RecyclerView asks
        /// GetItemViewType again the old slot is no longer type 6. With forAll, each fragment of
        /// the pager's FragmentAdapterNews is also asked to drop its own promo through
        /// ShowNews.removePromoItem.
        /// </summary>
        public void removePromo(bool forAll = false)
        {
            if(promoPosition != -1)
            {
                var temp = promoPosition;
                promoPosition = -1;
                NotifyItemRemoved(temp);
                if (forAll)
                {
                    try
                    {
                        // The list's page sits in a holder inside the pager's own RecyclerView,
                        // so the pager is found by walking up from the list.
                        IViewParent view = rec;
                        while (view != null && !(view is ViewPager2)) view = view.Parent;
                        var view2 = (ViewPager2)view;
                        var f_news = ((FragmentAdapterNews)view2.Adapter);
                        for (int i = 0; i < f_news.ItemCount; i++)
                        {
                            // A fragment that is not a ShowNews throws InvalidCastException, which
                            // ends the loop and leaves the fragments after it unchanged.
                            var fr = (ShowNews)f_news.CreateFragment(i);
                            fr.removePromoItem();
                        }
                    }

                    catch (InvalidCastException ex) { }
                    
                }
            }
        }

        /// <summary>
        /// Flags the first item whose article_id equals id. The scan runs on a thread-pool task,
        /// and only the change notification is posted to the UI thread.
        /// </summary>
        public void checkView(string id)
        {
            Task.Run(() =>
            {
                try
                {
                    for (int i = 0; i < list.Length; i++)
                    {
                        if (list[i].article_id == id)
                        {
                            list[i].viewed = true;
                            ((Activity)context).RunOnUiThread(() => {
                                // The for-loop variable i is shared with this lambda; the break
                                // right after keeps it at the matched index until the lambda runs.
                                NotifyItemChanged(i);
                            });
                            break;
                        }
                    }
                }
                catch (NullReferenceException ex) { }
            });
        }

        /// <summary>
        /// Returns 1 whatever the item position.
        /// </summary>
        public int getHeaderPositionForItem(int itemPosition)
        {
            return 1;
        }

        /// <summary>
        /// Drops the tag row and redraws everything, so its slot falls back to an ordinary row
        /// type.
        /// </summary>
        public void updateSubInfo()
        {
            promoSubPosition = -1;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// View types: 3 is the placeholder with reload; 0, 2, 4, 5 and 7 are news rows with
        /// optional extras; 1 is a VFHeader; 6 is the promo. Any other type, such as the -1 given
        /// to placeholder positions after 0, gets a bare View.
        /// </summary>
        public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            ViewGroup ite = parent;
            if (viewType == 3)
            {
                View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.progresarticle, ite, false);
                // Reload hides the list and the spinner and runs UpdateContent off the UI thread.
                // It then shows the list again on the UI thread. UpdateContent finds the ViewPager2
                // above ite.
                itemView.FindViewById(Resource.Id.no_connection_reload).Click += delegate {
                    ite.Visibility = ViewStates.Gone;
                    (ite.Parent.Parent as View).FindViewById(Resource.Id.item_progres).Visibility = ViewStates.Gone;
                    Task.Run(() => {

                        UpdateContent(ite.Parent.Parent.Parent);
                        (context as Activity).RunOnUiThread(() => {
                            (ite.Parent.Parent as View).FindViewById(Resource.Id.item_progres).Visibility = ViewStates.Gone;
                            ite.Visibility = ViewStates.Visible;
                        });
                    });
                };
                // The placeholder row uses the signal holder, with no click action attached.
                return new myViewHolderSignal(itemView);
            }
            else if (viewType == 2 || viewType == 0 || viewType == 4 || viewType == 5 || viewType == 7)
            {
                View itemView = null;

                if (viewType == 0)
                {
                    itemView = LayoutInflater.From(context).Inflate(Resource.Layout.news1image, ite, false);
                }
                else if (viewType == 7)
                {
                    itemView = LayoutInflater.From(context).Inflate(Resource.Layout.sp_cr_up_item, ite, false);
                    // Inflated without a parent, so AddView gives it the item root's default
                    // params. flayout is then ruled below it, which relies on the quote view
                    // having an id and on the item root being a RelativeLayout.
                    View kotirovka = LayoutInflater.From(context).Inflate(Resource.Layout.sp_cr_b_n, null, false);
                    // An empty handler still makes the view clickable, so taps on it are handled
                    // by the view itself.
                    kotirovka.Click += delegate {

                    };
                    (itemView as ViewGroup).AddView(kotirovka);
                    RelativeLayout.LayoutParams lp = (itemView.FindViewById(Resource.Id.flayout)).LayoutParameters as RelativeLayout.LayoutParams; 

                    lp.AddRule(LayoutRules.Below, kotirovka.Id);
                }
                else if (viewType == 4)
                {
                    itemView = LayoutInflater.From(context).Inflate(Resource.Layout.sp_cr_up_item, ite, false);
                    View likePanel = LayoutInflater.From(context).Inflate(Resource.Layout.like_panel, null, false);
                    likePanel.FindViewById(Resource.Id.main).Click += delegate {

                    };
                    // All five toggles share likeMe, which reads each button's Tag as its rating
                    // from 1 to 5.
                    likePanel.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Click += likeMe;
                    likePanel.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Click += likeMe;
                    likePanel.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Click += likeMe;
                    likePanel.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Click += likeMe;
                    likePanel.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Click += likeMe;
                    // tofeed dismisses the whole like panel through newMessage.
                    likePanel.FindViewById<TextView>(Resource.Id.tofeed).Click +=newMessage;

                    (itemView as ViewGroup).AddView(likePanel);
                    // The panel is ruled below feed_img, so sp_cr_up_item has to contain a view
                    // with that id.
                    RelativeLayout.LayoutParams lp = likePanel.LayoutParameters as RelativeLayout.LayoutParams;
                    lp.AddRule(LayoutRules.Below, Resource.Id.feed_img);
                }
                else if (viewType == 5)
                {
                    // The ViewedForexNews1 tab builds its tag row from its own row layout id
                    // rather than from sp_cr_up_item.
                    itemView = type != "ViewedForexNews1" ? LayoutInflater.From(context).Inflate(Resource.Layout.sp_cr_up_item, ite, false) :
                        LayoutInflater.From(context).Inflate(id, ite, false);

                    var market_news_tag = LayoutInflater.From(context).Inflate(Resource.Layout.market_news_tag, null, false);
                    market_news_tag.FindViewById(Resource.Id.main).Click += delegate {

                    };
                    // manageClick opens ChangeSubscribeNews, guarded by the same static flag used
                    // for opening articles.
                    market_news_tag.FindViewById(Resource.Id.manage_marketnews).Click += manageClick;
                    // Two-step delete. The first tap, made while delete_promo1 is gone, only
                    // reveals that hint text and returns; a tap while the hint is still visible
                    // performs the delete.
                    market_news_tag.FindViewById(Resource.Id.delete_marketnews).Click += (s, e) => {
                        var textview = market_news_tag.FindViewById<TextView>(Resource.Id.delete_promo1);
                        if (textview.Visibility == ViewStates.Gone)
                        {
                            Rect bounds = new Rect();
                            Android.Graphics.Paint textPaint = textview.Paint;
                            var text = context.Resources.GetText(Resource.String.delete_last_ads);
                            textview.Visibility = ViewStates.Visible;
                            textPaint.GetTextBounds(text, 0, text.Length, bounds);
                            // The hint grows to 1.2 times the measured text width; for example,
                            // text measuring 200 px gives 240 px.
                            int width = (int)(bounds.Width() * 1.2f);
                            var showHint = new ShowAnimationWidth(textview, width, false, true);
                            showHint.Duration = 200;
                            showHint.Interpolator = new AccelerateDecelerateInterpolator();
                            showHint.FillBefore = true;
                            textview.StartAnimation(showHint);
                            showHint.AnimationEnd += (a1, e1) =>
                            {
                                try
                                {
                                    var hideHint = new ShowAnimationWidth(textview, width, true, false);
                                    // The collapse starts 4000 ms after the reveal ends and takes
                                    // 200 ms, so the confirming tap has to land in that window.
                                    // Once the hint is gone again, the next tap starts over.
                                    hideHint.StartOffset = 4000;
                                    hideHint.Duration = 200;
                                    hideHint.RepeatMode = RepeatMode.Reverse;
                                    hideHint.Interpolator = new AccelerateDecelerateInterpolator();
                                    hideHint.FillBefore = true;
                                    textview.StartAnimation(hideHint);
                                    hideHint.AnimationEnd += (a2, e2) =>
                                    {
                                        try
                                        {
                                            textview.Visibility = ViewStates.Gone;
                                        }
                                        catch (NullReferenceException ex) { }
                                    };
                                }
                                catch (NullReferenceException ex) { }
                            };
                            textview.Text = text;
                            textview.RequestLayout();
                            return;
                        }

                        // Persists dontshow_news, which the constructor checks before placing a
                        // tag row in any adapter it creates later.
                        var sPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
                        var ed = sPrefs.Edit();
                        ed.PutBoolean("dontshow_news",true);
                        ed.Apply();

                        // The delete button's parent is collapsed over 300 ms and then hidden.
                        var foreg = ((s as View).Parent as View);
                        var ani = new ShowAnimation(foreg, foreg.Height, true, true);
                        ani.Duration = 300;
                        ani.Interpolator = new DecelerateInterpolator();
                        foreg.StartAnimation(ani);
                        ani.AnimationEnd += (s3, e3) =>
                        {
                            foreg.Visibility = ViewStates.Gone;
                            // After the collapse, PhotoNews, RussiaNews and Humor clear the tag
                            // row in tabs counted from the end of f_news.mass. With ten slots,
                            // PhotoNews clears slot 8 when the language is ru and that slot
                            // exists, otherwise slot 9. RussiaNews clears slots 9 and 7, Humor
                            // slot 9, and slots that are still null are skipped.
                            if(type == "PhotoNews" || type == "RussiaNews" || type == "Humor" || type == "ViewedForexNews1")
                            {
                                if (type != "ViewedForexNews1")
                                {
                                    var home1 = (context as Activity).FindViewById<ViewPager2>(Resource.Id.news);
                                    var f_news = ((FragmentAdapterNews)home1.Adapter);
                                    if (type == "PhotoNews")
                                    {
                                        if (Manager_Configuration.user_Settings.language == "ru" && f_news.mass[f_news.mass.Length - 2] != null)
                                        {
                                            (f_news.mass[f_news.mass.Length - 2].View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview).updateSubInfo();
                                        }
                                        else if (f_news.mass[f_news.mass.Length - 1] != null)
                                        {
                                            (f_news.mass[f_news.mass.Length - 1].View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview).updateSubInfo();
                                        }
                                    }
                                    else if (type == "RussiaNews")
                                    {
                                        if (f_news.mass[f_news.mass.Length - 1] != null)
                                        {
                                            (f_news.mass[f_news.mass.Length - 1].View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview).updateSubInfo();
                                        }
                                        if (f_news.mass[f_news.mass.Length - 3] != null)
                                        {
                                            (f_news.mass[f_news.mass.Length - 3].View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview).updateSubInfo();
                                        }
                                    }
                                    else if(type == "Humor")
                                    {
                                        if (f_news.mass[f_news.mass.Length - 1] != null)
                                        {
                                            (f_news.mass[f_news.mass.Length - 1].View.FindViewById<RecyclerView>(Resource.Id.list).GetAdapter() as BaseAdapterPreview).updateSubInfo();
                                        }
                                    }
                                }
                                // Only the field is cleared here; no change is notified for this
                                // adapter.
                                promoSubPosition = -1;
                            }
                        } ;
                    };
                    if (type == "ViewedAnalitika1")
                    {
                        // The analytics tab swaps the tag icon for the drawable its theme's
                        // analitikaTagIcon attribute points to, with 0 as the fallback resource
                        // id.
                        TypedArray attrs = context.Theme.ObtainStyledAttributes(new int[] { Resource.Attribute.analitikaTagIcon });
                        market_news_tag.FindViewById<AppCompatImageView>(Resource.Id.market_news_icon).SetImageResource(attrs.GetResourceId(0, 0));
                    }
                    (itemView as ViewGroup).AddView(market_news_tag);
                    RelativeLayout.LayoutParams lp = market_news_tag.LayoutParameters as RelativeLayout.LayoutParams;
                    lp.AddRule(LayoutRules.Below, Resource.Id.feed_img);
                }

                else
                {
                    itemView = LayoutInflater.From(context).Inflate(id, ite, false);
                }
                // Row heights are multiplied by Manager_Configuration.scale; for example, a 200 px
                // dimension at scale 1.5 becomes 300 px. The video tab and Humor use their own
                // dimensions, and PhotoNews and RussiaNews share standart_height3. Other tabs
                // scale the height from the layout, except ViewedForexNews1 and ViewedForum1,
                // which keep it. The video tab and those two are matched on str, the rest on type.
                if (str == ("ViewedVideoNews1"))
                {
                    itemView.FindViewById(Resource.Id.flayout).LayoutParameters.Height = (int)(context.Resources.GetDimension(Resource.Dimension.dimension_news_height_video) * Manager_Configuration.scale);
                }
                else if(type == ("Humor"))
                {
                    itemView.FindViewById(Resource.Id.flayout).LayoutParameters.Height = (int)(context.Resources.GetDimension(Resource.Dimension.height_news_humor) * Manager_Configuration.scale);
                }
                else if(type == "PhotoNews" || type == "RussiaNews")
                {
                    itemView.FindViewById(Resource.Id.flayout).LayoutParameters.Height = (int)(context.Resources.GetDimension(Resource.Dimension.standart_height3) * Manager_Configuration.scale);
                }
                else if(str != "ViewedForexNews1" && str != "ViewedForum1")
                {
                    itemView.FindViewById(Resource.Id.flayout).LayoutParameters.Height = (int)(itemView.FindViewById(Resource.Id.flayout).LayoutParameters.Height * Manager_Configuration.scale);
                }

                // Opens the article viewer for this row. The static block_open_view_activity flag
                // is set before showing it, so further taps do nothing until something clears the
                // flag.
                System.Action itemClickLis = delegate {
                    if (!HomeWindow.block_open_view_activity)
                    {

                        HomeWindow.block_open_view_activity = true;
                        var fragmentNews1 = new Activiti.Fragment_View_News();
                        fragmentNews1.arraylistener = this;
                        Bundle bundle2 = new Bundle();
                        fragmentNews1.listForTags = list;
                        bundle2.PutString("type", type);
                        bundle2.PutString("next", next);
                        bundle2.PutBoolean("from_kotirovka", false);
                        // The row's Tag has to hold a boxed int position or this cast throws.
                        // feed_img is reset to the drawable one before the viewer is shown.
                        bundle2.PutInt("position", (int)itemView.Tag);
                        itemView.FindViewById<ImageView>(Resource.Id.feed_img).SetImageResource(Resource.Drawable.one);
                        fragmentNews1.Arguments = bundle2;
                        showNews.Show(fragmentNews1);
                    }
                };
                // The click action is wrapped in a ClickListener for the holder; the promo and
                // header holders built below get null instead.
                myViewHolderNews viewHolder = new myViewHolderNews(itemView, new ClickListener(itemClickLis));
                return viewHolder;
            }
            else if (viewType == 1)
            {
                // The second VFHeader argument is false for TopNews, for the ViewedForum1 tab and
                // for an empty list, and true otherwise.
                if (type == "TopNews" || str == "ViewedForum1")
                {
                    View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.select_interest_lorem, ite, false);
                    return new VFHeader(itemView, false);
                }
                else if (list.Length == 0)
                {
                    View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.select_interest_lorem, ite, false);
                    return new VFHeader(itemView, false);
                }
                else
                {
                    View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.select_interest_lorem, ite, false);

                    return new VFHeader(itemView, true);
                }
            }
            else if (viewType == 6)
            {
                // Promo row, inflated with the parent's own Context rather than the adapter's
                // context.
                View view2 = LayoutInflater.From((parent as View).Context).Inflate(Resource.Layout.sponserold_item, ite, false);
                if (Manager_Configuration.is_euro)
                {
                    (view2.FindViewById<TextView>(Resource.Id.promo_this)).SetText(Resource.String.about_applications_e);
                }
                // Below API 23, the promo_text5 text is replaced by app_name2.
                if ((int)Build.VERSION.SdkInt < 23)
                {
                    (view2.FindViewById<TextView>(Resource.Id.promo_text5)).Text = context.Resources.GetString(Resource.String.app_name2);
                }
                // Same two-tap pattern as the tag row's delete: the first tap shows the hint, and
                // a tap while it is visible dismisses the promo.
                view2.FindViewById(Resource.Id.delete_marketnews).Click += delegate
                {
                    var textview = view2.FindViewById<TextView>(Resource.Id.delete_promo1);
                    if (textview.Visibility == ViewStates.Gone)
                    {
                        Rect bounds = new Rect();
                        Android.Graphics.Paint textPaint = textview.Paint;
                        var text = context.Resources.GetText(Resource.String.delete_last_ads);
                        textview.Visibility = ViewStates.Visible;
                        textPaint.GetTextBounds(text, 0, text.Length, bounds);
                        int width = (int)(bounds.Width() * 1.2f);
                        var anidelta = new ShowAnimationWidth(textview, width, false, true);
                        anidelta.Duration = 200;
                        anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                        anidelta.FillBefore = true;
                        textview.StartAnimation(anidelta);
                        anidelta.AnimationEnd += delegate (object a, Android.Views.Animations.Animation.AnimationEndEventArgs e)
                        {
                            try
                            {

                                anidelta = new ShowAnimationWidth(textview, width, true, false);
                                anidelta.StartOffset = 4000;
                                anidelta.Duration = 200;
                                anidelta.RepeatMode = RepeatMode.Reverse;
                                anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                                anidelta.FillBefore = true;
                                textview.StartAnimation(anidelta);
                                anidelta.AnimationEnd += delegate (object d, Android.Views.Animations.Animation.AnimationEndEventArgs f)
                                {
                                    try
                                    {
                                        textview.Visibility = ViewStates.Gone;
                                    }
                                    catch (NullReferenceException ex) { }
                                    ;
                                };
                            }
                            catch (NullReferenceException ex) { }
                            ;
                        };
                        textview.Text = text;
                        textview.RequestLayout();
                    }
                    else
                    {

                        var shPrefs = PreferenceManager.GetDefaultSharedPreferences(context);
                        var ed = shPrefs.Edit();
                        // Stores the dismissal time as whole seconds since the Unix epoch in UTC,
                        // under checkPromoOpen.
                        ed.PutInt("checkPromoOpen", (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
                        ed.Apply();
                        // Turning the flag off stops adapters created later from placing a promo
                        // row. removePromo(true) then removes the row here and asks every tab to
                        // drop its own.
                        Manager_Configuration.with_promo_open_block = false;
                        removePromo(true);
                    }
                };
                // Needs the context to be a SwipeDismissBaseActivity, or the cast throws.
                view2.FindViewById(Resource.Id.promo_this).Click += delegate {
                    ((SwipeDismissBaseActivity)context).initDialogOpenSchet();
                };
                myViewHolderNews viewHolder = new myViewHolderNews(view2, null);
                return viewHolder;
            }
            
            return new myViewHolderSignal(new Android.Views.View(context));
        }

        /// <summary>
        /// Rating handler. The tapped button's Tag, a string from 1 to 5, checks buttons 1 up to
        /// that number and unchecks the rest; for example, Tag "3" leaves but1 to but3 on and but4
        /// and but5 off. A Tag outside 1 to 5 changes no button.
        /// </summary>
        void likeMe(object sender, EventArgs e)
        {
            var id = int.Parse((string)((sender as AppCompatToggleButton).Tag));
            var parent = (sender as AppCompatToggleButton).Parent as ViewGroup;
            if(id == 1)
            {
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Checked = false;
            }
            else if (id == 2)
            {
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Checked = false;
            }
            else if (id == 3)
            {
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Checked = false;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Checked = false;
            }
            else if (id == 4)
            {
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Checked = false;
            }
            else if (id == 5)
            {
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but1).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but2).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but3).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but4).Checked = true;
                parent.FindViewById<AppCompatToggleButton>(Resource.Id.but5).Checked = true;
            }

            // When the tapped button is its Tag's own button, the block above has just checked it,
            // so ratings 4 and 5 open the rate dialog on the SwipeDismissBaseActivity.
            if ((sender as AppCompatToggleButton).Checked)
            {
                if (id > 3)
                {
                    (context as SwipeDismissBaseActivity).showRateDialog();
                }
            }
            // likeme becomes 100 after any tap, while newMessage writes -1 to the same key.
            var spref = PreferenceManager.GetDefaultSharedPreferences(context);
            var editd = spref.Edit();
            editd.PutInt("likeme", 100);
            editd.Apply();
        }

        /// <summary>
        /// Base tabs report an empty next value; being virtual, a derived adapter can supply
        /// another.
        /// </summary>
        public virtual string getNext()
        {
            return "";
        }

        /// <summary>
        /// Shares the block_open_view_activity guard with the row click, so only one of the two
        /// screens opens per cleared flag.
        /// </summary>
        void manageClick(object sender, EventArgs e)
        {
            if (!HomeWindow.block_open_view_activity)
            {

                HomeWindow.block_open_view_activity = true;
                context.StartActivity(new Intent(context, typeof(ChangeSubscribeNews)));
                (context as Activity).OverridePendingTransition(Resource.Animation.anim_start, 0);
            }
        }

        /// <summary>
        /// Dismisses the like panel: it stores likeme as -1, turns off
        /// Manager_Configuration.with_like, then collapses the sibling main view over 300 ms before
        /// hiding it.
        /// </summary>
        void newMessage(object sender, EventArgs e)
        {
            var spref = PreferenceManager.GetDefaultSharedPreferences(context);
            var editd = spref.Edit();
            editd.PutInt("likeme", -1);
            editd.Apply();
            Manager_Configuration.with_like = false;

            var foreg = ((sender as View).Parent as View).FindViewById(Resource.Id.main);
            var ani = new ShowAnimation(foreg, foreg.Height, true, true);
            ani.Duration = 300;
            ani.Interpolator = new DecelerateInterpolator();
            foreg.StartAnimation(ani);
            ani.AnimationEnd += (s3, e3) =>
            {
                foreg.Visibility = ViewStates.Gone;
            };
        }

        /// <summary>
        /// Checks run in this order: placeholder list, footer slot at list.Length, promo, crypto
        /// quote at row 0, tag slot, then ordinary row 2. Example with 10 items, promoPosition 4
        /// and promoSubPosition 7: row 4 gives 6, row 7 gives 5, row 10 gives 1, row 0 gives 7 only
        /// in a non-euro CryptoNews tab, and the rest give 2.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (list.Length == 1)
            {
                // A single placeholder item makes row 0 the reload row (3). Any other row gets -1,
                // which OnCreateViewHolder turns into a bare View.
                if (list[0].title == "badgateaway" || list[0].title == "selectorAnalitika" || list[0].title == "nointernet")
                {
                    if (position == 0)
                    {
                        return 3;
                    }
                    else return -1;
                }
            }

            if (position == list.Length)
            {
                return 1;
            }
            else if (position == promoPosition)
            {
                return 6;
            }
            else if(position == 0 && !Manager_Configuration.is_euro && type == "CryptoNews")
            {
                return 7;
            }
            else if (promoSubPosition == position)
            {
                return 5;
            }
            return 2;
        }


        /// <summary>
        /// Rows after the promo read the item one place earlier; for example, promoPosition 4 maps
        /// row 6 to list[5]. Items dated today give +, a date whose first token is one character or
        /// starts with 1, 2 or 3 gives -, and any other date gives its first character. An
        /// out-of-range index gives "0".
        /// </summary>
        public string getHeaderId(int position)
        {
            try
            {
                sbyte add = 0;
                // add is 0 or 1. The inner check is needed because every position is greater than
                // -1 when there is no promo.
                if (position > promoPosition)
                {
                    if (promoPosition != -1)
                    {
                        add = 1;
                    }

                }

                // Manager_Configuration.today is matched as a substring anywhere in the item's
                // date string.
                if (list[(position - add)].date.Contains(Manager_Configuration.today))
                {
                    return "+";
                }

                char diez1 = list[(position - add)].date[0];
                int length = list[(position - add)].date.Split(" ")[0].Length;
                if (length == 1 || diez1 == ('1') || diez1 == ('2') || (diez1 == '3'))
                {
                    return "-";
                }

                return diez1.ToString() ?? "";
            }
            catch (IndexOutOfRangeException e) { return "0"; }
        }


        public RecyclerView.ViewHolder onCreateHeaderViewHolder(ViewGroup parent)
        {
            // Headers are inflated from news_day_bar with the parent's own Context and carry no
            // click action.
            View view = LayoutInflater.From(((View)parent).Context).Inflate(Resource.Layout.news_day_bar, parent, false);
            return new myViewHolderNews(view, null);
        }


        /// <summary>
        /// Uses the same promo shift as getHeaderId; an index outside the list leaves the header
        /// text unchanged.
        /// </summary>
        public void onBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                sbyte add = 0;
                if (position > promoPosition)
                {
                    if (promoPosition != -1)
                    {
                        add = 1;
                    }

                }
                // Today's and yesterday's dates get their own labels, every other date the "early"
                // one.
                if (list[(position - add)].date.Contains(Manager_Configuration.today))
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.ddate).Text = Manager_Configuration.today_header;
                }
                else if (!list[(position - add)].date.Contains(Manager_Configuration.yestday))
                {
                    holder.ItemView.FindViewById<TextView>(Resource.Id.ddate).Text = Manager_Configuration.early;
                }
                else holder.ItemView.FindViewById<TextView>(Resource.Id.ddate).Text = Manager_Configuration.yestday_header;
            }
            catch (IndexOutOfRangeException e) { }
        }

        /// <summary>
        /// Goes through ItemCount, so a null list is replaced by the placeholder here as well.
        /// </summary>
        public int getItemCount()
        {
            return ItemCount;
        }

        public MainNews[] getNews()
        {
            return list;
        }


        /// <summary>
        /// Swaps the array without notifying the RecyclerView or reapplying saved viewed flags, so
        /// a refresh has to be notified separately.
        /// </summary>
        public void setNews(MainNews[] list)
        {
            this.list = list;
        }

        /// <summary>
        /// Flags an item viewed, refreshes its row and scrolls to it, which needs rec to be set.
        /// The shift is subtracted for the list index and added for the row: with promoPosition 4
        /// and position 6, list[5] is flagged and row 7 is notified and scrolled to. Positions at
        /// or before the promo use no shift.
        /// </summary>
        public virtual void SwipeRecycler(int position)
        {
            try
            {
                sbyte add = 0;
                if (position > promoPosition)
                {
                    if (promoPosition != -1)
                    {
                        add = 1;
                    }

                }
                list[(position - add)].viewed = true;
                NotifyItemChanged(position + add);
                rec.ScrollToPosition(position + add);
            }
            catch (IndexOutOfRangeException e) { }
        }

        /// <summary>
        /// Hands the id on to the owning ShowNews.
        /// </summary>
        public void checkViewed(string id)
        {
            showNews.checkViewed(id);
        }

        
    }
}
