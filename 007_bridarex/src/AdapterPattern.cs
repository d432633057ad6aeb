/*
 * Binds an array of MyPattern records to a RecyclerView that mixes four row kinds: one
 * error-or-empty placeholder, pattern cards, a subscription promo attached to one card, and a
 * trailing footer. GetItemViewType picks the kind from list and promoSubPosition,
 * OnCreateViewHolder inflates it, and OnBindViewHolder fills it. Binding a card near the end
 * starts getPattern, which fetches older records on a pool thread and appends them. UpdateContent
 * reloads the first page. The sticky-header methods group rows by the start of each record's date.
 * The for_no_onternet count, set by the constructor and UpdateContent, decides whether a footer
 * slot follows the records.
 */
using Android.Content;
using Java.Lang;
using Bumptech.Glide;
using Android.Content.Res;
using Android.Graphics;
using AndroidX.RecyclerView.Widget;
using System.Linq;
using static bridarex.MainActivity;

namespace bridarex
{
    /// <summary>
    /// Also acts as the sticky-header adapter and as the click target that myViewHolderNews
    /// receives as its second constructor argument.
    /// </summary>
    class AdapterPattern : RecyclerView.Adapter, StickyHead.IStickyRecyclerHeadersAdapter, IClickListener
    {

        /// <summary>
        /// A new source and token replace these at the start of each getPattern call. Other code in
        /// the assembly can cancel the current page request through these fields.
        /// </summary>
        internal System.Threading.CancellationTokenSource cancelTokenSource = new System.Threading.CancellationTokenSource();
        /// <summary>
        /// The token passed to DownLoadService for the paging request that is in flight.
        /// </summary>
        internal System.Threading.CancellationToken token;
        /// <summary>
        /// Either real records, or a single placeholder entry whose title is "badgateaway",
        /// "nointernet" or "selectorAnalitika".
        /// </summary>
        public MyPattern[] list;
        private Context context;
        /// <summary>
        /// Set while getPattern is loading, so that binding several rows near the end starts only
        /// one page request.
        /// </summary>
        private bool isupdated;
        /// <summary>
        /// Layout resource id used to inflate cards (view types 2 and 5).
        /// </summary>
        private int id;
        /// <summary>
        /// Position that receives the promo (view type 5); -1 means no promo.
        /// </summary>
        private int promoSubPosition = -1;
        /// <summary>
        /// Starts true and is not changed here. It is passed to the footer holder when the list is
        /// not empty.
        /// </summary>
        private bool have_new_patterns = true;
        Android.Graphics.Color red;
        Android.Graphics.Color green;
        /// <summary>
        /// Key of the sticky header for a row. Returns "+" when the date contains today's marker.
        /// Otherwise it returns the first character of the date, mapped to "-" when that character
        /// is a digit. Example: "14:05" gives "-", and a date starting with a letter gives that
        /// letter. The footer position (index list.Length) or an empty date raises
        /// IndexOutOfRangeException, which becomes "0".
        /// </summary>
        public string getHeaderId(int position)
        {
            try
            {
                if (list[position].date.Contains(Manager_Configuration.today))
                    return "+";
                var header = list[position].date[0];
                return System.Text.RegularExpressions.Regex.IsMatch(header.ToString(), "[0-9]") ? "-" : header.ToString();
            }
            catch (System.IndexOutOfRangeException) { return "0"; }
        }
        /// <summary>
        /// Header rows reuse myViewHolderSignal; only the "header" TextView inside the layout is
        /// used later.
        /// </summary>
        public RecyclerView.ViewHolder onCreateHeaderViewHolder(Android.Views.ViewGroup parent)
        {
            var view = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.header_calendar_news_patterns, parent, false);
            return new myViewHolderSignal(view);
        }

        /// <summary>
        /// Any header row whose date does not contain the yesterday marker gets the "tomorrow"
        /// string. Positions outside the list are ignored.
        /// </summary>
        public void onBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                if (list[position].date.Contains(Manager_Configuration.yestday))
                    holder.ItemView.FindViewById<Android.Widget.TextView>(Resource.Id.header).Text = Manager_Configuration.yestday_header;
                else
                    holder.ItemView.FindViewById<Android.Widget.TextView>(Resource.Id.header).Text = context.Resources.GetString(Resource.String.tomorrow);
            }
            catch (System.IndexOutOfRangeException) { }
        }
        /// <summary>
        /// Lower-case form required by the sticky-header interface; it returns the same count
        /// RecyclerView sees.
        /// </summary>
        public int getItemCount()
        {
            return ItemCount;
        }
        /// <summary>
        /// 1 when a footer row follows the records, 0 when the list is only a placeholder entry.
        /// </summary>
        private byte for_no_onternet = 1;
        public override int ItemCount
        {
            get
            {
                // Example: 20 records plus the footer gives 21 rows; a lone "nointernet" entry
                // gives 1 row.
                return list.Length + for_no_onternet;
            }
        }
        /// <summary>
        /// The disenableloader argument is accepted but not stored.
        /// </summary>
        public AdapterPattern(Context _context, MyPattern[] _list, int _id, IClose disenableloader)
        {
            // Resolves the sell and buy text colours once, so each bind reuses them.
            red = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.red));
            green = new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(_context, Resource.Color.green));
            token = cancelTokenSource.Token;
            id = _id;
            list = _list;
            // A single placeholder entry gets no footer slot, so the placeholder is the only row.
            if (list.Length == 1)
                if (list[0].title == "badgateaway" || list[0].title == "nointernet" || list[0].title == "selectorAnalitika")
                    for_no_onternet = 0;
            context = _context;
            // Random.Next(6, 8) excludes its upper bound, so the promo lands at position 6 or 7.
            // It is skipped when the user has previously dismissed it.
            if (!AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(context).GetBoolean("dontshow_pattern", false))
                promoSubPosition = new System.Random().Next(6, 8);

        }
        System.Collections.Generic.Dictionary<string, int> flags = new System.Collections.Generic.Dictionary<string, int>() {
{ "#Ethereum",Resource.Mipmap.ETH},
{ "#Litecoin", Resource.Mipmap.LTC},
{ "#Ripple", Resource.Mipmap.XRP},
{ "#Bitcoin", Resource.Mipmap.BTC},
{ "XAUUSD", Resource.Mipmap.gold},
{ "#", Resource.Mipmap.futures},
{ "GOLD",Resource.Mipmap.gold },
{ "SILVER",Resource.Mipmap.silver },
{ "AUD",Resource.Mipmap.AUD },
{ "CAD",Resource.Mipmap.CAD },
{ "CHF",Resource.Mipmap.CHF },
{ "CZK",Resource.Mipmap.CZK },
{ "DKK",Resource.Mipmap.DKK },
{ "EUR",Resource.Mipmap.EUR },
{ "GBP",Resource.Mipmap.GBP },
{ "HKD",Resource.Mipmap.HKD },
{ "HUF",Resource.Mipmap.HUF },
{ "INR",Resource.Mipmap.INR },
{ "JPY",Resource.Mipmap.JPY },
{ "MXN",Resource.Mipmap.MXN },
{ "NOK",Resource.Mipmap.NOK },
{ "NZD",Resource.Mipmap.NZD },
{ "PLN",Resource.Mipmap.PLN },
{ "RUR",Resource.Mipmap.RUR },
{ "SEK",Resource.Mipmap.SEK },
{ "SGD",Resource.Mipmap.SGD },
{ "USD",Resource.Mipmap.USD },
{ "ZAR",Resource.Mipmap.ZAR } };
        /// <summary>
        /// Reloads the first page and refreshes the list. It makes a blocking download call, so the
        /// retry handler runs it on a pool thread, and the data-set notification is posted with
        /// RunOnUiThread.
        /// </summary>
        public bool UpdateContent(Android.Views.IViewParent view)
        {
            // The reset below runs only when a view is given and the list is a connection-failure
            // placeholder; a null view skips it and only reloads.
            if (view != null && list.Length == 1)
            {
                if (list[0].title == "badgateaway" || list[0].title == "nointernet")
                {
                    // Puts every loading status back to start, so each section loads again after
                    // the connection failure.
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
                    // Here the view must be a ViewPager2 whose adapter is a
                    // FragmentAdapterPatternMain. Fragment 1's recycler adapter is then reloaded
                    // too, with a null view so that it does not repeat this reset.
                    var pageradapter = ((AndroidX.ViewPager2.Widget.ViewPager2)view).Adapter;
                    var fa = ((FragmentAdapterPatternMain)pageradapter);
                    ((AdapterSignals)fa.CreateFragment(1).View.FindViewById<RecyclerView>(Resource.Id.recyclerViewTrades).GetAdapter()).UpdateContent(null);
                }
            }
            // Timestamp 0 and a default token request the first page with no cancellation.
            var load = DownLoadService.GetPatterns(context, 0, default(System.Threading.CancellationToken), "", false);
            // Keeps the fragment's static copy and this adapter's list on the same array.
            FragmentPattern.list = load;
            list = load;
            ((Android.App.Activity)context).RunOnUiThread(new System.Action(() => { NotifyDataSetChanged(); }));
            // Recomputes the footer slot from the new list. Example: a fresh 20-record list
            // restores it to 1, while another "nointernet" placeholder sets it to 0.
            if (list.Length == 1 && (list[0].title == "selectorAnalitika" || list[0].title == "badgateaway" || list[0].title == "nointernet"))
                for_no_onternet = 0;
            else
                for_no_onternet = 1;
            // Returns true on every path that reaches this point.
            return true;
        }

        /// <summary>
        /// Builds holders for view types 3 (placeholder), 5 (card with promo), 2 (card) and 1
        /// (footer). Any other type returns null.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            // Placeholder row, used when the list holds only an error or empty entry.
            if (viewType == 3)
            {
                var super_view = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.new_empty_view_layout, parent, false);
                // Retry tap: shows the swipe-refresh view of the great-grandparent of the
                // recycler, hides the recycler, reloads off the UI thread, then swaps the two back
                // on the UI thread. Missing views along the chain are tolerated by catching
                // NullReferenceException.
                super_view.FindViewById(Resource.Id.tryagain).Click += delegate
                {

                    try
                    {
                        (parent.Parent.Parent.Parent as Android.Views.View).FindViewById(Resource.Id.swiperefresh).Visibility = Android.Views.ViewStates.Visible;
                        parent.Visibility = Android.Views.ViewStates.Gone;
                    }
                    catch (System.NullReferenceException) { }
                    System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            // The great-grandparent of the recycler is the view that UpdateContent
                            // casts to ViewPager2 when the placeholder is an error.
                            try { UpdateContent(parent.Parent.Parent.Parent); } catch (System.NullReferenceException) { }
                            ((Android.App.Activity)context).RunOnUiThread(new System.Action(() =>
                            {
                                try
                                {
                                    (parent.Parent.Parent.Parent as Android.Views.View).FindViewById(Resource.Id.swiperefresh).Visibility = Android.Views.ViewStates.Gone;
                                    // Runs after the reload finishes, so the recycler reappears
                                    // with the new data.
                                    parent.Visibility = Android.Views.ViewStates.Visible;
                                }
                                catch (System.NullReferenceException) { }

                            }));
                        }
                        catch (System.NullReferenceException) { }

                    });
                };
                return new myViewHolderSignal(super_view);
            }
            // Card with the subscription promo: the card layout plus view_subscribe added inside
            // its root.
            if (viewType == 5)
            {
                var parrent = Android.Views.LayoutInflater.From(context).Inflate(id, parent, false);
                var A = parrent.FindViewById<Android.Widget.ImageView>(Resource.Id.image);
                // Scales the image height from the layout value by the global scale factor.
                // Example: 200 px with scale 1.5 gives 300 px.
                A.LayoutParameters.Height = (int)(parrent.FindViewById(Resource.Id.image).LayoutParameters.Height * Manager_Configuration.scale);
                // Inflated without a parent; AddView below gives it layout parameters of the
                // card's root.
                var child = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.view_subscribe, null, false);
                child.FindViewById<Android.Widget.TextView>(Resource.Id.title).SetText(Resource.String.sub);
                child.FindViewById(Resource.Id.closecont).Click += delegate
                {


                };
                // The static flag is set before the activity starts, so further taps do nothing
                // while it stays true.
                child.FindViewById(Resource.Id.connect).Click += delegate
                  {
                      if (HomeWindow.block_open_view_activity == false)
                      {
                          HomeWindow.block_open_view_activity = true;
                          Intent playVideo = new Intent(context, typeof(CreateNewOrChangeSelectedSubscribe));
                          // The filter is passed as the hash code of FilterSub.pattern, not as the
                          // enum value.
                          playVideo.PutExtra("FilterSub", FilterSub.pattern.GetHashCode());
                          ((Context)(context as Android.App.Activity)).StartActivity(playVideo);
                          (context as Android.App.Activity).OverridePendingTransition(Resource.Animation.slide_up, 0);
                      }

                  };
                // First tap on "no" reveals an explanatory label; a tap while the label is visible
                // dismisses the promo for good.
                child.FindViewById(Resource.Id.no).Click += delegate (object sender, System.EventArgs e)
                {

                    Android.Widget.TextView textview = child.FindViewById<Android.Widget.TextView>(Resource.Id.no_text);
                    // Label hidden: this is the first tap.
                    if (textview.Visibility == Android.Views.ViewStates.Gone)
                    {
                        Android.Graphics.Rect bounds = new Android.Graphics.Rect();
                        var paint = textview.Paint;
                        var sentence_to_translate = context.Resources.GetText(Resource.String.ignore_button);


                        textview.Visibility = Android.Views.ViewStates.Visible;
                        // Measures the text with the label's own paint, so the animation target
                        // matches the rendered width.
                        paint.GetTextBounds(sentence_to_translate, 0, sentence_to_translate.Length, bounds);
                        // Adds 20% slack to the measured width. Example: 150 px of text gives 180
                        // px.
                        var width = (int)(bounds.Width() * 1.2f);
                        // Widens the label to the target width over 200 ms.
                        ShowAnimationWidth anidelta = new ShowAnimationWidth(textview, width, false, true)
                        {
                            Duration = 200,

                            Interpolator = new Android.Views.Animations.AccelerateDecelerateInterpolator(),
                            FillBefore = true
                        };

                        textview.StartAnimation(anidelta);
                        // When widening ends, a collapse animation starts after a 4000 ms delay.
                        // When that ends, the label is hidden, so the next tap counts as a first
                        // tap again.
                        anidelta.AnimationEnd += delegate
                        {
                            try
                            {

                                anidelta = new ShowAnimationWidth(textview, width, true, false)
                                {
                                    StartOffset = 4000,
                                    Duration = 200,
                                    RepeatMode = Android.Views.Animations.RepeatMode.Reverse,
                                    Interpolator = new Android.Views.Animations.AccelerateDecelerateInterpolator(),
                                    FillBefore = true
                                };
                                textview.StartAnimation(anidelta);
                                anidelta.AnimationEnd += delegate
                                {
                                    try
                                    {
                                        textview.Visibility = Android.Views.ViewStates.Gone;
                                    }
                                    catch (System.NullReferenceException) { }
                                };
                            }
                            catch (System.NullReferenceException) { }
                        };
                        // The text is set after the animation starts; the label's width is
                        // governed by the animation.
                        textview.Text = sentence_to_translate;
                        textview.RequestLayout();

                    }
                    else
                    {
                        // Second tap: saves the opt-out that the constructor reads, so later
                        // adapters do not pick a promo position.
                        ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(context);
                        ISharedPreferencesEditor editor = prefs.Edit();
                        editor.PutBoolean("dontshow_pattern", true);
                        editor.Apply();
                        // Collapses the view that contains the "no" button, starting from its
                        // current height, over 300 ms.
                        var foreg = (sender as Android.Views.View).Parent as Android.Views.View;
                        var animat = new ShowAnimation(foreg, foreg.Height, true, true)
                        {
                            Duration = 300,
                            Interpolator = new Android.Views.Animations.DecelerateInterpolator()
                        };
                        foreg.StartAnimation(animat);
                        animat.AnimationEnd += delegate
                      {
                          foreg.Visibility = Android.Views.ViewStates.Gone;
                          // Clearing the position makes GetItemViewType return 2 for that row from
                          // now on.
                          promoSubPosition = -1;
                      };
                    }
                };
                // Uses the theme's borderless ripple drawable as the icon image.
                var colorPrimary = context.Theme.ObtainStyledAttributes(new int[] { AndroidX.AppCompat.Resource.Attribute.selectableItemBackgroundBorderless });
                child.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.icon).SetImageResource(colorPrimary.GetResourceId(0, 0));
                (parrent as Android.Views.ViewGroup).AddView(child);
                // The cast works only when the root of layout id is a RelativeLayout, because
                // AddView gave the child that root's default parameters.
                var parametrs = child.LayoutParameters as Android.Widget.RelativeLayout.LayoutParams;
                // Places the promo below the card inside the same row.
                parametrs.AddRule(Android.Widget.LayoutRules.Below, Resource.Id.cardView);
                // The promo row still uses myViewHolderNews, so OnBindViewHolder also fills it
                // with list[position].
                return new myViewHolderNews(parrent, this);
            }
            // Plain card; the image height is scaled as in the promo branch.
            if (viewType == 2)
            {
                var parrent = Android.Views.LayoutInflater.From(context).Inflate(id, parent, false);
                var A = parrent.FindViewById<Android.Widget.ImageView>(Resource.Id.image);
                A.LayoutParameters.Height = (int)(parrent.FindViewById(Resource.Id.image).LayoutParameters.Height * Manager_Configuration.scale);
                return new myViewHolderNews(parrent, this);

            }
            // Footer row at index list.Length.
            if (viewType == 1)
            {
                var view = Android.Views.LayoutInflater.From(context).Inflate(Resource.Layout.recycleview_footer, (Android.Views.ViewGroup)parent, false);
                // An empty list gives the footer false instead of have_new_patterns.
                if (list.Length != 0)
                    return new VFHeader(view, have_new_patterns);
                else
                    return new VFHeader(view, false);
            }
            // Returned for unknown types such as -1. With a placeholder list the row count is 1,
            // so only position 0, type 3, is requested.
            return null;
        }

        /// <summary>
        /// Order matters: the placeholder check comes first, then the footer index, then the promo
        /// index. A promo index equal to list.Length would therefore still yield the footer.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if (list.Length == 1)
                if (list[0].title == "badgateaway" || list[0].title == "selectorAnalitika" || list[0].title == "nointernet")
                    if (position == 0)
                        return 3;
                    else
                        return -1;
            if (position == list.Length)
                return 1;
            if (promoSubPosition == position)
                return 5;
            return 2;
        }
        /// <summary>
        /// Fills a holder by its runtime type: placeholder, card, or else footer.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
            // Resolves the theme's action bar size; its string form is sent to the placeholder
            // animation below.
            context.Theme.ResolveAttribute(Resource.Attribute.actionBarSize, typedValue, true);
            var myNews = holder as myViewHolderNews;
            var View = holder.ItemView;
            // Only placeholder rows use this holder type in this method, and they always describe
            // list[0].
            if (holder.GetType() == typeof(myViewHolderSignal))
            {
                // "nointernet" and "badgateaway" show an error text, an animation and a retry
                // button. Any other placeholder shows the empty-state text and hides retry.
                if (list[0].title == "nointernet")
                {
                    View.FindViewById<Android.Widget.TextView>(Resource.Id.textViewError).SetText(Resource.String.nointernet);
                    View.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).SetRiveResource(Resource.Raw.error_info, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    View.FindViewById(Resource.Id.tryagain).Visibility = Android.Views.ViewStates.Visible;
                }
                else if (list[0].title == "badgateaway")
                {
                    View.FindViewById<Android.Widget.TextView>(Resource.Id.textViewError).SetText(Resource.String.nofullinternet);
                    View.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).SetRiveResource(Resource.Raw.no_connect_to_server, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    View.FindViewById(Resource.Id.tryagain).Visibility = Android.Views.ViewStates.Visible;
                }
                else
                {
                    View.FindViewById<Android.Widget.TextView>(Resource.Id.textViewError).SetText(Resource.String.empty_patterns_loc);
                    View.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).SetRiveResource(Resource.Raw.empty_info, null, null, null, true, App.Rive.Runtime.Kotlin.Core.Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, App.Rive.Runtime.Kotlin.Core.Loop.Auto);
                    View.FindViewById(Resource.Id.tryagain).Visibility = Android.Views.ViewStates.Gone;
                }
                // Sends the resolved attribute's string to the Rive state machine input named
                // "state".
                View.FindViewById<App.Rive.Runtime.Kotlin.RiveAnimationView>(Resource.Id.animation_view).FireState("state", typedValue.String.ToString());
                return;
            }
            // Cards, both plain and with the promo.
            if (holder.GetType() == typeof(myViewHolderNews))
            {
                View = holder.ItemView;
                var pic = View.FindViewById<Android.Widget.ImageView>(Resource.Id.image);

                // In the compact layout with the overlay option and entry 2 of short_view_list
                // set, the image is hidden and the top padding shrinks to margin_4.
                if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[2])
                {
                    pic.Visibility = Android.Views.ViewStates.Gone;
                    View.SetPadding(View.PaddingLeft, (int)context.Resources.GetDimension(Resource.Dimension.margin_4), View.PaddingRight, View.PaddingBottom);
                }

                var _PatternHolder = list[position];

                myNews.body.Text = _PatternHolder.body;

                myNews.title.Text = _PatternHolder.title;
                // SetFlag returns the first flag image, the second flag image (0 or -1 as special
                // values) and the instrument label.
                var tempFlag = Manager_Configuration.SetFlag(_PatternHolder.instrument, "", context, "");
                // The container width is reset to size_18 on every bind, because a recycled row
                // may keep the square width set below.
                Android.Views.ViewGroup.LayoutParams layoutParams = View.FindViewById(Resource.Id.imgvale_flag).LayoutParameters;
                layoutParams.Width = (int)context.Resources.GetDimension(Resource.Dimension.size_18);
                View.FindViewById(Resource.Id.imgvale_flag).LayoutParameters = layoutParams;

                View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flag).SetImageResource(tempFlag.Item1);
                // A second value of 0 shows the USD flag; -1 makes the container square, width
                // equal to height, and leaves the second flag as it was; any other value is the
                // second flag's resource.
                if (tempFlag.Item2 == 0)
                    View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flag2).SetImageResource(Resource.Mipmap.USD);
                else
                {
                    if (tempFlag.Item2 == -1)
                    {

                        layoutParams = View.FindViewById(Resource.Id.imgvale_flag).LayoutParameters;
                        layoutParams.Width = layoutParams.Height;
                        View.FindViewById(Resource.Id.imgvale_flag).LayoutParameters = layoutParams;

                    }
                    else
                        View.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flag2).SetImageResource(tempFlag.Item2);
                }

                // The label comes from SetFlag, not straight from the record.
                myNews.instrument.Text = tempFlag.Item3;
                myNews.timeframe.Text = _PatternHolder.timeframe;
                Android.Widget.TextView type = myNews.type;
                // Only the exact string "Sell" counts as a sell; any other value, including null,
                // shows as a purchase in green.
                if (_PatternHolder.trend_direction == "Sell")
                {
                    type.SetTextColor(red);
                    type.Text = context.Resources.GetString(Resource.String.sell);
                    // The light theme adds faint translucent tints (alpha 20) behind the direction
                    // and timeframe labels.
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.LightTheme)
                    {
                        AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<Android.Widget.TextView>(Resource.Id.type), Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Argb(20, 229, 57, 53)));
                        AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<Android.Widget.TextView>(Resource.Id.timeframe), Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Argb(20, 245, 124, 0)));
                    }

                }
                else
                {
                    type.SetTextColor(green);
                    type.Text = context.Resources.GetString(Resource.String.purchase);
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.LightTheme)
                    {
                        AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<Android.Widget.TextView>(Resource.Id.type), Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Argb(20, 67, 160, 71)));
                        AndroidX.Core.View.ViewCompat.SetBackgroundTintList(View.FindViewById<Android.Widget.TextView>(Resource.Id.timeframe), Android.Content.Res.ColorStateList.ValueOf(Android.Graphics.Color.Argb(20, 245, 124, 0)));
                    }
                }
                myNews.time.Text = _PatternHolder.date;
                // Maps strength to three levels: 1 gives 1, 2 or 3 give 2, and any other value,
                // including 0, gives 3.
                if (_PatternHolder.trend_strength == 1)
                    View.FindViewById<ImportantView>(Resource.Id.importance).setImportance(1);
                else if (_PatternHolder.trend_strength == 2 || _PatternHolder.trend_strength == 3)
                    View.FindViewById<ImportantView>(Resource.Id.importance).setImportance(2);
                else
                    View.FindViewById<ImportantView>(Resource.Id.importance).setImportance(3);
                // Skipped when the compact setting hid the image above.
                if (pic.Visibility != Android.Views.ViewStates.Gone)
                {

                    // The dark and AMOLED themes recolour the image with a colour matrix; other
                    // themes set no filter here.
                    if (Manager_Configuration.user_Settings.tema == Resource.Style.DarkTheme)
                        pic.SetColorFilter(new Android.Graphics.ColorMatrixColorFilter(new float[]{
        -0.1f, -0.9f, -0.0f, 0f, 255,
       -0.496f, -0.2f, -0.205f, 0f, 255,
       -0.51f, -0.35f, -0.0f,0, 255,
       0, 0f, 0f, 1f, 0
        }));
                    else if (Manager_Configuration.user_Settings.tema == Resource.Style.AmoledTheme)
                        pic.SetColorFilter(new Android.Graphics.ColorMatrixColorFilter(new float[]{
       0.03f, -0.9f, -0.0f, 0f, 255,
       -0.496f, -0.2f, -0.175f, 0f, 255,
       -0.52f, -0.35f, -0.0f,0, 255,
       0, 0f, 0f, 1f, 0
        }));
                    // Clears any pending Glide request on this recycled view before loading, so an
                    // older image cannot arrive over the new one.
                    Glide.With(context).Clear(pic);
                    Glide.With(context)
                    .Load(_PatternHolder.first_image)
                    .Transition(new Bumptech.Glide.Load.Resource.Drawable.DrawableTransitionOptions().CrossFade(200))
                        .Placeholder(Resource.Mipmap.boarder)
                        .Into(pic);
                }
                // onClick reads this tag as the full-screen image URL.
                View.Tag = _PatternHolder.first_image;


                // Loads the next page when the bound row is within the last seven. Example: 20
                // records and position 14 gives 21 > 20. Lists of seven or fewer never page, and
                // isupdated stops a second load while one is running.
                if (position + 7 > list.Length && list.Length > 7 && !isupdated)
                {
                    isupdated = true;
                    getPattern();
                }
            }
            else if (list.Length >= 290 || list.Length % 20 != 0)
            {
                // Footer holder: reached when the list has 290 or more records or its length is
                // not a multiple of 20. Either case is read as the end of the data, so the end
                // layout replaces the progress bar. Example: 45 records qualifies, while 40 keeps
                // the progress bar.
                View = holder.ItemView;
                try
                {
                    if (View != null)
                        View.FindViewById(Resource.Id.foottext).Visibility = Android.Views.ViewStates.Gone;
                }
                catch (System.NullReferenceException) { }
                View.FindViewById(Resource.Id.skull_layout).Visibility = Android.Views.ViewStates.Visible;
                View.FindViewById(Resource.Id.progressbar).Visibility = Android.Views.ViewStates.Gone;
            }
        }
        /// <summary>
        /// Ids are row positions, so they change when rows move.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Replaces the list without recomputing for_no_onternet; the footer slot keeps its
        /// previous value.
        /// </summary>
        public void Update(MyPattern[] _list)
        {
            list = _list;
            NotifyDataSetChanged();
        }
        /// <summary>
        /// Fetches records older than the last loaded one and appends them. It is started from
        /// OnBindViewHolder on the UI thread, so the code after await runs there too.
        /// </summary>
        async void getPattern()
        {
            var lenght = 0;
            MyPattern[] merged = null;
            // 290 records is the ceiling; at or above it no further pages are fetched, matching
            // the footer's end-of-data check.
            if (list.Length < 290)
            {
                // A fresh source and token for each page.
                cancelTokenSource = new System.Threading.CancellationTokenSource();
                token = cancelTokenSource.Token;
                // The first new row will be at the old length.
                var position = list.Length;
                await System.Threading.Tasks.Task.Run(() =>
                {
                    // Starts one timestamp below the last record, so that record is not asked for
                    // again.
                    var t = DownLoadService.GetPatterns(context, list[list.Length - 1].timestamp - 1, token, "", false);
                    if (t != null)
                    {
                        lenght = t.Length;
                        // Union drops entries equal to ones already present, using MyPattern's
                        // equality.
                        merged = list.Union(t).ToArray();
                    }

                });
                if (merged != null)
                    list = merged;
                // Notifies only the added range. Example: 20 old records and 20 new ones inserts
                // rows 20 to 39. When the fetch returned null, the count is 0.
                NotifyItemRangeInserted(position, list.Length - position);
                // Cleared after the merge, so the next bind near the end can fetch again.
                isupdated = false;

            }
        }
        /// <summary>
        /// Opens the tapped card's image full screen. Nothing happens until the image has a
        /// drawable.
        /// </summary>
        public void onClick(Android.Views.View view, int position)
        {

            Intent myIntent = new Intent(context, typeof(FullScreenImageView));
            Android.Widget.ImageView pic = view.FindViewById<Android.Widget.ImageView>(Resource.Id.image);
            if (pic.Drawable != null)
            {
                int[] location = new int[2];
                // The on-screen position is needed to start the full-screen view where the image
                // sits.
                pic.GetLocationInWindow(location);
                // Hides the original image briefly so that only the full-screen copy is visible
                // during the hand-off.
                changeAlpha(pic);

                // The drawable is handed over through a static field, not through the intent.
                FullScreenImageView.bitmap = view.FindViewById<Android.Widget.ImageView>(Resource.Id.image).Drawable;
                myIntent.PutExtra("url", view.Tag == null ? "" : view.Tag.ToString());
                // Offset of the image from a vertically centred position. Example: screen 2000,
                // image 400, top at 500 gives 500 - 800 = -300.
                myIntent.PutExtra("y", location[1] - (int)(Manager_Configuration.getScreenHeight(context as Android.App.Activity) - pic.Height) / 2);
                myIntent.PutExtra("from_servise", false);
                myIntent.PutExtra("isPattern", true);

                // Started with no transition animation.
                context.StartActivity(myIntent);
                (context as Android.App.Activity).OverridePendingTransition(0, 0);
            }

        }
        /// <summary>
        /// Each await resumes on the caller's context, so the alpha changes run on the UI thread.
        /// Only the delays run on pool threads.
        /// </summary>
        async void changeAlpha(Android.Views.View selected)
        {
            await System.Threading.Tasks.Task.Run(() =>
            {
                System.Threading.Thread.Sleep(100);
            });
            // Hidden 100 ms after the tap, then shown again 500 ms later.
            selected.Alpha = 0;
            await System.Threading.Tasks.Task.Run(() =>
            {
                System.Threading.Thread.Sleep(500);
            });
            selected.Alpha = 1;
        }
        /// <summary>
        /// Returns 1 for every item.
        /// </summary>
        public int getHeaderPositionForItem(int itemPosition)
        {
            return 1;
        }
    }
}
