/*
 * Shows the fresh-news list in a fragment whose RecyclerView uses AdapterFreshNews with dividers,
 * sticky headers and swipe-to-refresh. The list is kept in a static field. It is filled by a
 * download when the shared status is still start, or else restored from the JSON saved under
 * "FreshNews" in the default preferences. A skeleton placeholder shows while loading and is hidden
 * once the adapter is attached. checkViewed forwards a viewed id to the top-news page of the same
 * ViewPager2.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager2.Widget;
using RestSharp;
using bridarex.Zenvodex;
using static Java.Security.Cert.CertificateRevokedException;
using System;
using Google.Android.Material.AppBar;

namespace bridarex
{
    class ListOfFreshNews : AndroidX.Fragment.App.Fragment, ShowNews
    {
        public BaseAdapterPreview adapter;
        /// <summary>
        /// Static, so it outlives the fragment's view; when it is already set and the status is not
        /// start, initView reuses it without loading.
        /// </summary>
        public static TopNews[] list;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.listnews, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
           
            base.OnViewCreated(view, savedInstanceState);

            initView();
        }
        /// <summary>
        /// Shows the loading skeleton. When the short-list overlay is on and the first short-view
        /// flag is set, the placeholder images and second text lines are hidden and the compact
        /// skeleton is shown instead.
        /// </summary>
        void configurateSkeleton()
        {

            View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
            if (Manager_Configuration.user_Settings.short_view_list_overlay&&Manager_Configuration.user_Settings.short_view_list[0])
            {
                View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).Visibility= ViewStates.Gone;
                View.FindViewById(Resource.Id.item).FindViewById<TextView>(Resource.Id.textView2).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.item2).FindViewById(Resource.Id.imageView).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.item2).FindViewById<TextView>(Resource.Id.textView2).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.skelet).Visibility=ViewStates.Visible;
                return;
            }
            
            // Otherwise the placeholder image height grows with the display scale, e.g. 200px at
            // 1.5 becomes 300px, and is applied to both placeholder items.
            int height = (int)(View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).LayoutParameters.Height * Manager_Configuration.scale);
            View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).LayoutParameters.Height = height;
            View.FindViewById(Resource.Id.item2).FindViewById(Resource.Id.imageView).LayoutParameters.Height = height;
            View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).RequestLayout();
        }
       async void initView()
        {
            SwipeRefreshLayout sw;
            RecyclerView rec;
            // Can run after the view is gone; then there is nothing to set up.
            if (View is null)
            {
                return;
            }
            try
            {
                 sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.refresh);
                rec = View.FindViewById<RecyclerView>(Resource.Id.rec);

                DividerItemDecoration itemDecor = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                itemDecor.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
               
                rec.AddItemDecoration(itemDecor);
                Manager_Configuration.SetColorSwiperefresh(Activity,sw);
                // First open: the shared status is marked loading and the list downloaded on a
                // worker thread while the skeleton shows.
                if (Manager_Configuration.status_fresh == StatusLoading.start)
                {
                    configurateSkeleton();
                    await Task.Run(() =>
                    {
                        Manager_Configuration.status_fresh = StatusLoading.loading;

                        list = DownLoadService.GetFreshNews(Activity);
                    });

                }
                else if (list is null)
                {
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                    await Task.Run(() =>
                    {
                        // Spins on the worker thread until the shared status leaves non_start,
                        // then reads the saved JSON. "badgateaway" (also the default when nothing
                        // is saved) and "nointernet" become a single entry whose title carries the
                        // marker.
                        while (Manager_Configuration.status_fresh == StatusLoading.non_start)
                            ;
                        string ser = prefs.GetString("FreshNews", "badgateaway");
                        if (ser == "badgateaway" || ser == "nointernet")
                            list = new TopNews[] { new TopNews(){title=ser} };
                        else
                            list = JArray.Parse(ser).ToObject<TopNews[]>();
                    });
                }
                Random n = new Random();
                int selct = n.Next(3, 10);

                // Kept in a field because the refresh, resume, stop, promo and viewed handlers
                // below all work through it.
                adapter = new AdapterFreshNews(Activity, list, "ViewedAnalitika1", Resource.Layout.carditem_fresh_news, this, "FreshNews");
                rec.SetAdapter(adapter);
                var headersDecor = new StickyHead.StickyRecyclerHeadersDecoration(adapter);
                rec.AddItemDecoration(headersDecor);
                sw.Refresh += (s, e) =>
                {
                    // Content is refreshed off the UI thread, then the spinner is stopped on the
                    // UI thread; a NullReferenceException from a missing Activity is swallowed.
                    Task.Run(() =>
                    {
                        adapter.UpdateContent(View.Parent);
                        try
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                if (sw != null)
                                    sw.Refreshing = false;

                            });
                        }
                        catch (NullReferenceException ex)
                        { }
                    });
                };
                // Reached only when setup succeeded; if a lookup threw, the catches below leave
                // the skeleton visible.
                if (View != null)
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
            }
            catch (Java.Lang.NullPointerException ex)
            {

            }
            catch (NullReferenceException ex)
            {
                return;
            }

        }

        public override void OnResume()
        {

            // While the fresh status is still start, resuming refetches content into the existing
            // adapter in the background.
            if (Manager_Configuration.status_fresh==StatusLoading.start && adapter != null)
            {
                Task.Run(()=>{
                    adapter.UpdateContent(View.Parent);

                });


            }

            base.OnResume();
        }
        public void Show(AndroidX.Fragment.App.Fragment fragment)
        {
            // Slides the fragment in over parent_element_news and puts it on the back stack, so
            // Back removes it; CommitAllowingStateLoss lets this run even after state has been
            // saved.
            Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.slide_in, 0,0,0).Add(Resource.Id.parent_element_news, fragment, "").AddToBackStack("view").CommitAllowingStateLoss();
        }

        public void removePromoItem()
        {
            if (adapter != null)
            {
                adapter.removePromo(false);
            }
        }
        public override void OnStop()
        {
            if (adapter != null)
            {
                // Cancels the adapter's pending work when the fragment stops.
                if (adapter.cancelTokenSource != null)
                {
                    adapter.cancelTokenSource.Cancel();
                }
            }
            base.OnStop();
        }
        public void checkViewed(string id)
        {
            // Asks the pager's FragmentAdapterNews for page 0, casts it to ListOfTopNews and
            // forwards the viewed id to its adapter; any other type at index 0 throws
            // InvalidCastException.
            ListOfTopNews tn=(ListOfTopNews)((FragmentAdapterNews)((ViewPager2)View.Parent).Adapter).CreateFragment(0);
            tn.adapter.checkView(id);
        }
    }

}
