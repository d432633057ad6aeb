/*
 * Shows forum posts in a swipe-to-refresh RecyclerView inside a fragment. When the view is
 * created, initView fills the static list in one of three ways. If the shared status_forum is
 * still start, it downloads the posts on a background task. If the list is null, it parses JSON
 * cached in default shared preferences. Otherwise it reuses the list an earlier instance left
 * behind. It then binds an AdapterForum, wires pull-to-refresh to the adapter's UpdateContent and
 * hides the loading skeleton, while OnStop cancels the adapter's current paging token.
 */
using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using AndroidX.Lifecycle;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Java.Net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace bridarex.AnalitikaForum
{
    class ListOfForumNews : AndroidX.Fragment.App.Fragment, ShowNews
    {
        BaseAdapterPreview adapter;

        /// <summary>
        /// Static, so it outlives the fragment: a recreated fragment whose status_forum is past
        /// start and whose list is non-null binds this array again without loading anything.
        /// </summary>
        public static ForumPost[] list;

      
            public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
            {
                return inflater.Inflate(Resource.Layout.list_forum, container, false);
            }

            public override void OnViewCreated(Android.Views.View view, Bundle savedInstanceState)
            {
                base.OnViewCreated(view, savedInstanceState);
                initView();
            }

            /// <summary>
            /// Posts a relayout 100 ms later, hopping from a pool thread back to the UI thread; the
            /// View null check covers a view destroyed during that delay.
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
                }); });
            }

        void configurateSkeleton()
        {
            View.FindViewById(Resource.Id.scrlSkeleton).Visibility = Android.Views.ViewStates.Visible;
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
                // Only the untouched state shows the skeleton and downloads; the status is moved
                // to loading before the request, so a later instance skips this branch unless the
                // status is set back to start.
                if (Manager_Configuration.status_forum == Manager_Configuration.StatusLoading.start)
                {
                    configurateSkeleton();
                    await Task.Run(() =>
                    {
                        Manager_Configuration.status_forum = Manager_Configuration.StatusLoading.loading;
                        list = DownLoadService.GetForumData(Activity);
                    });
                }
                else
                    if (list == null)
                    {
                        await Task.Run(() =>
                    {
                        // The status is read again on the pool thread; if it is start at that
                        // moment the task spins until something else changes it, then reads the
                        // JSON cached under the Forum key.
                        if (Manager_Configuration.status_forum == Manager_Configuration.StatusLoading.start)
                            do { } while (Manager_Configuration.status_forum == Manager_Configuration.StatusLoading.start);
                        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                        string s = prefs.GetString("Forum", "badgateaway");
                        // badgateaway, which is also the default when the key is missing, and
                        // nointernet are markers rather than JSON; each becomes a single post
                        // whose title holds the marker.
                        if (s == "badgateaway" || s == "nointernet")
                        {
                            list = new ForumPost[] { new ForumPost() { title = s } };
                        }
                        else
                            list = ((JArray)JArray.Parse(s)).ToObject<ForumPost[]>();
                    });
                    }

                    // Built only after the awaited task has filled list; this fragment is passed
                    // as the ShowNews the adapter can call back into.
                    this.adapter = new AdapterForum((Activity), list, "ViewedForum1", Resource.Layout.item_technical, this);

                    rec.SetAdapter(this.adapter);

                    // UpdateContent runs on a pool thread and the spinner is stopped back on the
                    // UI thread; a NullReferenceException from Activity once the fragment is
                    // detached is swallowed.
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
                    // The view may be gone by the time the awaited work finishes, hence the check
                    // before hiding the skeleton.
                    if (View != null)
                        View.FindViewById(Resource.Id.scrlSkeleton).Visibility = Android.Views.ViewStates.Gone;
                }
                catch (Java.Lang.NullPointerException) { }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Refreshes in the background only when status_forum is still start and an adapter has
        /// already been built.
        /// </summary>
        public override void OnResume()
        {
            if (Manager_Configuration.status_forum == Manager_Configuration.StatusLoading.start && adapter!=null)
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
            // and puts it on the back stack; CommitAllowingStateLoss lets the commit proceed even
            // after the activity state has been saved.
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


            // Cancels the token of the adapter's latest paging request, so a page download still
            // running can stop once the fragment is no longer visible.
            if (adapter != null && adapter.cancelTokenSource != null)
                adapter.cancelTokenSource.Cancel();
        }

        public void checkViewed(string id)
        {
        }
    }
}
