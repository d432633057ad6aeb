/*
 * Shows humor news in a swipe-to-refresh RecyclerView with sticky headers. initView first fills
 * the static list in one of three ways. If status_humor is still start, it downloads the items. If
 * the list is null, it parses JSON cached in default shared preferences under Humor. Otherwise it
 * keeps the list a previous instance left. It then binds an AdapterHumorNews, adds a sticky-header
 * decoration built from that adapter and hooks pull-to-refresh to UpdateContent. A skeleton sized
 * to match the real rows covers the first download, and OnStop cancels the adapter's current
 * paging token.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bridarex.StickyHead;

namespace bridarex.Zenvodex
{
    class ListOfHumorNews : AndroidX.Fragment.App.Fragment, ShowNews
    {
        BaseAdapterPreview adapter;

        /// <summary>
        /// Static, so a recreated fragment whose status_humor is past start and whose list is
        /// non-null binds the same array without loading it again.
        /// </summary>
        public static HumorNews[] list;
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {

            return inflater.Inflate(Resource.Layout.list_economyrussia, container, false);
        }

        public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            initView();
        }

        /// <summary>
        /// Makes the placeholder match the row style. Full rows get an image height of
        /// minSizeEconomy times Manager_Configuration.scale, truncated to int, so 120 px at scale
        /// 1.5 gives 180. When short_view_list_overlay and short_view_list[0] are both set, the
        /// skeleton's images and texts are hidden and the viewS variant is shown.
        /// </summary>
        void configurateSkeleton()
        {
            
            View.FindViewById(Resource.Id.scrlSkeleton).Visibility = Android.Views.ViewStates.Visible;

            if (!(Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0]))
            {
                int size = (int)(Resources.GetDimension(Resource.Dimension.minSizeEconomy) * Manager_Configuration.scale);
                View.FindViewById(Resource.Id.viewV).FindViewById(Resource.Id.Normal_Img).LayoutParameters.Height = size;
                View.FindViewById(Resource.Id.viewL).FindViewById(Resource.Id.Normal_Img).LayoutParameters.Height = size;
                View.FindViewById(Resource.Id.viewV).FindViewById(Resource.Id.Normal_Img).RequestLayout();
            }
            else
            {
                View.FindViewById(Resource.Id.viewL).FindViewById(Resource.Id.Normal_Img).Visibility = Android.Views.ViewStates.Gone;
                View.FindViewById(Resource.Id.viewV).FindViewById(Resource.Id.Normal_Img).Visibility = Android.Views.ViewStates.Gone;
                View.FindViewById(Resource.Id.viewL).FindViewById(Resource.Id.text).Visibility = Android.Views.ViewStates.Gone;
                View.FindViewById(Resource.Id.viewV).FindViewById(Resource.Id.text).Visibility = Android.Views.ViewStates.Gone;
                View.FindViewById(Resource.Id.viewS).Visibility = Android.Views.ViewStates.Visible;
            }
        }

        /// <summary>
        /// Requests a relayout 100 ms later on the UI thread; it does nothing if the view has been
        /// destroyed in the meantime.
        /// </summary>
        void forse()
        {

            Task.Run(() =>
            {
                Thread.Sleep(100);
                Activity.RunOnUiThread(() =>
                {
                    if (View != null)
                    {
                        View.ForceLayout();
                        View.RequestLayout();
                    }
                });
            });
        }

        async void initView()
        {
            try
            {
                SwipeRefreshLayout sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.fragment_list_notify_swipe);
                RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.list_fragment_news);
                DividerItemDecoration dividerItemDecoration = new DividerItemDecoration(Activity, 1);

                Android.Graphics.Drawables.Drawable drawable = AndroidX.Core.Content.ContextCompat.GetDrawable(Activity, Resource.Drawable.hr);


                dividerItemDecoration.Drawable = drawable;
                rec.AddItemDecoration(dividerItemDecoration);

                Manager_Configuration.SetColorSwiperefresh(Activity, sw);
                
                forse();
                // Only the untouched state shows the skeleton and downloads. The status is set to
                // loading before the request, so a later instance skips this branch unless the
                // status returns to start.
                if (Manager_Configuration.status_humor == Manager_Configuration.StatusLoading.start)
                {

                configurateSkeleton();
                
                await Task.Run(() =>
                     {
                         Manager_Configuration.status_humor = Manager_Configuration.StatusLoading.loading;

                            // The token passed here can never be cancelled, so OnStop cannot abort
                            // this first load.
                            list = DownLoadService.GetHumor((Context)Activity, 0, new CancellationToken());
                     
                     });
                 }
                 else
                     if (list == null)
                 {
                     await Task.Run(() =>
                     {
                        // The status is read again on the pool thread; if it is start at that
                        // moment, the task spins until something else changes it, then reads the
                        // cache.
                        if (Manager_Configuration.status_humor == Manager_Configuration.StatusLoading.start)
                            do { } while (Manager_Configuration.status_humor == Manager_Configuration.StatusLoading.start);
                        ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(Activity);
                        string s = prefs.GetString("Humor", "badgateaway");
                        // badgateaway, which is also the default for a missing key, and nointernet
                        // are markers rather than JSON; each becomes one item whose title holds
                        // the marker.
                        if (s == "badgateaway" || s == "nointernet")
                        {
                            list = new HumorNews[] { new HumorNews() { title = s } };
                        }
                        else
                            list = ((JArray)JArray.Parse(s)).ToObject<HumorNews[]>();
                    });
                 }

                // Created only once the awaited task has filled list; Humor is passed as the
                // adapter's type, the same string as the preferences key.
                this.adapter = new AdapterHumorNews((Activity), list, "ViewedAnalitika1", Resource.Layout.item_technical_extended, this, "Humor");
                rec.SetAdapter(this.adapter);

                // The sticky-header decoration is built from the adapter, so it can only be added
                // after the adapter exists; it sits alongside the divider decoration added
                // earlier.
                StickyRecyclerHeadersDecoration headersDecor = new StickyRecyclerHeadersDecoration(this.adapter);
                rec.AddItemDecoration(headersDecor);


                // UpdateContent runs on a pool thread and the spinner is stopped back on the UI
                // thread; a NullReferenceException from a detached fragment's Activity is
                // swallowed.
                sw.Refresh += (object s, EventArgs e) =>
                {
                    Task.Run(() =>
                    {
                        this.adapter.UpdateContent(View.Parent);
                        try
                        {
                            Activity.RunOnUiThread(() =>
                            {
                                if (sw != null)
                                    sw.Refreshing = false;
                            });
                        }
                        catch (NullReferenceException) { }
                    });
                };

                // The view may have been destroyed while the load was awaited, so it is checked
                // before the skeleton is hidden.
                if (View != null)
                {
                    View.FindViewById(Resource.Id.scrlSkeleton).Visibility = Android.Views.ViewStates.Gone;
                }
            }
            catch (Java.Lang.NullPointerException) { }
            catch (NullReferenceException) { }


        }

        /// <summary>
        /// Refreshes in the background only when status_humor is still start and an adapter has
        /// already been built.
        /// </summary>
        public override void OnResume()
        {
            if (Manager_Configuration.status_humor == Manager_Configuration.StatusLoading.start && adapter!=null)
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
            // Adds the given fragment over full_news_container with the pull_in_up enter animation
            // and a back-stack entry; CommitAllowingStateLoss lets the commit proceed after state
            // has been saved.
            Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.pull_in_up, 0, 0, 0).Add(Resource.Id.full_news_container, fragment, "").AddToBackStack("view").CommitAllowingStateLoss();
        }

        public void removePromoItem()
        {
            if (adapter != null)
                adapter.removePromo();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Cancels the adapter's latest paging token, so a page download still running can stop
            // once the fragment is stopped.
            if (adapter != null && adapter.cancelTokenSource != null)
                adapter.cancelTokenSource.Cancel();
        }

        public void checkViewed(string id)
        {
        }
    }
}
