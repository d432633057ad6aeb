using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using bridarex.Services;

namespace bridarex
{
    /// <summary>
    /// The quotes tab: page 0 the favourites, pages 1–6 one category each (forex, crypto, metals,
    /// shares, futures, indices). It keeps the live feed open while the tab is shown, and only the
    /// selected page is subscribed to it.
    /// </summary>
    class ListOfQuotes : AndroidX.Fragment.App.Fragment, iforceToFirstPage, TabLayoutMediator.ITabConfigurationStrategy
    {
        /// <summary>
        /// The selected page. Static, so the next creation of the tab reopens it; the pages compare
        /// it with their own position to know whether they are on screen.
        /// </summary>
        public static int lastPositionForTab;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.List_Of_Quotes, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            // The category pages wait for the instrument lists, loaded once per process.
            if (Manager_Configuration.status_instmnts == StatusLoading.start)
            {
                var context = Activity;
                System.Threading.Tasks.Task.Run(() => InstrumentsQuoteService.GetInstruments(context));
            }
            var pager = view.FindViewById<ViewPager2>(Resource.Id.pager);
            var pages = new AndroidX.Fragment.App.Fragment[7];
            pages[0] = new FragmentKotirovki();
            for (int i = 1; i < pages.Length; i++)
            {
                pages[i] = new FragmentPreviewKotirovki { Arguments = new Bundle() };
                pages[i].Arguments.PutInt("position", i);
            }
            pager.Adapter = new FragmentAdapterQuotes(Activity.SupportFragmentManager, Lifecycle, pages);
            pager.SetCurrentItem(lastPositionForTab, false);
            pager.RegisterOnPageChangeCallback(new Activiti.ViewPagerCallback(position =>
            {
                if (position == lastPositionForTab)
                    return;
                (pages[lastPositionForTab] as iSocketControl).Unsubscrube();
                lastPositionForTab = position;
                (pages[position] as iSocketControl).Subscribe();
            }));
            new TabLayoutMediator(view.FindViewById<TabLayout>(Resource.Id.tablayout), pager, this).Attach();

            var toolbar = view.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarfront);
            toolbar.SetTitle(Resource.String.header_kotirovki);
            toolbar.InflateMenu(Resource.Menu.icon_search);
            toolbar.InflateMenu(Resource.Menu.activity_filter);
            toolbar.MenuItemClick += (s, e) =>
            {
                if (HomeWindow.block_open_view_activity)
                    return;
                HomeWindow.block_open_view_activity = true;
                // Search lists every instrument and opens the chosen one; the filter item edits the
                // favourites, which come back as "is_change".
                Intent intent = new Intent(Activity, typeof(Filters.FilterForquoteInstrument));
                if (e.Item.ItemId != Resource.Id.itemSearch)
                    intent.PutExtra("isfilter", true);
                StartActivityForResult(intent, 10);
                Activity.OverridePendingTransition(Resource.Animation.enter, 0);
            };
        }

        public override void OnResume()
        {
            base.OnResume();
            GlobalSocket.GetInstance().Connect();
            // A page not loaded yet has no symbols and subscribes itself once it has them.
            (Page(lastPositionForTab) as iSocketControl)?.Subscribe();
        }

        public override void OnPause()
        {
            // Unsubscribed while still connected, so the feed receives it.
            (Page(lastPositionForTab) as iSocketControl)?.Unsubscrube();
            GlobalSocket.GetInstance().Disconnect();
            base.OnPause();
        }

        AndroidX.Fragment.App.Fragment Page(int position)
        {
            return (View?.FindViewById<ViewPager2>(Resource.Id.pager).Adapter as FragmentAdapterQuotes)?.mass[position];
        }

        /// <summary>
        /// The instrument picker (10) and the quote detail (27 from favourites, 2 from a category)
        /// report a changed favourites list with "is_change".
        /// </summary>
        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            if (data != null && data.GetBooleanExtra("is_change", false))
                (Page(0) as FragmentKotirovki)?.ApplyFilter();
        }

        /// <summary>Goes to the favourites without animation and scrolls them to the top.</summary>
        public void forceToFirstPage()
        {
            try
            {
                View.FindViewById<ViewPager2>(Resource.Id.pager).SetCurrentItem(0, false);
                Page(0).View.FindViewById<RecyclerView>(Resource.Id.QuotesList).ScrollToPosition(0);
            }
            catch (NullReferenceException) { }
        }

        /// <summary>Titles by page: the instrument_sections order is favourites, forex, crypto, metals, shares, futures, indices.</summary>
        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            p0.SetText(Resources.GetStringArray(Resource.Array.instrument_sections)[p1]);
        }
    }

    /// <summary>Hands out a fixed set of page fragments, so the host reaches them through mass.</summary>
    public class FragmentAdapterQuotes : AndroidX.ViewPager2.Adapter.FragmentStateAdapter
    {
        public AndroidX.Fragment.App.Fragment[] mass;
        public override int ItemCount => mass.Length;

        public FragmentAdapterQuotes(AndroidX.Fragment.App.FragmentManager fragmentManager, AndroidX.Lifecycle.Lifecycle lifecycle, AndroidX.Fragment.App.Fragment[] mass) : base(fragmentManager, lifecycle)
        {
            this.mass = mass;
        }

        public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
        {
            return mass[p0];
        }
    }
}
