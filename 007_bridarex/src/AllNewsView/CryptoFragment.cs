/*
 * Shows a news item's original web page in a WebView and adds a shadow to a surrounding view while
 * the page is scrolled. OnViewCreated sets up the WebView, finds the shadow target three parents
 * up, attaches the nested client and loads news.original_url. If anything in that chain is null, a
 * custom toast appears and the screen is closed. The fragment listens both for scrolling and for
 * animation frames, so OnScrollChange starts elevation animations and OnAnimationUpdate applies
 * each frame to the same target.
 */
using Android.Animation;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.Fragment.App;
using Java.Lang;
using System;

namespace bridarex.AllNewsView
{
    class CryptoFragment : Fragment, View.IOnScrollChangeListener, ValueAnimator.IAnimatorUpdateListener
    {
        /// <summary>
        /// Must be assigned before the view is created: OnViewCreated loads its original_url, and a
        /// null here ends in the not-found handler.
        /// </summary>
        public CryptoNews news;
        /// <summary>
        /// Records which way the last elevation animation went, so a stream of scroll events starts
        /// only one raise or one lower each time the threshold is crossed.
        /// </summary>
        public bool is_shadow = false;
        /// <summary>
        /// The view whose Elevation is animated. It is assigned in OnViewCreated before the scroll
        /// listener is registered.
        /// </summary>
        View target;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.CryptoFragment, container, false);
        }
        public void OnScrollChange(View v, int scrollX, int scrollY, int oldScrollX, int oldScrollY)
        {
            // Raises only when the view is flat, scrolled past 30 px and not already raising.
            // Scrolling from 0 to 45 animates elevation from 0 to elevation_low_view over 200 ms.
            // A scrollY of exactly 30 matches neither branch and changes nothing.
            if (target.Elevation == 0f && scrollY > 30 && !is_shadow)
            {
                is_shadow = true;
                var animator = ValueAnimator.OfFloat(new float[2] { 0f, target.Context.Resources.GetDimension(Resource.Dimension.elevation_low_view) });
                animator.AddUpdateListener(this);
                animator.SetDuration(200);
                animator.Start();
                is_shadow = true;
            }
            else if (target.Elevation != 0f && scrollY < 30 && is_shadow)
            {
                is_shadow = false;
                // Starts from the current Elevation rather than the full value, so scrolling back
                // while a raise is still running lowers from wherever it got to, without a jump.
                var animator = ValueAnimator.OfFloat(new float[2] { target.Elevation, 0f});
                animator.AddUpdateListener(this);
                animator.SetDuration(200);
                animator.Start();
            }
        }
        public void OnAnimationUpdate(ValueAnimator animation)
        {
            // Both animators feed this one listener. AnimatedValue is the interpolated float
            // between the two values given to OfFloat.
            target.Elevation = (float)animation.AnimatedValue;
        }
        /// <summary>
        /// WebView client that hides the loader view and, on three recognised hosts, hides page
        /// elements by injecting a stylesheet. loader must be set before the first page becomes
        /// visible.
        /// </summary>
        private class myWebClient : Android.Webkit.WebViewClient
        {
            public Android.Views.View loader;
            public override void OnReceivedSslError(Android.Webkit.WebView view, Android.Webkit.SslErrorHandler handler, Android.Net.Http.SslError error)
            {
                // Cancel stops loading the page on any certificate error instead of proceeding
                // with it.
                handler.Cancel();
            }
            public override void OnPageCommitVisible(Android.Webkit.WebView view, string url)
            {
                loader.Visibility = ViewStates.Gone;
                string script = "";
                // The site is chosen by a substring of the URL. On any other URL, script stays
                // empty and the injected style element has no rules.
                if (url.Contains("coinlife"))
                {
                    script =
                    ".navbar {display: none;}" +
                    ".modal.is-active {display: none;}" +
                    ".partner-columns {display: none;}" +
                    ".prev-post-block {display: none;}" +
                    ".p.read-more-title {display: none;}" +
                    ".mrg-10 {display: none;}" +
                    ".column.menu-column {display: none;}" +
                    ".left-column {display: none;}" +
                    "#post-page .content-column .content-block .content .main-content .read-more-title {display: none;}" +
                    "#post-page .content-column .content-block .content .main-content #yandex_rtb_R-A-332230-1 {display: none;}";
                }
                else if(url.Contains("cointelegraph"))
                {
                    script =
                    ".header-mobile {display: none;}" +
                    ".tickers-mobile {display: none;}" +
                    ".article-subscription-widget {display: none;}" +
                    ".related-list__title {display: none;}" +
                    ".related-list__list {display: none;}" +
                    ".post-page__subscriptions-widget:not(:empty), .post-page__youtube-block:not(:empty) {display: none;}"+
                    "._8SRJ96UnwEvqHyj-ahqEp:not(:empty) {display: none;}"+
                    ".post__separator-line {display: none;}"+
                    ".shares-list__list {display: none;}"+
                    ".bottom-zone {display: none;}"+ 
                    ".sidebar__widget {display: none;}";
                }
                else if(url.Contains("coindesk"))
                {
                    script =
                    ".article-hero-nav{display: none;}"+
                    ".article-hero.has-media .article-hero-authors {display: none;}"+
                    ".article-body .newsletter-module-wrapper>div {margin-bottom: 30px;display: none;}"+
                    ".article-body .end {display: none;}"+
                    ".tags {display: none;}"+
                    ".article-hero-share {display: none;}"+
                    ".site-footer .site-footer-wrapper .newsletter-wrapper {display: none;}";
                }
                // A javascript: URL runs this function inside the loaded page and appends a style
                // element to the body. It works only because OnViewCreated enabled JavaScript.
                view.LoadUrl("javascript:(function() {" +
                                    "var parent = document.body;" +
                                    "var style = document.createElement('style');" +
                                    "style.type = 'text/css';" +
                                    "style.innerHTML = '" + script + "';" +
                                    "parent.appendChild(style);" +
                                 "})()");
                
                base.OnPageCommitVisible(view, url);
            }
            public override void OnPageFinished(Android.Webkit.WebView view, string url)
            {

            }
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {

            try
            {
                base.OnViewCreated(view, savedInstanceState);
                var global_content = (Android.Webkit.WebView)view.FindViewById(Resource.Id.global_content);
                // Precondition: the WebView sits three levels below a view that contains
                // main_base. Otherwise a null here is caught below and the screen closes.
                target = (global_content.Parent.Parent.Parent as View).FindViewById<View>(Resource.Id.main_base);
                // The cache is cleared here and disabled later with NoCache, so every visit
                // fetches the page from the network.
                global_content.ClearCache(true);
                global_content.ClearHistory();
                global_content.Visibility = ViewStates.Gone;
                global_content.Settings.JavaScriptEnabled = true;
                global_content.Settings.JavaScriptCanOpenWindowsAutomatically = true;
                global_content.SetOnScrollChangeListener(this);
                if (Build.VERSION.SdkInt >= BuildVersionCodes.Kitkat)
                {
                    global_content.SetLayerType(Android.Views.LayerType.Hardware, null);
                }
                else
                {
                    global_content.SetLayerType(Android.Views.LayerType.Software, null);
                }
                global_content.Settings.CacheMode = Android.Webkit.CacheModes.NoCache;
                global_content.Visibility = ViewStates.Visible;
                global_content.SetWebViewClient(new myWebClient() { loader = view.FindViewById(Resource.Id.loader) });
                global_content.LoadUrl(news.original_url);
            }
            catch (NullReferenceException)
            {
                // Any null in the setup chain ends here. A custom "not found" toast shows near the
                // bottom (80 px offset) for the long duration, then back navigation leaves the
                // screen.
                var toastView = Android.Views.LayoutInflater.From(Activity).Inflate(Resource.Layout.MyToast, null, false);
                toastView.FindViewById<Android.Widget.TextView>(Resource.Id.toast_text).Text = "not found";
                var toast = new Android.Widget.Toast(Activity);
                toast.SetGravity(Android.Views.GravityFlags.Bottom, 0, 80);
                toast.Duration = Android.Widget.ToastLength.Long;
                toast.View = toastView;
                toast.Show();
                Activity.OnBackPressed();
            }
        }
    }
}
