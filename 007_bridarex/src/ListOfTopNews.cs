/*
 * Mirrors the fresh-news fragment for top news, with the same skeleton, divider, swipe-to-refresh
 * and load-or-restore flow. It is driven instead by status_top, the "TopNews" preference key and
 * AdapterTopNews, and has no sticky headers. The static list is filled by DownLoadService.GetTop
 * on first open or parsed from the saved JSON otherwise. The skeleton height change is posted 50
 * ms later, and checkViewed forwards viewed ids to the fresh-news page at index 1 of the same
 * pager.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Newtonsoft.Json.Linq;
using RestSharp;
using System;
using System.Threading.Tasks;
using AndroidX.SwipeRefreshLayout.Widget;
using bridarex.Zenvodex;

namespace bridarex
{
    class ListOfTopNews : AndroidX.Fragment.App.Fragment, ShowNews
    {
        public BaseAdapterPreview adapter;
        /// <summary>
        /// Static like the fresh list, so a recreated fragment reuses it while status_top is not
        /// start.
        /// </summary>
        public static TopNews[] list;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.listnews_top, container, false);
        }
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {

            base.OnViewCreated(view, savedInstanceState);

            initView();
        }
        void configurateSkeleton()
        {
            View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;
            if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0])
            {
                View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.item).FindViewById<TextView>(Resource.Id.textView2).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.item2).FindViewById(Resource.Id.imageView).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.item2).FindViewById<TextView>(Resource.Id.textView2).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.skelet).Visibility = ViewStates.Visible;
                return;
            }
            // The height change is deferred by 50 ms and rechecks View, since the fragment's view
            // may be gone by the time it runs.
            View.FindViewById(Resource.Id.skeleton).PostDelayed(()=>{
                if (View is null)
                    return;
                // Scales the placeholder image height by the display scale, e.g. 180px at 1.25
                // becomes 225px.
                int height = (int)(View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).LayoutParameters.Height * Manager_Configuration.scale);
                
                View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).LayoutParameters.Height = height;
                View.FindViewById(Resource.Id.item2).FindViewById(Resource.Id.imageView).LayoutParameters.Height = height;
                View.FindViewById(Resource.Id.item).FindViewById(Resource.Id.imageView).RequestLayout();
                return;
            },50);
           
        }
        async void initView()
        {
            if (View is null)
            {
                return;
            }
            try
            {
                SwipeRefreshLayout sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.refresh);
                RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.rec);
                DividerItemDecoration itemDecor = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                itemDecor.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
                

                rec.AddItemDecoration(itemDecor);
                Manager_Configuration.SetColorSwiperefresh(Activity, sw);

                // Marks the top status loading and downloads on a worker thread while the skeleton
                // shows.
                if (Manager_Configuration.status_top == StatusLoading.start)
                {
                    configurateSkeleton();
                    await Task.Run(() =>
                    {

                        Manager_Configuration.status_top = StatusLoading.loading;
                        list = DownLoadService.GetTop(Activity);



                    });

                }
                else if (list is null)
                {
                    await Task.Run(() =>
                    {
                        var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);

                        // Busy-waits off the UI thread until status_top leaves non_start.
                        // "badgateaway" is both the default for a missing key and an error marker,
                        // and either marker yields one entry titled with it.
                        while (Manager_Configuration.status_top == StatusLoading.non_start)
                            ;
                        string ser = prefs.GetString("TopNews", "badgateaway");
                        if (ser == "badgateaway" || ser == "nointernet")
                            list = new TopNews[] { new TopNews() { title = ser } };

                        else list = JArray.Parse(ser).ToObject<TopNews[]>();
                    });

                }
                // Kept in a field for the refresh, resume and viewed handlers.
                adapter = new AdapterTopNews(Activity, list, "ViewedAnalitika1", Resource.Layout.carditem_fresh_news, this, "TopNews");
                rec.SetAdapter(adapter);

                sw.Refresh += (s, e) =>
                {
                    // Refreshes off the UI thread, then stops the spinner on the UI thread; a
                    // missing Activity's NullReferenceException is swallowed.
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
                // Reached only when setup succeeded; a thrown lookup leaves the skeleton visible.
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
            // While the top status is still start, resuming refetches content into the existing
            // adapter in the background.
            if (Manager_Configuration.status_top == StatusLoading.start && adapter != null)
            {
                Task.Run(() =>
                {
                    adapter.UpdateContent(View.Parent);

                });

            }
            base.OnResume();
        }
        public void Show(AndroidX.Fragment.App.Fragment fragment)
        {
            // Adds the fragment over parent_element_news with a slide-in animation and a
            // back-stack entry, committing even after state is saved.
            Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.slide_in, 0, 0, 0).Add(Resource.Id.parent_element_news, fragment, "").AddToBackStack("view").CommitAllowingStateLoss();
        }
        public void checkViewed(string id)
        {
            // Index 1 of the pager's adapter is cast to ListOfFreshNews and the viewed id
            // forwarded to its adapter; another type there throws InvalidCastException.
            ListOfFreshNews tn = (ListOfFreshNews)((FragmentAdapterNews)((ViewPager2)View.Parent).Adapter).CreateFragment(1);
            tn.adapter.checkView(id);
        }

        /// <summary>
        /// Does nothing here, unlike the fresh-news list, which asks its adapter to drop the promo.
        /// </summary>
        public void removePromoItem()
        {
        }
    }

}
