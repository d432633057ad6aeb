/*
 * Shows the lessons passed as JSON in the launching intent as swipeable pages. Each page renders
 * one lesson, either as styled HTML in a WebView or as a video card with a thumbnail. The activity
 * parses the lesson array and builds a ViewPager whose adapter creates one fragment per lesson. It
 * restores the last viewed page from default shared preferences keyed by the header extra, and
 * keeps the progress label and the Next caption in step with the current page. Fragments reach the
 * lesson data and the video flag only through the ListenerNextPage interface on their host, and
 * raise or lower the shadow of the shared header view as their content scrolls. Link and image
 * taps in the HTML open separate full-screen activities, and the last page can open a test, with
 * the page index saved first.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using AndroidX.Core.Text;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.ViewPager.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Engine;
using Bumptech.Glide.Load.Resource.Bitmap;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Android.Animation;
using bridarex.Models;
using Android.Views;
using System.Threading.Tasks;
using Android.Views.Animations;
using System.Threading;
using Android.Webkit;
using Java.Interop;
using static Android.Views.View;

namespace bridarex.Lessons
{
    /// <summary>
    /// Multiple launch mode allows a new instance on each launch, and keyboard and screen-size
    /// configuration changes do not restart the activity, so the parsed lessons and pager state are
    /// kept through them.
    /// </summary>
    [Activity(LaunchMode = Android.Content.PM.LaunchMode.Multiple, WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.ScreenSize, Theme = "@style/style_view_activity_standart")]
    public class SelectedLessonDetail : SwipeDismissBaseActivity, ListenerNextPage
    {
        /// <summary>
        /// Parsed lesson array, one entry per pager page. It is filled by initView's background
        /// parse or lazily by getLesson, whichever runs first, and is read for the adapter count,
        /// the captions and the Next button.
        /// </summary>
        bridarex.Models.Lesson[] lessons;

        /// <summary>
        /// The user's theme has to be applied before base.OnCreate and SetContentView so inflated
        /// views take its attributes; the default app style is left as declared. The skeleton
        /// placeholder is shown before the pager is built.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_app_color)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }

            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.selected_lesson);
            configurateSkeleton();
            initView();
        }

        /// <summary>
        /// Makes the loading placeholder visible. It is hidden again by myWebClient.OnPageFinished
        /// for HTML pages, or directly in a fragment's OnViewCreated for video pages.
        /// </summary>
        void configurateSkeleton()
        {
            FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Runs asynchronously from OnCreate without being awaited, so OnCreate returns before the
        /// lessons are parsed. Null-reference failures inside end the method silently through the
        /// handlers at the bottom, leaving the pager as far as setup got.
        /// </summary>
        async void initView()
        {
            try
            {
                // A test counts as present only when the test extra is longer than 100 characters.
                // The extra must exist, since a null value throws here and ends setup through the
                // catch below.
                bool have_test = false;
                if (Intent.GetStringExtra("test").Length > 100)
                {
                    have_test = true;
                }
              
                ChangeSwipeControl(true, FindViewById(Resource.Id.layout_content_dark));

                ViewPager pager = FindViewById<ViewPager>(Resource.Id.viewPage);
                // Clears the shared flag that guards against opening view activities twice, 300 ms
                // after setup starts, so the Next button can later start the test.
                pager.PostDelayed(() =>
                {
                    HomeWindow.block_open_view_activity = false;
                }, 300);

                // The header serves as the title text, as the preferences key for the saved page,
                // and as the test name passed on.
                var header = Intent.GetStringExtra("header");
                FindViewById<TextView>(Resource.Id.smart_lesson_id).Text = header;

                // Default preferences store, for each header string, the index of the last page
                // viewed.
                ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(this);

                // The lesson JSON is parsed off the UI thread; the await resumes on the UI thread,
                // so the view code below runs there.
                await Task.Run(() =>
                {
                    lessons = JArray.Parse(Intent.GetStringExtra("lesson")).ToObject<Models.Lesson[]>();
                    Thread.Sleep(80);
                });

                // The page count is fixed here from the parsed array; each fragment the adapter
                // creates fetches its own lesson through getLesson by position.
                pager.Adapter = new FragmentAdapter(SupportFragmentManager, lessons.Length);
                pager.Visibility = ViewStates.Visible;

                // Restores the saved page. Example: with header "Intro" saved as 3 and five
                // lessons, the fourth page opens and the progress label reads 4, the ofAllPage
                // text, then 5.
                pager.CurrentItem = pref.GetInt(header, 0);

                // Next caption: on any page but the last it shows the next lesson's title. An
                // empty title keeps the current caption, and only if that is empty too does it
                // fall back to the header. On the last page the caption is blank, or the test
                // label when a test exists.
                if (pager.CurrentItem < lessons.Length - 1)
                {
                    if (lessons[pager.CurrentItem + 1].title != "")
                    {
                        FindViewById<TextView>(Resource.Id.nextText).Text = lessons[pager.CurrentItem + 1].title;
                    }
                    else if (FindViewById<TextView>(Resource.Id.nextText).Text == "")
                    {
                        FindViewById<TextView>(Resource.Id.nextText).Text = header;
                    }
                }
                else
                {
                    if (!have_test)
                    {
                        FindViewById<TextView>(Resource.Id.nextText).Text = "";
                    }
                    else
                    {
                        FindViewById<TextView>(Resource.Id.nextText).Text = Resources.GetString(Resource.String.test);
                    }
                }

                // Progress is 1-based, so page index 0 is shown as 1.
                FindViewById<TextView>(Resource.Id.textView_progress).Text = (pager.CurrentItem + 1).ToString() + " " + Resources.GetString(Resource.String.ofAllPage) + " " + lessons.Length.ToString();

                // On each page change, finds the live fragment for the new position and lets it
                // set the header shadow for its own scroll offset. It then refreshes the caption
                // and progress text with the same rules as above.
                pager.PageSelected += (s, e) =>
                {
                    var list = SupportFragmentManager.Fragments;
                    // The fragment manager can hold several pager fragments at once, so the loop
                    // matches on the stored position and stops at the first hit; other fragment
                    // types are skipped by the type test.
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (list[i] is FragmentLesson myFragment)
                            if (e.Position == myFragment.position)
                            {
                                myFragment.shadowDraw();
                                break;
                            }

                    }

                    if (e.Position < lessons.Length - 1)
                    {
                        if (lessons[e.Position + 1].title != "")
                        {
                            FindViewById<TextView>(Resource.Id.nextText).Text = lessons[e.Position + 1].title;
                        }
                        else if (FindViewById<TextView>(Resource.Id.nextText).Text == "")
                        {
                            FindViewById<TextView>(Resource.Id.nextText).Text = header;
                        }
                    }
                    else
                    {
                        if (!have_test)
                        {
                            FindViewById<TextView>(Resource.Id.nextText).Text = "";
                        }
                        else
                        {
                            FindViewById<TextView>(Resource.Id.nextText).Text = Resources.GetString(Resource.String.test);
                        }
                    }

                    FindViewById<TextView>(Resource.Id.textView_progress).Text = (e.Position + 1).ToString() + " " + Resources.GetString(Resource.String.ofAllPage) + " " + lessons.Length.ToString();
                };

                // Pauses about 5 ms off the UI thread before the fade-in begins.
                await Task.Run(() =>
                {
                    Thread.Sleep(5);
                });
                // Fades the pager to full opacity over 80 ms with linear timing.
                var set = new AnimatorSet();
                set.PlayTogether(ObjectAnimator.OfFloat(pager, "alpha", 1f));
                set.SetInterpolator(new LinearInterpolator());
                set.SetDuration(80);

                set.Start();

                // The Next handler is attached only when the fade-in ends, so taps during the fade
                // do nothing. Past the last page it opens the test once: the shared flag is set
                // before the activity starts, so further taps are ignored until the flag is
                // cleared.
                set.AnimationEnd += (s, e) =>
                {
                    FindViewById(Resource.Id.layoutNext).Click += (a, b) =>
                    {
                        if (lessons.Length > pager.CurrentItem + 1)
                        {
                            pager.SetCurrentItem(pager.CurrentItem + 1, true);
                        }
                        else
                        {
                            if (have_test && !HomeWindow.block_open_view_activity)
                            {
                                HomeWindow.block_open_view_activity = true;

                                Intent intent = null;
                                // The current page is saved first, so the next launch with this
                                // header reopens it.
                                pref.Edit().PutInt(Intent.GetStringExtra("header"), FindViewById<ViewPager>(Resource.Id.viewPage).CurrentItem).Apply();
                                intent = new Intent(this, typeof(TestingForLesson));

                                // The test activity receives the header as its name and the raw
                                // test string.
                                intent.PutExtra("name_test", Intent.GetStringExtra("header"));
                                intent.PutExtra("test", Intent.GetStringExtra("test"));

                                StartActivity(intent);
                                OverridePendingTransition(Resource.Animation.activity_in_to_left, 0);
                            }
                        }
                    };
                };

                // Prev moves back one page with animation and does nothing on the first page.
                FindViewById(Resource.Id.layoutPrev).Click += (s4, e4) =>
                {
                    if (pager.CurrentItem - 1 >= 0)
                        pager.SetCurrentItem(pager.CurrentItem - 1, true);
                };
            }
            catch (Java.Lang.NullPointerException)
            {

            }
            catch (NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Saves the current page under the header key and reports Result.Ok with an empty intent.
        /// It then clears the open-activity flag and calls ChangeSwipeControl(false, null) before
        /// finishing.
        /// </summary>
        public override void CloseActivity()
        {
  
            ISharedPreferences pref = PreferenceManager.GetDefaultSharedPreferences(this);
            pref.Edit().PutInt(Intent.GetStringExtra("header"), FindViewById<ViewPager>(Resource.Id.viewPage).CurrentItem).Apply();

            var intent = new Intent();
            SetResult(Result.Ok, intent);

            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }

        /// <summary>
        /// Back presses go through CloseActivity, so leaving this way also saves the position.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }

        /// <summary>
        /// Returns the lesson at a pager position, parsing the intent JSON itself when initView's
        /// background parse has not yet assigned the array. The position is not range-checked; the
        /// adapter only creates positions 0 to Count - 1.
        /// </summary>
        public Models.Lesson getLesson(int position)
        {
            if (lessons == null)
            {
                lessons = JArray.Parse(Intent.GetStringExtra("lesson")).ToObject<Models.Lesson[]>();
            }
            return lessons[position];
        }

        /// <summary>
        /// Reads the is_video extra, false when absent. All pages share this one flag, so it
        /// decides the layout of every page.
        /// </summary>
        public bool isVideo()
        {
            return Intent.GetBooleanExtra("is_video", false);
        }


        /// <summary>
        /// FragmentStatePagerAdapter keeps fragment state only for pages near the current one and
        /// rebuilds others through GetItem. The count never changes after construction.
        /// </summary>
        public class FragmentAdapter : FragmentStatePagerAdapter
        {
            int count;
            public override int Count
            {
                get { return count; }
            }
            bool isshadow = false;

            public FragmentAdapter(FragmentManager fm, int count)
           : base(fm)
            {
                this.count = count;
            }

            /// <summary>
            /// API 21 exactly gets FragmentLessonLolipop and every other version gets
            /// FragmentLesson. The position is set on the new instance so the fragment can ask the
            /// host for its lesson.
            /// </summary>
            public override AndroidX.Fragment.App.Fragment GetItem(int position)
            {
                if (Android.OS.Build.VERSION.SdkInt == BuildVersionCodes.Lollipop)
                    return new FragmentLessonLolipop { position = position };
                else
                    return new FragmentLesson { position = position };
            }
        }


        /// <summary>
        /// One lesson page. It reads its lesson from the host through ListenerNextPage and renders
        /// HTML in a WebView or fills the video card. It animates the elevation of the activity's
        /// header view as a shadow when its content scrolls past 30 pixels.
        /// </summary>
        class FragmentLesson : AndroidX.Fragment.App.Fragment, IOnScrollChangeListener, Android.Animation.ValueAnimator.IAnimatorUpdateListener
        {
            /// <summary>
            /// The activity's header text view, whose elevation every shadow animation drives. It
            /// is set in OnViewCreated, so shadowDraw and the scroll callbacks rely on that having
            /// run.
            /// </summary>
            View target;
            public int position;
            public bool is_video;
            /// <summary>
            /// Set true when a raise animation starts and false when a lowering one starts.
            /// OnScrollChange uses it to avoid restarting the same animation on every scroll event.
            /// </summary>
            public bool is_shadow = false;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceStat22pxe)
            {

                // The host activity must implement ListenerNextPage, or this cast throws.
                is_video = ((ListenerNextPage)Activity).isVideo();
                View view;
                if (is_video)
                {
                    view = inflater.Inflate(Resource.Layout.selected_lesson_video, container, false);
                }
                else
                {
                    view = inflater.Inflate(Resource.Layout.selected_lesson_detail, container, false);
                }
                return view;
            }

            public override void OnViewCreated(View view, Bundle savedInstanceState)
            {
                base.OnViewCreated(view, savedInstanceState);
                Models.Lesson lesson = null;
                try
                {
                    // getLesson may parse the JSON itself if this page is built before the host's
                    // background parse finishes.
                    lesson = ((ListenerNextPage)Activity).getLesson(position);
                    target = Activity.FindViewById(Resource.Id.smart_lesson_id);

                    if (!is_video)
                    {
                        WebView wed = view.FindViewById<WebView>(Resource.Id.webViewLesson);
                        // The WebView stays invisible until myWebClient.OnPageFinished sets its
                        // alpha to 1, so the page appears only once loaded.
                        wed.Alpha = 0;
                        // Colors are hex digits without a leading '#', which
                        // ConvertTextAndAddScript adds. These defaults apply to any theme other
                        // than light and dark. The same background goes on the WebView and on its
                        // parent's parent, so the area around the page matches.
                        string color_text = "ffffff88";
                        string color_background = "00070A";
                        wed.Background = new ColorDrawable(new Color(0, 7, 10));
                        (wed.Parent.Parent as View).Background = new ColorDrawable(new Color(0, 7, 10));
                        if (Manager_Configuration.user_Settings.tema == Resource.Style.light)
                        {
                            color_text = "000000de";
                            color_background = "F9F9FA";
                            wed.Background = new ColorDrawable(new Color(249, 249, 250));
                            (wed.Parent.Parent as View).Background = new ColorDrawable(new Color(249, 249, 250));
                        }
                        else if (Manager_Configuration.user_Settings.tema == Resource.Style.dark)
                        {
                            color_background = "1A1A1A";
                            wed.Background = new ColorDrawable(new Color(26, 26, 26));
                            (wed.Parent.Parent as View).Background = new ColorDrawable(new Color(26, 26, 26));
                        }

                        // Scroll events drive OnScrollChange, which raises or lowers the header
                        // shadow.
                        wed.SetOnScrollChangeListener(this);

                        string opacity = "1";

                        wed.Settings.JavaScriptEnabled = true;
                        // Exposes WebAppInterface to page scripts as the global Android object;
                        // the script appended below forwards image taps to its showImage method.
                        wed.AddJavascriptInterface(new WebAppInterface(Activity), "Android");

                        // The lesson body gets a script that defines showImage. The onClick
                        // attributes inserted by ConvertTextAndAddScript call it with each image's
                        // src.
                        var str = ConvertTextAndAddScript(lesson.title, lesson.desc + "<br><br>" + "<script type=\"text/javascript\">\n" +
                       "function showImage(url) {\n" +
                       "    Android.showImage(url);\n" +
                       "}\n" +
                       "</script>", color_text, color_background, opacity);

                        wed.LoadDataWithBaseURL("", str, "text/html", "UTF-8", "");
                        // This client sends link taps to FullScreenWebview and hides the skeleton
                        // when the page finishes.
                        wed.SetWebViewClient(new myWebClient());
                    }
                    else
                    {
                        // The fragment's View property is the view just returned from
                        // OnCreateView, so these lookups search the video layout.
                        View.FindViewById<TextView>(Resource.Id.header_video).Text = lesson.title;
                        View.FindViewById<TextView>(Resource.Id.description_video).Text = lesson.desc;

                        ImageView imageYoutube = View.FindViewById<ImageView>(Resource.Id.thumbnail);

                        ((View)imageYoutube).FindViewById(Resource.Id.thumbnail).Click += (e, t) =>
                        {
                            // On API levels above 19 the video id goes to ActivityFullScreenVideo.
                            // On older ones, an external view intent opens the video's watch page
                            // built from the same id.
                            if ((int)Build.VERSION.SdkInt > 19)
                            {
                                Intent intent = new Intent(Activity, typeof(ActivityFullScreenVideo));
                                intent.PutExtra("id_video", lesson.url_video);
                                Activity.StartActivity(intent);

                                Activity.OverridePendingTransition(Resource.Animation.activity_in_to_left, 0);
                            }
                            else
                            {
                                Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.youtube.com/watch?v=" + lesson.url_video)));
                            }
                        };
                        // There is no page load to wait for, so the skeleton is hidden right away.
                        Activity.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;

                        // Glide loads the thumbnail for the video id and shows the default_video
                        // drawable until it arrives. It fits the image to the view and rounds its
                        // corners by the round_image dimension.
                        Glide.With(this).Load("https://i.ytimg.com/vi/" + lesson.url_video + "/hqdefault.jpg").Placeholder(Resource.Drawable.default_video).FitCenter().Transform(new RoundedCorners((int)Resources.GetDimension(Resource.Dimension.round_image))).Into(imageYoutube);

                    }


                }
                catch (NullReferenceException)
                {
                    // Any NullReferenceException in the setup above shows a long custom toast
                    // reading "not found" near the bottom. It then finishes the whole activity,
                    // not just this page.
                    var layout = LayoutInflater.From(Activity).Inflate(Resource.Layout.error_view, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text).Text = "not found";

                    Toast t = new Toast(Activity);
                    t.SetGravity(GravityFlags.Bottom, 0, 80);
                    t.Duration = ToastLength.Long;
                    t.View = layout;
                    t.Show();

                    Activity.Finish();
                }
            }

            /// <summary>
            /// Builds the HTML the WebView loads. The style block sets the bundled font, the link
            /// color, full-width rounded images at the given opacity, and body and header text in
            /// the given colors at the sizehtml size. The style, title header and body text sit
            /// inside a CDATA wrapper. That string goes through HtmlCompat.FromHtml in legacy mode,
            /// and the regex below edits its string form.
            /// </summary>
            public string ConvertTextAndAddScript(string title, string text, string textColor, string backgroundColor, string imgOpacity)
            {
                var style = "<style>" +
                        "@font-face {font-family: MyFont;src: url(\"file:///android_res/fonts/manrope_regular.ttf\")}" +
                        "html {padding-left:12px; padding-left:8px; padding-right:8px;}" +
                        "a {color:#4B9DF0;}" +
                          "img {opacity: " + imgOpacity + ";border-radius:6px;width:100%;}" +
                                                   "body {font-family: MyFont;font-size: " + Resources.GetInteger(Resource.Dimension.sizehtml) + "pt;text-align:left ; color:#" +
                                                    textColor + ";background:#" + backgroundColor + ";}" +
                                                   "header {padding-top:6px;font-size: " + Resources.GetInteger(Resource.Dimension.sizehtml) + "pt; font-weight: bold; font-family: MyFont;" +
                                                   "text-align:left; color:#" + textColor + ";background:#" + backgroundColor + ";} </style>";
                var srt = HtmlCompat.FromHtml("<![CDATA[<header>" + title + "</header><body>" + style + " " + text + "</body>]]>", 0);


                //Приведение картинок к общему виду - добавление события нажатия для расширения через галерею
                var t = Regex.Replace(srt.ToString(), @"<img([\w\W]+?)\/>", delegate (Match v)
                                            {
                                                if (!v.Value.Contains("quotes.png"))
                                                {
                                                    return v.Value.Replace("<img", "<img onClick=\"showImage(this.src)\"");
                                                }
                                                return v.Value;
                                            });
                return t;
            }



            /// <summary>
            /// Brings the header shadow in line with this page's scroll offset when the page
            /// becomes current. A flat header rises to shadow_height_lesson over 200 ms if the
            /// WebView or ScrollView is scrolled more than 30 pixels. A raised header drops to 0
            /// over 200 ms if either is scrolled less than 30. An offset of exactly 30 changes
            /// nothing.
            /// </summary>
            public void shadowDraw()
            {
                if (target.Elevation == 0)
                {
                    // && binds tighter than ||, so each view's null check guards only its own
                    // scroll test, and either view alone can trigger the change. Example: a
                    // WebView at 45 under a flat header starts the raise.
                    if (View.FindViewById<WebView>(Resource.Id.webViewLesson) != null && (((View)View.FindViewById<WebView>(Resource.Id.webViewLesson))).ScrollY > 30 ||
                        (View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson) != null && (((View)View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson))).ScrollY > 30))
                    {
                        //виден текст
                        is_shadow = true;
                        var valueAnimator = ValueAnimator.OfFloat(0, Resources.GetDimension(Resource.Dimension.shadow_height_lesson));
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
                else
                {
                    if (View.FindViewById<WebView>(Resource.Id.webViewLesson) != null && (((View)View.FindViewById<WebView>(Resource.Id.webViewLesson))).ScrollY < 30 ||
                        (View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson) != null && (((View)View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson))).ScrollY < 30))
                    {
                        //убираем тень
                        is_shadow = false;
                        var valueAnimator = ValueAnimator.OfFloat(target.Elevation, 0);
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
            }

            /// <summary>
            /// Uses the same 30-pixel threshold as shadowDraw but applies it to live scroll events,
            /// gated by is_shadow. Until the raise lifts the elevation above 0, later events past
            /// 30 see is_shadow true and start nothing. Example: scrolling 0, 35, 50 starts one
            /// raise; scrolling back to 10 then starts one lowering from the current elevation.
            /// </summary>
            public void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                if (target.Elevation == 0)
                {
                    if (scrollY > 30 && is_shadow == false)
                    {
                        is_shadow = true;
                        var valueAnimator = ValueAnimator.OfFloat(0, target.Context.Resources.GetDimension(Resource.Dimension.shadow_height_lesson));
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        is_shadow = true;
                        return;
                    }
                }
                else
                {
                    if (scrollY < 30 && is_shadow == true)
                    {
                        is_shadow = false;

                        var valueAnimator = ValueAnimator.OfFloat(target.Elevation, 0);
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
            }

            /// <summary>
            /// Every running animator writes its current value into the header elevation, so the
            /// latest update wins if two overlap.
            /// </summary>
            public void OnAnimationUpdate(ValueAnimator animation)
            {
                target.Elevation = (float)animation.AnimatedValue;
            }
        }

        /// <summary>
        /// The page fragment used on API 21. It follows FragmentLesson's flow, but computes its
        /// colors as hex strings from integers and sets only the WebView's own background color.
        /// </summary>
        class FragmentLessonLolipop : AndroidX.Fragment.App.Fragment, Android.Animation.ValueAnimator.IAnimatorUpdateListener
        {
            View target;
            public int position;
            public bool is_video;
            public bool is_shadow = false;

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceStat22pxe)
            {

                is_video = ((ListenerNextPage)Activity).isVideo();
                View view;
                if (is_video)
                {
                    view = inflater.Inflate(Resource.Layout.selected_lesson_video, container, false);
                }
                else
                {
                    view = inflater.Inflate(Resource.Layout.selected_lesson_detail, container, false);
                }
                return view;
            }

            public override void OnViewCreated(View view, Bundle savedInstanceState)
            {
                base.OnViewCreated(view, savedInstanceState);
                Models.Lesson lesson = null;
                try
                {
                    lesson = ((ListenerNextPage)Activity).getLesson(position);
                    target = Activity.FindViewById(Resource.Id.smart_lesson_id);

                    if (!is_video)
                    {
                        WebView wed = view.FindViewById<WebView>(Resource.Id.webViewLesson);
                        wed.Alpha = 0;
                        // ToString with "x" writes the integer in lowercase hex, and the style
                        // block prefixes it with '#'. The defaults apply to any theme other than
                        // dark and light.
                        string color_text = 11250603.ToString("x");
                        string color_background = 1646375.ToString("x");
                        Color color = new Color(0, 7, 10);
                        if (Manager_Configuration.user_Settings.tema == Resource.Style.dark)
                        {
                            color_text = 3276.ToString("x");
                            color_background = 2763306.ToString("x");
                            color = new Color(26, 26, 26);
                        }
                        else if (Manager_Configuration.user_Settings.tema == Resource.Style.light)
                        {
                            color_text = 2697513.ToString("x");
                            color_background = 16777215.ToString("x");
                            color = new Color(249, 249, 250);
                        }
                        // Only the WebView is colored here; its parents keep whatever backgrounds
                        // they already have.
                        wed.SetBackgroundColor(color);

                        string opacity = "1";

                        wed.Settings.JavaScriptEnabled = true;
                        wed.AddJavascriptInterface(new WebAppInterface(Activity), "Android");

                        var str = ConvertTextAndAddScript(lesson.title, lesson.desc + "<br><br>" + "<script type=\"text/javascript\">\n" +
                       "function showImage(url) {\n" +
                       "    Android.showImage(url);\n" +
                       "}\n" +
                       "</script>", color_text, color_background, opacity);

                        // Loaded and routed the same way as in FragmentLesson, with the WebView
                        // revealed by myWebClient when loading finishes.
                        wed.LoadDataWithBaseURL("", str, "text/html", "UTF-8", "");
                        wed.SetWebViewClient(new myWebClient());
                    }
                    else
                    {
                        View.FindViewById<TextView>(Resource.Id.header_video).Text = lesson.title;
                        View.FindViewById<TextView>(Resource.Id.description_video).Text = lesson.desc;

                        ImageView imageYoutube = View.FindViewById<ImageView>(Resource.Id.thumbnail);

                        ((View)imageYoutube).FindViewById(Resource.Id.thumbnail).Click += (e, t) =>
                        {
                            if ((int)Build.VERSION.SdkInt > 19)
                            {
                                Intent intent = new Intent(Activity, typeof(ActivityFullScreenVideo));
                                intent.PutExtra("id_video", lesson.url_video);
                                Activity.StartActivity(intent);

                                Activity.OverridePendingTransition(Resource.Animation.activity_in_to_left, 0);
                            }
                            else
                            {
                                Activity.StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://www.youtube.com/watch?v=" + lesson.url_video)));
                            }
                        };
                        Activity.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                        Glide.With(this).Load("https://i.ytimg.com/vi/" + lesson.url_video + "/hqdefault.jpg").Placeholder(Resource.Drawable.default_video).FitCenter().Transform(new RoundedCorners((int)Resources.GetDimension(Resource.Dimension.round_image))).Into(imageYoutube);

                    }


                }
                catch (NullReferenceException)
                {
                    // Same failure handling as FragmentLesson: a "not found" toast, then the host
                    // activity finishes.
                    var layout = LayoutInflater.From(Activity).Inflate(Resource.Layout.error_view, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text).Text = "not found";

                    Toast t = new Toast(Activity);
                    t.SetGravity(GravityFlags.Bottom, 0, 80);
                    t.Duration = ToastLength.Long;
                    t.View = layout;
                    t.Show();

                    Activity.Finish();
                }
            }

            public string ConvertTextAndAddScript(string title, string text, string textColor, string backgroundColor, string imgOpacity)
            {
                var style = "<style>" +
                        "@font-face {font-family: MyFont;src: url(\"file:///android_res/fonts/manrope_regular.ttf\")}" +
                        "html {padding-left:12px; padding-left:8px; padding-right:8px;}" +
                        "a {color:#4B9DF0;}" +
                          "img {opacity: " + imgOpacity + ";border-radius:6px;width:100%;}" +
                                                   "body {font-family: MyFont;font-size: " + Resources.GetInteger(Resource.Dimension.sizehtml) + "pt;text-align:left ; color:#" +
                                                    textColor + ";background:#" + backgroundColor + ";}" +
                                                   "header {padding-top:6px;font-size: " + Resources.GetInteger(Resource.Dimension.sizehtml) + "pt; font-weight: bold; font-family: MyFont;" +
                                                   "text-align:left; color:#" + textColor + ";background:#" + backgroundColor + ";} </style>";
                var srt = HtmlCompat.FromHtml("<![CDATA[<header>" + title + "</header><body>" + style + " " + text + "</body>]]>", 0);

                //Приведение картинок к общему виду - добавление события нажатия для расширения через галерею
                var t = Regex.Replace(srt.ToString(), @"<img([\w\W]+?)\/>", delegate (Match v)
                {
                    if (!v.Value.Contains("quotes.png"))
                    {
                        return v.Value.Replace("<img", "<img onClick=\"showImage(this.src)\"");
                    }
                    return v.Value;
                });
                return t;
            }

            /// <summary>
            /// Same thresholds and 200 ms animations as FragmentLesson.shadowDraw, driving the same
            /// header view.
            /// </summary>
            public void shadowDraw()
            {
                if (target.Elevation == 0)
                {
                    if (View.FindViewById<WebView>(Resource.Id.webViewLesson) != null && (((View)View.FindViewById<WebView>(Resource.Id.webViewLesson))).ScrollY > 30 ||
                        (View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson) != null && (((View)View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson))).ScrollY > 30))
                    {
                        //виден текст
                        is_shadow = true;
                        var valueAnimator = ValueAnimator.OfFloat(0, Resources.GetDimension(Resource.Dimension.shadow_height_lesson));
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
                else
                {
                    if (View.FindViewById<WebView>(Resource.Id.webViewLesson) != null && (((View)View.FindViewById<WebView>(Resource.Id.webViewLesson))).ScrollY < 30 ||
                        (View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson) != null && (((View)View.FindViewById<ScrollView>(Resource.Id.scrollViewLesson))).ScrollY < 30))
                    {
                        //убираем тень
                        is_shadow = false;
                        var valueAnimator = ValueAnimator.OfFloat(target.Elevation, 0);
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
            }

            /// <summary>
            /// Same is_shadow-gated 30-pixel logic as FragmentLesson.OnScrollChange.
            /// </summary>
            public void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                if (target.Elevation == 0)
                {
                    if (scrollY > 30 && is_shadow == false)
                    {
                        is_shadow = true;
                        var valueAnimator = ValueAnimator.OfFloat(0, target.Context.Resources.GetDimension(Resource.Dimension.shadow_height_lesson));
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        is_shadow = true;
                        return;
                    }
                }
                else
                {
                    if (scrollY < 30 && is_shadow == true)
                    {
                        is_shadow = false;

                        var valueAnimator = ValueAnimator.OfFloat(target.Elevation, 0);
                        valueAnimator.AddUpdateListener(this);
                        valueAnimator.SetDuration(200);
                        valueAnimator.Start();
                        return;
                    }
                }
            }


            /// <summary>
            /// Writes each animation frame's value into the header elevation.
            /// </summary>
            public void OnAnimationUpdate(ValueAnimator animation)
            {
                target.Elevation = (float)animation.AnimatedValue;
            }
        }

        /// <summary>
        /// Web client shared by all lesson pages. It reveals each page when loaded, sends every
        /// link navigation to FullScreenWebview, and cancels loads that hit certificate errors.
        /// </summary>
        class myWebClient : WebViewClient
        {
            public override void OnPageFinished(WebView view, string url)
            {
                base.OnPageFinished(view, url);
                // The skeleton lookup is wrapped for Java exceptions, and the WebView is revealed
                // either way.
                try
                {
                    ((view.Context as Activity).FindViewById(Resource.Id.skeleton)).Visibility = ViewStates.Gone;
                }
                catch (Java.Lang.Exception e)
                {
                }
                view.Alpha = 1;
            }

            public override bool ShouldOverrideUrlLoading(WebView view, string url)
            {
                Intent intent = new Intent(view.Context, typeof(FullScreenWebview));
                intent.PutExtra("url", url);
                // The viewer starts as a new document in its own task and is not kept in history
                // once left.
                intent.AddFlags(ActivityFlags.NoHistory | ActivityFlags.MultipleTask | ActivityFlags.NewDocument);
                view.Context.StartActivity(intent);

                ((view.Context as Activity)).OverridePendingTransition(Resource.Animation.activity_in_to_left, 0);
                // Returning true stops this WebView from navigating itself, so the lesson page
                // stays in place.
                return true;
            }

            public override void OnReceivedSslError(WebView view, SslErrorHandler handler, Android.Net.Http.SslError error)
            {
                // Any SSL certificate error cancels the load instead of proceeding.
                handler.Cancel();
            }
        }

        /// <summary>
        /// Bridge object registered under the name Android. Page scripts can call members that
        /// carry both the JavascriptInterface and Export attributes.
        /// </summary>
        class WebAppInterface : Java.Lang.Object
        {
            Context mContext;

            /** Instantiate the interface and set the context */
            public WebAppInterface(Context c)
            {
                mContext = c;
            }

            /// <summary>
            /// Called from page script with an image's src. It opens FullScreenImageView with that
            /// url and from_servise set to false, using a fade-in transition. The stored context
            /// must be an Activity, as the fragments supply.
            /// </summary>
            [Android.Webkit.JavascriptInterface]
            [Export]
            public void showImage(String url)
            {
                Intent intent = new Intent(mContext, typeof(FullScreenImageView));
                intent.PutExtra("url", url);
                intent.PutExtra("from_servise", false);
                (mContext as Activity).StartActivity(intent);

                (mContext as Activity).OverridePendingTransition(Resource.Animation.fade_in, 0);
            }
        }
    }

    /// <summary>
    /// Contract between the pager fragments and their host. Fragments cast their Activity to it to
    /// fetch their lesson and the video flag, so any activity hosting them must implement it.
    /// </summary>
    public interface ListenerNextPage
    {
        Models.Lesson getLesson(int position);

        bool isVideo();
    }
}
