// The news hub's tabs for the forex, photo, crypto and Forex TV feeds (the first commit lacks them): their shared loading and hosting.
using System;
using System.Threading;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using AndroidX.Core.Content;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Newtonsoft.Json.Linq;
using bridarex.StickyHead;

namespace bridarex.News
{
    /// <summary>
    /// A news tab of one feed. The first instance to see its status at start downloads the first
    /// page; later ones read the copy the download saved, or the error marker saved in its place,
    /// which becomes a single item titled with the marker. Articles open over the hub.
    /// </summary>
    abstract class NewsTabFragment<T> : AndroidX.Fragment.App.Fragment, ShowNews where T : MainNews, new()
    {
        protected BaseAdapterPreview adapter;
        protected abstract StatusLoading Status { get; set; }
        /// <summary>The tab's static list, which the adapter and the article pager also read.</summary>
        protected abstract T[] List { get; set; }
        /// <summary>Preference key under which the download saves the first page.</summary>
        protected abstract string SavedKey { get; }
        protected abstract T[] Download();
        protected abstract BaseAdapterPreview CreateAdapter(T[] list);
        protected virtual T[] FromSaved(string json) => JArray.Parse(json).ToObject<T[]>();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.Fragment_News_Recycler, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            initView();
        }

        async void initView()
        {
            try
            {
                var sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.fragment_list_notify_swipe);
                var rec = View.FindViewById<RecyclerView>(Resource.Id.list);
                var divider = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
                divider.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.hr);
                rec.AddItemDecoration(divider);
                Manager_Configuration.SetColorSwiperefresh(Activity, sw);

                if (Status == StatusLoading.start)
                {
                    View.FindViewById(Resource.Id.scrlSkeleton).Visibility = ViewStates.Visible;
                    await Task.Run(() =>
                    {
                        Status = StatusLoading.loading;
                        List = Download();
                    });
                }
                else if (List == null)
                {
                    await Task.Run(() =>
                    {
                        // Another instance may still be downloading; its result is saved when done.
                        while (Status == StatusLoading.loading)
                            Thread.Sleep(50);
                        var s = PreferenceManager.GetDefaultSharedPreferences(Activity).GetString(SavedKey, "badgateaway");
                        List = s == "badgateaway" || s == "nointernet" ? new T[] { new T { title = s } } : FromSaved(s);
                    });
                }

                adapter = CreateAdapter(List);
                rec.SetAdapter(adapter);
                rec.AddItemDecoration(new StickyRecyclerHeadersDecoration(adapter));

                sw.Refresh += (s, e) =>
                {
                    Task.Run(() =>
                    {
                        adapter.UpdateContent(View.Parent);
                        try
                        {
                            Activity.RunOnUiThread(() => sw.Refreshing = false);
                        }
                        catch (NullReferenceException) { }
                    });
                };
                if (View != null)
                    View.FindViewById(Resource.Id.scrlSkeleton).Visibility = ViewStates.Gone;
            }
            catch (Java.Lang.NullPointerException) { }
            catch (NullReferenceException) { }
        }

        public override void OnResume()
        {
            // A reset status (language or settings change) reloads a list that is already shown.
            if (Status == StatusLoading.start && adapter != null)
                Task.Run(() => adapter.UpdateContent(View.Parent));
            base.OnResume();
        }

        public void Show(AndroidX.Fragment.App.Fragment fragment)
        {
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
            // Stops a pending next-page download once the tab is out of sight.
            if (adapter != null && adapter.cancelTokenSource != null)
                adapter.cancelTokenSource.Cancel();
        }

        public void checkViewed(string id)
        {
        }
    }
}
