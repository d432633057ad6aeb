/*
 * Shows the analytics news list in a RecyclerView with dividers, sticky headers, pull-to-refresh
 * and a skeleton placeholder while loading. Loading state is shared through
 * Manager_Configuration.status_analitics and the static list. The instance that sees the start
 * state fetches the first page itself, while later instances wait for that load and rebuild the
 * list from JSON cached in preferences. While the view exists it listens to the activity toolbar,
 * opening the filter screen or a sort popup; sortNews and ApplyFilter reload through the adapter
 * behind the skeleton and return to the top.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bridarex.StickyHead;
using AndroidX.Core.Widget;
using bridarex.Activiti;
using AndroidX.Core.App;

namespace bridarex
{
    class ListOfAnaliticNews : AndroidX.Fragment.App.Fragment, ShowNews
    {
        /// <summary>
        /// Ensures the skeleton image heights are scaled only once per instance.
        /// </summary>
        bool calculateHeight;
        private BaseAdapterPreview adapter;
        /// <summary>
        /// Sort chosen in the popup: 0 uses no extra sorting parameter, and 1 adds the popularity
        /// parameter.
        /// </summary>
        int sort;
        /// <summary>
        /// Sort value last applied; sortNews compares against it to skip a reload when nothing
        /// changed.
        /// </summary>
        int oldSort;
        /// <summary>
        /// Kept in a field so OnDestroyView can unsubscribe the same delegate from the activity
        /// toolbar.
        /// </summary>
        EventHandler<AndroidX.AppCompat.Widget.Toolbar.MenuItemClickEventArgs> menuItemClickHandler;

        /// <summary>
        /// Static, so the loaded list outlives any single instance of this fragment.
        /// </summary>
        public static Analitika[] list;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.list_of_analitic_news, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            initView();
        }

        void forse()
        {
            // Waits 100 ms off the UI thread, then forces a relayout on the UI thread; the null
            // check covers a view destroyed in the meantime.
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

        void configurateSkeleton()
        {
            // The placeholder image height is the layout height scaled by
            // Manager_Configuration.scale; for example, 200 scaled by 1.5 gives 300.
            var height = (int)(View.FindViewById(Resource.Id.popular1).FindViewById(Resource.Id.full_img).LayoutParameters.Height * Manager_Configuration.scale);
            View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Visible;

            // In short overlay view mode with the first short-view flag set, the skeleton drops
            // images and titles and shows the lastNews block instead.
            if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[0])
            {
                View.FindViewById(Resource.Id.popular1).FindViewById(Resource.Id.full_img).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.popular1).FindViewById<TextView>(Resource.Id.textView1).Visibility = ViewStates.Gone;

                View.FindViewById(Resource.Id.popular2).FindViewById(Resource.Id.full_img).Visibility = ViewStates.Gone;
                View.FindViewById(Resource.Id.popular2).FindViewById<TextView>(Resource.Id.textView1).Visibility = ViewStates.Gone;

                View.FindViewById(Resource.Id.lastNews).Visibility = ViewStates.Visible;
            }
            else
            {
                if (!calculateHeight)
                {
                    calculateHeight = true;
                    View.FindViewById(Resource.Id.popular1).FindViewById(Resource.Id.full_img).LayoutParameters.Height = height;
                    View.FindViewById(Resource.Id.popular2).FindViewById(Resource.Id.full_img).LayoutParameters.Height = height;
                    View.FindViewById(Resource.Id.popular1).FindViewById(Resource.Id.full_img).RequestLayout();
                }
            }
        }

        async void initView()
        {
            try
            {
                var sw = View.FindViewById<AndroidX.SwipeRefreshLayout.Widget.SwipeRefreshLayout>(Resource.Id.swapeLayout);

                RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.rec);

                DividerItemDecoration dividerItemDecoration = new DividerItemDecoration(Activity, AndroidX.RecyclerView.Widget.DividerItemDecoration.Vertical);
                dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.line_recyclerview);
                rec.AddItemDecoration(dividerItemDecoration);

                forse();

                Manager_Configuration.SetColorSwiperefresh(Activity, sw);

                // Only the instance that sees the start state moves it to loading and fetches page
                // 0 with empty filter and sort arguments.
                if (Manager_Configuration.status_analitics == StatusLoading.start)
                {
                    configurateSkeleton();
                    await Task.Run(() =>
                    {
                        Manager_Configuration.status_analitics = StatusLoading.loading;
                        list = DownLoadService.GetAnalitika(Activity, 0, new CancellationToken(), "", "", false);
                    });

                }
                else if (list == null)
                {
                    await Task.Run(() =>
                    {
                        // Otherwise this waits on a worker thread until the other load leaves the
                        // loading state, then reads the "Analitika" preference. Its default and
                        // two other marker strings become a single placeholder item whose title is
                        // the marker; any other value is parsed as a JSON array.
                        if (Manager_Configuration.status_analitics == StatusLoading.loading)
                            do
                            {

                            } while (Manager_Configuration.status_analitics == StatusLoading.loading);
                        var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
                        var start = prefs.GetString("Analitika", "badgateaway");
                        if (start == "badgateaway" || start == "nointernet" || start == "selectorAnalitika")
                        {
                            list = new Analitika[] {
                                    new Analitika() { title = start }
                                };
                            return;
                        }
                        list = JArray.Parse(start).ToObject<Analitika[]>();
                    });
                }
                // When the static list is already filled and loading has moved past start, neither
                // branch above runs and the adapter is built from that list directly.
                adapter = (BaseAdapterPreview)(new AdapterAnalitika(Activity, list, "ViewedAnalitika1", Resource.Layout.analitas_item, this));
                rec.SetAdapter(adapter);

                var headersDecor = new StickyRecyclerHeadersDecoration(adapter);
                rec.AddItemDecoration(headersDecor);
                // Pull-to-refresh reloads on a worker thread and stops the spinner on the UI
                // thread; a NullReferenceException after the activity is gone is swallowed.
                sw.Refresh += (s, e) =>
                {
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
                        catch (NullReferenceException ex) { }
                    });
                };

                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                }

                // Subscribes on the activity toolbar; the handler is removed when the view is
                // destroyed.
                menuItemClickHandler = (s, e) =>
                {
                    // The search item opens the filter screen, guarded by the shared HomeWindow
                    // flag.
                    if (e.Item.ItemId == Resource.Id.itemSearch)
                    {
                        if (!HomeWindow.block_open_view_activity)
                        {
                            HomeWindow.block_open_view_activity = true;

                            Intent filter = new Intent(Context, typeof(FilterForAnaliticNews));
                            // Started from the fragment in container_fragment (the news hub) so the
                            // result (request 10) reaches the host's OnActivityResult.
                            Activity.SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment).StartActivityForResult(filter, 10);
                            Activity.OverridePendingTransition(Resource.Animation.fade_in, 0);
                        }
                    }
                    else
                    {
                        // Any other item opens a sort popup whose two radio buttons are kept
                        // exclusive by hand; sortNews is passed to createModalView as its
                        // callback.
                        View convertView = LayoutInflater.From(Activity).Inflate(Resource.Layout.pupup_filter_analititca, null);
                        (Activity as SwipeDismissBaseActivity).createModalView(convertView as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null, () =>
                        {
                            sortNews();
                        }, 0);
                        convertView.FindViewById<TextView>(Resource.Id.news).Text = Resources.GetStringArray(Resource.Array.analitika_sorting)[0];
                        convertView.FindViewById<TextView>(Resource.Id.popular).Text = Resources.GetStringArray(Resource.Array.analitika_sorting)[1];
                        if (sort == 0)
                        {
                            convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox1).Checked = true;
                        }
                        else
                        {
                            convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox2).Checked = true;
                        }
                        convertView.FindViewById<TextView>(Resource.Id.news).Click += (s2, e2) =>
                        {
                            if (sort != 0)
                            {
                                convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox1).Checked = true;
                                sort = 0;
                                convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox2).Checked = false;
                            }
                        };
                        convertView.FindViewById<TextView>(Resource.Id.popular).Click += (s2, e2) =>
                        {
                            if (sort != 1)
                            {
                                convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox1).Checked = false;
                                sort = 1;
                                convertView.FindViewById<AndroidX.AppCompat.Widget.AppCompatRadioButton>(Resource.Id.checbox2).Checked = true;
                            }
                        };
                    }
                };
                Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).MenuItemClick += menuItemClickHandler;
            }
            catch (Java.Lang.NullPointerException ex)
            {

            }
            catch (System.NullReferenceException ex)
            {
            }
        }

        public override void OnDestroyView()
        {
            // Removes the toolbar handler so a destroyed view no longer receives menu clicks;
            // Activity may already be null here.
            var toolbar = Activity?.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            if (toolbar != null && menuItemClickHandler != null)
                toolbar.MenuItemClick -= menuItemClickHandler;
            menuItemClickHandler = null;
            base.OnDestroyView();
        }

        public override void OnResume()
        {
            // Records the current sort as the applied baseline.
            oldSort = sort;
            // While the shared status is still start and an adapter exists, the content is
            // reloaded in the background.
            if (Manager_Configuration.status_analitics == StatusLoading.start && adapter != null)
            {
                Task.Run(() =>
                {
                    adapter.UpdateContent(View.Parent);
                });
            }
            base.OnResume();
        }

        async void sortNews()
        {
            // Returns early when the sort did not change. Otherwise the list is hidden behind the
            // skeleton, the adapter's sort suffix is set ("&sorting=popularity" for 1, empty for
            // 0), the content is reloaded, and the list is scrolled to the top and shown.
            if (oldSort == sort)
                return;
            oldSort = sort;

            configurateSkeleton();
            var rec = View.FindViewById<RecyclerView>(Resource.Id.rec);
            rec.Visibility = ViewStates.Gone;
            await Task.Run(() =>
            {
                if (sort == 1)
                    (adapter as AdapterAnalitika).sort = "&sorting=popularity";
                else
                    (adapter as AdapterAnalitika).sort = "";
                adapter.UpdateContent(View.Parent);
            });
            try
            {
                var rec2 = View;
                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                }
                rec.ScrollToPosition(0);
                rec.Visibility = ViewStates.Visible;
            }
            catch (System.NullReferenceException ex)
            { }
        }

        public override void OnStop()
        {
            base.OnStop();
            // Cancels the adapter's in-flight work when the fragment stops; a missing adapter or
            // token source is skipped.
            if (adapter != null && adapter.cancelTokenSource != null)
            {
                adapter.cancelTokenSource.Cancel();
            }
        }

        public async void ApplyFilter()
        {
            // Called by the news hub after the filter screen reports a change. It reloads with a
            // null argument, unlike the refresh paths, then returns to the top.
            configurateSkeleton();
            View.FindViewById<RecyclerView>(Resource.Id.rec).Visibility = ViewStates.Gone;
            await Task.Run(() =>
            {
                adapter.UpdateContent(null);
            });
            try
            {
                var rec = View.FindViewById<RecyclerView>(Resource.Id.rec);
                rec.ScrollToPosition(0);
                if (View != null)
                {
                    View.FindViewById(Resource.Id.skeleton).Visibility = ViewStates.Gone;
                }
                rec.Visibility = ViewStates.Visible;
            }
            catch (System.NullReferenceException ex)
            { }
        }

        public void Show(AndroidX.Fragment.App.Fragment fragment)
        {
            // Adds the given fragment over containerView with a slide animation and a "view" back
            // stack entry, so back returns to this list.
            Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.slideright_out, 0, 0, 0).Add(Resource.Id.containerView, fragment, "").AddToBackStack("view").CommitAllowingStateLoss();
        }

        public void checkViewed(string id)
        {
        }

        public void removePromoItem()
        {
            // Forwards to the adapter's removePromo with false; does nothing before the adapter
            // exists.
            if (adapter != null)
                (adapter as BaseAdapterPreview).removePromo(false);
        }
    }
}
