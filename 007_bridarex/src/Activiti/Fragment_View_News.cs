/*
 * Shows news items from the list that arraylistener supplies in a swipeable ViewPager2, but binds
 * only a window of up to 16 items to the adapter and slides that window by eight when the reader
 * nears either edge. OnViewCreated reads the fragment arguments, sets the section title, count and
 * Firebase screen name, and then calls initView to build the window, the adapter and a page-change
 * callback. On every real page move the callback rates the article being left with
 * sendRateArticle, moves iter, and marks the new item viewed through AddToViewed. For paged
 * sections it also appends older items in a background task. start, iter and cur_position together
 * map a pager position to an index in the full list, and background tasks and UI callbacks share
 * them, along with v and the is_loading and block_loading flags. The file also handles a font-size
 * panel with a self-hiding countdown.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using bridarex.Zenvodex;
using Firebase.Analytics;
using bridarex.News;
using bridarex.AnalitikaForum;

using Android.Views.Animations;
using Android.Animation;
using AndroidX.Preference;
using Newtonsoft.Json.Linq;
using Java.Lang;
using Object = Java.Lang.Object;

namespace bridarex.Activiti {
    /// <summary>
    /// Fragment for one news section, opened with arguments such as "type", "position", "id",
    /// "url", "from_new", "from_kotirovka" and "next". arraylistener must be assigned before the
    /// view is created, because initView reads the full list from it straight away.
    /// </summary>
    public class Fragment_View_News : Fragment {
        /// <summary>
        /// A new source is created for each background fetch, and its token is passed to the
        /// download call.
        /// </summary>
        public CancellationTokenSource cancelTokenSource;
        internal CancellationToken token;
        private IUpdatePager updater;
        /// <summary>
        /// The window of items bound to the adapter. It is rebuilt before each shift, and a
        /// finished fetch may also reassign it from a background thread.
        /// </summary>
        public MainNews[] v;
        public MainNews[] listForTags;
        private string[] viewed;
        private string type_of_view;
        /// <summary>
        /// start is the full-list index of the window's first item. iter is the full-list index of
        /// the item shown. cur_position is the window position the callback last handled, so iter
        /// == start + cur_position while the window is settled.
        /// </summary>
        private int start, iter, cur_position;
        /// <summary>
        /// is_loading is true while a fetch runs. block_loading stops further fetches until a
        /// forward window shift has been applied, or until a fetch fails.
        /// </summary>
        private bool is_loading, from_kotirovka, block_loading;
        public iGetArrayListener arraylistener;
        /// <summary>
        /// Moment the current article started showing, used by sendRateArticle to measure reading
        /// time.
        /// </summary>
        private DateTime time;
        private int count;
        /// <summary>
        /// Paging cursor for the video section. It is seeded from the "next" argument and then
        /// replaced by each response.
        /// </summary>
        private string next="";
        /// <summary>
        /// Countdown in seconds before the font panel hides. Moving the slider resets it to 3.
        /// </summary>
        private short seconds = 3;
        #region onCreate

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            return inflater.Inflate(Resource.Layout.fragment_view_news, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState) {
            base.OnViewCreated(view, savedInstanceState);
            // When true, background loading is disabled and the root view is tagged "1".
            from_kotirovka = Arguments.GetBoolean("from_kotirovka");
            type_of_view = Arguments.GetString("type");
            var anal_name = "ViewTopNews";
            // A non-empty "id" means a single item was opened directly, so the share icon is
            // shown.
            if (Arguments.GetString("id", "") != "") {
                view.FindViewById(Resource.Id.ShareIcon).Visibility = ViewStates.Visible;
            }
            // Picks the title, the analytics screen name and the item count per section.
            // "TopNews", and any type not listed, keep the default screen name "ViewTopNews".
            // Sections that accept an "id" use a count of 1 for a single item.
            switch (type_of_view) {
                case "TopNews":
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.topnews);
                    count = ListOfTopNews.list.Length;
                    break;
                case "ViewedAnalitika1":
                    anal_name = "ViewAnalyticNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.ananlitika);
                    if (Arguments.GetString("id", "") != "") {
                        count = 1;
                    } else {
                        // If the shared analytics list is null, the count comes from the public
                        // listForTags field, which must then already be assigned.
                        count = ListOfAnaliticNews.list == null ? listForTags.Length : ListOfAnaliticNews.list.Length;
                    }
                    break;
                case "ViewedForexNews1":
                    anal_name = "ViewForexNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.newsForex);
                    count = Arguments.GetString("id", "") != "" ? 1 : ListOfForexNews.list.Length;
                    break;
                case "ViewedForum1":
                    anal_name = "ViewForumNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.YahooForum);
                    count = ListOfForumNews.list.Length;
                    break;
                case "FreshNews":
                    anal_name = "ViewFreshNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.freshNews);
                    count = ListOfFreshNews.list.Length;
                    break;
                case "Humor":
                    anal_name = "ViewHumorNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.humor);
                    count = Arguments.GetString("id", "") != "" ? 1 : ListOfHumorNews.list.Length;
                    break;
                case "PhotoNews":
                    anal_name = "ViewPhotoNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.events_photo);
                    count = Arguments.GetString("id", "") != "" ? 1 : ListOfPhotoNews.list.Length;
                    break;
                case "RussiaNews":
                    anal_name = "ViewRussiaNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.Economy_Russia);
                    count = Arguments.GetString("id", "") != "" ? 1 : ListOfRussianNews.list.Length;
                    break;
                case "CryptoNews":
                    anal_name = "ViewCryptoNews";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.NewsCryptoCurrency);
                    count = ListOfCryptoNews.list.Length;
                    break;
                case "ViewedVideoNews1":
                    anal_name = "ViewTVForex";
                    View.FindViewById<TextView>(Resource.Id.name_section).Text = Context.Resources.GetString(Resource.String.TVForex);
                    count = ListOfForexTV.list.Length;
                    break;
            }

            // initView is async void and runs synchronously up to its first await. For list
            // sections the pager is fully built before analytics is logged. For "from_new" it
            // returns while the item download is still running.
            initView();
            var args = new Bundle();
            args.PutString(FirebaseAnalytics.Param.ScreenName, anal_name);
            args.PutString(FirebaseAnalytics.Param.ScreenClass, anal_name);

            FirebaseAnalytics.GetInstance(Context)
                .LogEvent(FirebaseAnalytics.Event.ScreenView, args);
            if (from_kotirovka) {
                View.Tag = "1";
            }
            ((SwipeDismissBaseActivity)Activity).ChangeSwipeControl(true, View);
        }

        /// <summary>
        /// Builds the window, adapter, page callback, back button, fade-in and font panel. Any
        /// NullReferenceException or IndexOutOfRangeException ends setup early and is swallowed,
        /// which leaves the later handlers unattached.
        /// </summary>
        private async void initView() {
            try {
                var first_position = 0;
                var page = View.FindViewById<ViewPager2>(Resource.Id.viewpager);
                // Shares the title and url of the item at iter, read from the current full list,
                // so the text follows whatever page is shown.
                View.FindViewById<View>(Resource.Id.shareIcon).Click += delegate {
                    var sendIntent = new Intent(Intent.ActionSend);
                    sendIntent.SetType("text/plain");
                    var fragments = ChildFragmentManager.Fragments;
                    var s = arraylistener.getNews()[iter].title + "\n\n" + Resources.GetString(Resource.String.fragment3_channel_url) + ": " + arraylistener.getNews()[iter].url;
                    sendIntent.PutExtra(Intent.ExtraText, s);
                    StartActivity(Intent.CreateChooser(sendIntent, "Share"));
                };
                // In list mode the "position" argument is a full-list index. A 16-item window is
                // cut around it, and the pager opens on that item's place inside the window.
                if (!Arguments.GetBoolean("from_new")) {
                    start = Arguments.GetInt("position");
                    iter = start;
                    // The crypto section binds only the tapped item, so its window never slides
                    // and no item is marked viewed here.
                    if ("CryptoNews" == type_of_view) {
                        v = new MainNews[] { arraylistener.getNews()[start] };
                    } else {
                        // Example: position 20 gives v = items 15..30, start 15, and pager
                        // position 5. Positions up to 5 keep the window at 0 and open on the
                        // position itself.
                        if (start > 5 && "TopNews" != type_of_view && type_of_view != "ViewedForum1") {
                            first_position = 5;
                            cur_position = 5;
                            v = arraylistener.getNews().Skip(start - 5).Take(16).ToArray();
                            start -= 5;
                        } else {
                            cur_position = start;
                            first_position = start;
                            start = 0;

                            if ("TopNews" != type_of_view && type_of_view != "ViewedForum1") {
                                v = arraylistener.getNews().Take(16).ToArray();
                            } else {
                                // Top news and forum bind their whole list and are excluded from
                                // every later window shift and fetch.
                                v = arraylistener.getNews();
                            }
                        }

                        // Top and fresh news items are TopNews and are keyed by article_id and
                        // content_type. Russia news uses article_id, and every other section uses
                        // id.
                        if (type_of_view == "TopNews" || type_of_view == "FreshNews") {
                            var temp = (TopNews)arraylistener.getNews()[iter];
                            temp.viewed = true;
                            AddToViewed(temp.article_id, temp.content_type);
                        } else {
                            var tmp_t = arraylistener.getNews()[iter];
                            if (type_of_view == "RussiaNews") {
                                AddToViewed(tmp_t.article_id, "");
                            } else {
                                AddToViewed(tmp_t.id, "");
                            }
                            tmp_t.viewed = true;
                        }
                    }
                } else {
                    // Opened from a notification-style entry: the id is recorded as viewed and the
                    // single item is downloaded by id and url.
                    AddToViewed(Arguments.GetString("id"), "");
                    MainNews m = null;
                    // The download runs off the UI thread, and execution resumes on the UI thread
                    // for the view changes below.
                    await Task.Run(() => {
                        m = DownLoadService.GetNewsById(Activity,Arguments.GetString("id")  , Arguments.GetString("url"));
                    });
                    // If the download yields null, the NullReferenceException is swallowed and v
                    // keeps its previous value for the adapter.
                    try {
                        View.FindViewById(Resource.Id.ShareIcon).Visibility = ViewStates.Gone;
                        var date_format = Context.Resources.GetString(Resource.String.date_format);
                        // Converts the item's timestamp to display text using the localized
                        // date_format resource.
                        m.date = Manager_Configuration.setDate(m.timestamp, date_format);
                        v = new[] { m };
                    } catch (NullReferenceException) { }
                }

                // The same adapter is kept as updater so later window shifts can swap its items
                // with Update(v).
                var adapter = new BaseAdapterView(ChildFragmentManager, Lifecycle, v, type_of_view, Activity);
                updater = adapter;
                page.Adapter = adapter;
                // cur_position already equals first_position, so selecting this page is not
                // treated as a move.
                page.SetCurrentItem(first_position, false);
                time = DateTime.Now;
                // c is the selected position inside the current window, not in the full list.
                page.RegisterOnPageChangeCallback(new ViewPagerCallback(c => {
                    try {
                        // Finds the page fragment whose m_position matches c and asks it to redraw
                        // its shadow.
                        var fragments = ChildFragmentManager.Fragments;
                        for (var i = 0; i < fragments.Count; i++) {
                            var temp = fragments[i] as BaseViewFragment;
                            if (c == temp.m_position) {
                                temp.shadowDraw();
                                break;
                            }
                        }

                        // Rating runs before iter changes, so the elapsed time is credited to the
                        // article being left.
                        if (c != cur_position) {
                            sendRateArticle();
                            // Converts the window move into a full-list move. Example: iter 20,
                            // cur_position 5, c 6 gives iter 21. SwipeRecycler(iter) is then told
                            // the new index.
                            iter = iter + c - cur_position;
                            arraylistener.SwipeRecycler(iter);
                            if (type_of_view == "TopNews" || type_of_view == "FreshNews") {
                                var temp = (TopNews)arraylistener.getNews()[iter];
                                temp.viewed = true;
                                AddToViewed(temp.article_id, temp.content_type);
                            } else {
                                var tmp_t = arraylistener.getNews()[iter];
                                if (type_of_view == "RussiaNews") {
                                    AddToViewed(tmp_t.article_id, "");
                                } else {
                                    AddToViewed(tmp_t.id, "");
                                }

                                tmp_t.viewed = true;
                            }

                            // Loads older items once the reader is past window position 7.
                            // Concurrent and repeated loads are skipped through is_loading and
                            // block_loading, and loading stops once the list reaches 290 items.
                            if (type_of_view != "TopNews" && type_of_view != "ViewedForum1" && c > 7 &&
                                !is_loading && !from_kotirovka && !block_loading && arraylistener.getNews().Length < 290) {
                                // Runs off the UI thread. The fetched items are merged into the
                                // shared list, and v is precomputed for the forward shift that
                                // happens at c > 12.
                                Task.Run(() => {
                                    try {
                                    switch (type_of_view) {
                                        case "ViewedAnalitika1":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            // Requests items older than the last one by asking
                                            // from its timestamp minus 1. Union drops items that
                                            // are equal to ones already held.
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetAnalitika(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            // Same window the forward shift builds: eight items
                                            // further than start.
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                        case "ViewedForexNews1":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetNewsForex(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                        case "FreshNews":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetFreshNews(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                        case "Humor":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetHumor(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                        case "PhotoNews":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetNewsPhoto(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                        case "RussiaNews":
                                            is_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            // Unlike the other cases, block_loading is set only
                                            // after the fetch returns. During the fetch,
                                            // is_loading alone blocks another request.
                                            arraylistener.setNews(arraylistener.getNews().Union(DownLoadService.GetEconomicRusssia(Activity,arraylistener.getNews()[arraylistener.getNews().Length-1].timestamp-1, token)).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            block_loading = true;
                                            is_loading = false;
                                            break;
                                        case "ViewedVideoNews1":
                                            is_loading = true;
                                            block_loading = true;
                                            cancelTokenSource = new CancellationTokenSource();
                                            token = cancelTokenSource.Token;
                                            // The first video request uses the "next" argument,
                                            // and each later one uses the cursor from the previous
                                            // response.
                                            if (next == "")
                                                next = Arguments.GetString("next", "");
                                            var res = DownLoadService.GetVideo(Activity, next, token);
                                            next = res.next;
                                            arraylistener.setNews(arraylistener.getNews().Union(res.news).ToArray());
                                            v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                            
                                            is_loading = false;
                                            break;
                                    }
                                    } catch (System.Exception) {
                                        // On any failure both flags are cleared, so a later swipe
                                        // past position 7 retries the fetch.
                                        is_loading = false;
                                        block_loading = false;
                                    }
                                });
                            }

                            // Slides the window back by eight when the reader moves backward into
                            // its first three positions, unless it already starts at 0.
                            if (type_of_view != "TopNews" && type_of_view != "ViewedForum1" && c < 3 && c < cur_position && start != 0) {
                                View.FindViewById(Resource.Id.loader).Visibility = ViewStates.Visible;
                                // The task is created now but started only after v, start and
                                // cur_position are updated, so it shows the new window.
                                var tsk = new Task(() => {
                                    System.Threading.Thread.Sleep(680);

                                    Activity.RunOnUiThread(() => {
                                        try {
                                            // cur_position already points at the same item in the
                                            // new window, so the callback fired by SetCurrentItem
                                            // sees c == cur_position and does not rate or move
                                            // again.
                                            updater.Update(v);
                                            page.SetCurrentItem(cur_position, false);
                                            View.FindViewById(Resource.Id.loader).Visibility = ViewStates.Gone;
                                            is_loading = false;
                                        } catch (NullReferenceException) {
                                        } catch (IllegalArgumentException) {
                                        }

                                        ;
                                    });
                                });
                                // Example: start 15, c 2, iter 17 gives a window of 7..22 and
                                // cur_position 10, which is item 17. With start 5, start - 8 is
                                // -3, so the window starts at 0 and cur_position becomes iter.
                                if (start - 8 <= 0) {
                                    cur_position = iter;
                                    start = 0;
                                    v = arraylistener.getNews().Take(16).ToArray();
                                } else {
                                    cur_position = c + 8;
                                    v = arraylistener.getNews().Skip(start - 8).Take(16).ToArray();
                                    start -= 8;
                                }


                                tsk.Start();
                            } else {
                                // Otherwise the move only updates the handled position inside the
                                // unchanged window.
                                cur_position = c;
                            }

                            // Slides the window forward by eight once the reader passes position
                            // 12. Example: start 15 and c 13 give a window of 23..38 with
                            // cur_position 5, which is item 28.
                            if (type_of_view != "TopNews" && type_of_view != "ViewedForum1" && c > 12) {
                                View.FindViewById(Resource.Id.loader).Visibility = ViewStates.Visible;
                                // v is set now, but a running fetch reassigns it after appending
                                // items. That is why the task waits for is_loading to clear before
                                // applying v.
                                v = arraylistener.getNews().Skip(start + 8).Take(16).ToArray();
                                var tsk = new Task(() => {
                                    System.Threading.Thread.Sleep(680);
                                    // Busy-waits on the background thread until any fetch in
                                    // progress has finished.
                                    do {
                                    } while (is_loading);

                                    Activity.RunOnUiThread(() => {
                                        try {
                                            // Clearing block_loading here lets the next swipe past
                                            // position 7 start another fetch.
                                            block_loading = false;
                                            cur_position = c - 8;
                                            updater.Update(v);
                                            page.SetCurrentItem(cur_position, false);
                                            View.FindViewById(Resource.Id.loader).Visibility = ViewStates.Gone;
                                        } catch (NullReferenceException) {
                                        } catch (System.ObjectDisposedException) {
                                        }

                                        ;
                                    });

                                    // start advances on the background thread after the UI update
                                    // has been posted, not when it runs.
                                    start = start + 8;
                                });
                                tsk.Start();
                            }
                        }
                    } catch (IndexOutOfRangeException) {
                    }
                }));

                // The back button delegates to the activity's normal back handling.
                View.FindViewById<FrameLayout>(Resource.Id.back_button).Click += delegate {
                    Activity.OnBackPressed();
                };
                page.Visibility = ViewStates.Visible;
                // Fades the pager to full alpha over 40 ms. When the fade ends, the save_layout
                // overlay is hidden and HomeWindow.block_open_view_activity is cleared.
                var mAnimatorSet = new AnimatorSet();
                mAnimatorSet.PlayTogether(
                    ObjectAnimator.OfFloat(page, "alpha", 1f)
                   
                );
                mAnimatorSet.SetInterpolator(new LinearInterpolator());
                mAnimatorSet.SetDuration(40);
                mAnimatorSet.Start();
                mAnimatorSet.AnimationEnd += (s, e) => {
                    try {
                        View.FindViewById(Resource.Id.save_layout).Visibility = ViewStates.Gone;
                        HomeWindow.block_open_view_activity = false;
                    } catch (NullReferenceException) {
                    }
                };
                // Opens the font panel if it is hidden, presetting the slider from the saved
                // scale: 1.3 gives 2 and 1.18 gives 1. Any other value leaves the slider as it is.
                View.FindViewById<ImageView>(Resource.Id.vfont).Click += delegate {
                    var w = View.FindViewById<RelativeLayout>(Resource.Id.wseek);
                    if (w.Visibility == ViewStates.Gone) {
                        w.LayoutParameters.Width = 0;
                        if (Manager_Configuration.user_Settings.scale_font == 1.3f) {
                            View.FindViewById<SeekBar>(Resource.Id.vseek).Progress = 2;
                        } else if (Manager_Configuration.user_Settings.scale_font == 1.18f) {
                            View.FindViewById<SeekBar>(Resource.Id.vseek).Progress = 1;
                        }
                        w.Alpha = 1;
                        // Grows the panel's width from 0 toward the thirty_dp dimension over 200
                        // ms.
                        var a = new ShowAnimationWidth(w, Resources.GetDimension(Resource.Dimension.thirty_dp), false, true);
                        a.Duration = 200;
                        a.Interpolator = new AccelerateInterpolator();
                        w.StartAnimation(a);
                        // The hide countdown starts only after the panel has finished opening.
                        a.AnimationEnd += (r, ss) => {
                            changeVSeekVisible();
                        };
                        w.RequestLayout();
                        w.Visibility = ViewStates.Visible;
                    }

                    View.FindViewById<SeekBar>(Resource.Id.vseek).ProgressChanged += (a, t) => {
                        // Each slider move restarts the hide countdown, which keeps the panel open
                        // while it is in use.
                        seconds = 3;
                        if (t.Progress == 0) {
                            Manager_Configuration.user_Settings.scale_font = 1f;
                        } else if (t.Progress == 1) {
                            Manager_Configuration.user_Settings.scale_font = 1.18f;
                        } else {
                            Manager_Configuration.user_Settings.scale_font = 1.3f;
                        }

                        // Saves the whole settings object as JSON under "settings", then rebinds
                        // the pages so the new font scale applies.
                        PreferenceManager.GetDefaultSharedPreferences(Activity).Edit().PutString("settings",
                            JObject.FromObject(Manager_Configuration.user_Settings).ToString()).Apply();
                        ((BaseAdapterView)View.FindViewById<ViewPager2>(Resource.Id.viewpager).Adapter)
                            .NotifyDataSetChanged();
                    };
                };
            } catch (NullReferenceException) {
            } catch (IndexOutOfRangeException) {
            }
        }

        /// <summary>
        /// Posts how long the current article was read, through MT5Request, with a section code and
        /// the item's zenvodex_id. Forex and crypto sections are skipped. A bad cast or index is
        /// swallowed and nothing is posted.
        /// </summary>
        private void sendRateArticle() {
            try {
                if (type_of_view != "ViewedForexNews1" && type_of_view != "CryptoNews") {
                    var t = DateTime.Now.Subtract(time).TotalSeconds;
                    // The timer restarts on every call, so a short view of 5 seconds or less is
                    // dropped rather than added to the next one.
                    time = DateTime.Now;
                    if (t > 5) {
                        var mt5Request = new MT5Request();
                        if (arraylistener == null) {
                            return;
                        }

                        if ("ViewedAnalitika1" == type_of_view) {
                            var tem = (Analitika)arraylistener.getNews()[iter];
                            if (tem == null) {
                                return;
                            }

                            // Analytics items choose their code by their type field.
                            if (tem.type == "13") {
                                mt5Request.PostMT5RequestArticle("19111", tem.zenvodex_id, t);
                            } else {
                                mt5Request.PostMT5RequestArticle("7697", tem.zenvodex_id, t);
                            }
                        } else if ("Humor" == type_of_view) {
                            var tmp = arraylistener.getNews()[iter];
                            if (tmp == null) {
                                return;
                            }

                            mt5Request.PostMT5RequestArticle("15307", tmp.zenvodex_id, t);
                        } else if ("PhotoNews" == type_of_view) {
                            var tmp = arraylistener.getNews()[iter];
                            if (tmp == null) {
                                return;
                            }

                            mt5Request.PostMT5RequestArticle("12395", tmp.zenvodex_id, t);
                        } else if ("RussiaNews" == type_of_view) {
                            var tmp = (EconomyRussia)arraylistener.getNews()[iter];
                            if (tmp == null) {
                                return;
                            }

                            // Russian economy items are posted only when their type is "6".
                            if (tmp.type == "6") {
                                mt5Request.PostMT5RequestArticle("4348", tmp.zenvodex_id, t);
                            }
                        } else {
                            // All remaining sections are read as TopNews. For sections whose items
                            // are another type, the cast throws, the exception is swallowed and
                            // nothing is posted.
                            var tmp = (TopNews)arraylistener.getNews()[iter];
                            if (tmp == null) {
                                return;
                            }

                            // Only items whose content_type matches one of the section codes used
                            // above are posted.
                            if (tmp.content_type == "19111" || tmp.content_type == "7697" ||
                                tmp.content_type == "15307" || tmp.content_type == "12395" || tmp.content_type == "4348") {
                                mt5Request.PostMT5RequestArticle(tmp.content_type, tmp.zenvodex_id, t);
                            }
                        }
                    }
                }
            } catch (System.InvalidCastException) {
            } catch (IndexOutOfRangeException) {
            }
        }

        /// <summary>
        /// Hides the font panel after the countdown reaches below zero. Starting from 3, the loop
        /// sleeps four times, which is about 4 seconds, and any slider move restarts the count.
        /// </summary>
        private async void changeVSeekVisible() {
            seconds = 3;
            await Task.Run(() => {
                while (seconds >= 0) {
                    System.Threading.Thread.Sleep(1000);
                    seconds--;
                }

                try {
                    // If the fragment has been detached, Activity or View is null, and the
                    // resulting exception is swallowed.
                    Activity.RunOnUiThread(() => {
                        try {
                            var mview = View.FindViewById<RelativeLayout>(Resource.Id.wseek);
                            if (mview != null) {
                                var mAnimatorSet = new AnimatorSet();
                                mAnimatorSet.PlayTogether(
                                    ObjectAnimator.OfFloat(mview, "alpha", 1f, 0f)
                                );
                                mAnimatorSet.SetInterpolator(new DecelerateInterpolator());
                                mAnimatorSet.SetDuration(200);
                                mAnimatorSet.Start();
                                // The panel is marked Gone only after its 200 ms fade to
                                // transparent has finished.
                                mAnimatorSet.AnimationEnd += (es, et) => {
                                    try {
                                        mview.Visibility = ViewStates.Gone;
                                    } catch (NullReferenceException) {
                                    }
                                };
                            }
                        } catch (NullReferenceException){
                            
                        }
                    });
                } catch (NullReferenceException) {
                }
            });
        }

        /// <summary>
        /// Records an id as viewed on a background task. The list is stored in shared preferences
        /// as ids joined by ':', under a key derived from the section.
        /// </summary>
        private void AddToViewed(string id, string types) {
            var t = new Task(() => {
                var type = type_of_view;
                switch (type) {
                    case "FreshNews":
                        // Top and fresh news also report the id through checkViewed.
                        arraylistener.checkViewed(id);
                        break;
                    case "TopNews":
                        arraylistener.checkViewed(id);
                        break;
                }

                // Fresh, top, photo, Russia and humor news all store their ids under the analytics
                // key "ViewedAnalitika1". Other sections use their own type name as the key.
                switch (type) {
                    case "FreshNews":
                    case "TopNews":
                    case "PhotoNews":
                    case "RussiaNews":
                    case "Humor":
                        type = "ViewedAnalitika1";
                        break;
                }

                var Preferences = PreferenceManager.GetDefaultSharedPreferences(Activity);
                // The stored list is read once per fragment and cached in viewed. Because the key
                // is fixed per fragment, the cache always matches it.
                if (viewed == null) {
                    var saved = Preferences.GetString(type, "");
                    if (saved == "") {
                        viewed = new string[] { };
                    } else {
                        viewed = saved.Split(":");
                    }
                }

                var arrayLength = viewed.Length;
                var flag = false;

                // An id that is already stored is skipped, so each id appears only once.
                for (var i = 0; i < arrayLength; i++) {
                    if (viewed[i] == id) {
                        flag = true;
                        break;
                    }
                }

                if (!flag) {
                    // Appends the id and rewrites the joined string. Example: stored "a:b" plus
                    // "c" becomes "a:b:c", and an empty store plus "c" becomes "c".
                    var newArray = new string[arrayLength + 1];
                    Array.Copy(viewed, newArray, arrayLength);
                    newArray[arrayLength] = id;
                    var secondEditText = Preferences.Edit();
                    var text = newArray[0];
                    if (newArray.Length > 1) {
                        for (var i = 1; i < newArray.Length; i++) {
                            text = text + ":" + newArray[i];
                        }
                    }

                    secondEditText.PutString(type, text);
                    secondEditText.Apply();
                    viewed = newArray;
                }
            });
            t.Start();
        }

        /// <summary>
        /// Rates the article on screen when the fragment stops, since no page change will report
        /// it.
        /// </summary>
        public override void OnStop() {
            sendRateArticle();
            base.OnStop();
        }
        #endregion
    }

    /// <summary>
    /// Adapts ViewPager2's page-selected event to a delegate that receives the new position.
    /// </summary>
    public class ViewPagerCallback : ViewPager2.OnPageChangeCallback {
        private Action<int> action;

        public ViewPagerCallback(Action<int> action) {
            this.action = action;
        }

        public override void OnPageSelected(int position) {
            base.OnPageSelected(position);
            action(position);
        }
    }
}
