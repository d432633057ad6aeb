using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using AndroidX.ViewPager2.Widget;
using Google.Android.Material.Tabs;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    /// <summary>
    /// The activity that hosts the FragmentAllViewItem pages of one instrument; they read the
    /// instrument's second flag from its binstrument view.
    /// </summary>
    public abstract class MainActivity : SwipeDismissBaseActivity
    {
    }

    /// <summary>
    /// One instrument: overview (price, chart, averages, indicators, pivots), then its analytics,
    /// patterns and signals, one FragmentAllViewItem page each. The star adds it to or removes it
    /// from the favourites, which is returned as "is_change"; the chart button opens the full chart.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart")]
    public class SelectedQuoteDetail : MainActivity, TabLayoutMediator.ITabConfigurationStrategy
    {
        bool ischange;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_All_View);
            ChangeSwipeControl(true, FindViewById(Resource.Id.swipe_control));

            // The instrument picker sends "#" as "%23".
            string symbol = (Intent.GetStringExtra("symbol") ?? "").Replace("%23", "#");
            string desc = Intent.GetStringExtra("desc");
            FindViewById<TextView>(Resource.Id.toolbartitle).Text = Intent.GetStringExtra("name");
            FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(Intent.GetIntExtra("flag1", Resource.Drawable.symbols));
            // The tag is read back as an int by the overview page; -1 means no second flag.
            int flag2 = Intent.GetIntExtra("flag2", -1);
            var second = FindViewById<AppCompatImageView>(Resource.Id.binstrument);
            second.Tag = flag2;
            if (flag2 > 0)
                second.SetImageResource(flag2);
            else
                second.Visibility = ViewStates.Gone;

            var star = FindViewById<CheckBox>(Resource.Id.check);
            star.Checked = Intent.GetBooleanExtra("star", false);
            star.Click += (s, e) =>
            {
                SetFavourite(symbol, desc, star.Checked);
                ischange = true;
            };

            FindViewById(Resource.Id.chart_btn).Click += (s, e) =>
            {
                Intent intent = new Intent(this, typeof(FullScreenChartView));
                intent.PutExtra("pair", symbol.Replace("#", "%23"));
                intent.PutExtra("desc", desc);
                intent.PutExtra("bar", true);
                // The overview page keeps its timeframe under the same key.
                intent.PutExtra("timeframe", PreferenceManager.GetDefaultSharedPreferences(this).GetString("timeframe", "H1"));
                if (flag2 > 0)
                    intent.PutExtra("flag2", flag2);
                StartActivity(intent);
            };

            var pages = new AndroidX.Fragment.App.Fragment[4];
            for (int i = 0; i < pages.Length; i++)
                pages[i] = new FragmentAllViewItem(Intent.GetStringExtra("loginpass") ?? "")
                {
                    mPosition = i,
                    symbol = symbol,
                    desc = desc,
                    buy = Intent.GetIntExtra("buy", 0),
                    price = Intent.GetFloatExtra("price", 0),
                    change = Intent.GetStringExtra("change") ?? "",
                    // The placeholder of a price not received yet, replaced from the quote info.
                    priceString = "-"
                };
            var pager = FindViewById<ViewPager2>(Resource.Id.pager);
            pager.Adapter = new FragmentAdapterQuotes(SupportFragmentManager, Lifecycle, pages);
            new TabLayoutMediator(FindViewById<TabLayout>(Resource.Id.tablayout), pager, this).Attach();
        }

        /// <summary>Adds the instrument at the front of the favourites or removes it, as the instrument picker does.</summary>
        void SetFavourite(string symbol, string desc, bool add)
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            List<Instrument> pairs = JArray.Parse(prefs.GetString("pairs_kotirovki", "[]")).ToObject<List<Instrument>>();
            pairs.RemoveAll(p => p.symbol == symbol);
            if (add)
                pairs.Insert(0, new Instrument { symbol = symbol, description = desc });
            prefs.Edit().PutString("pairs_kotirovki", JArray.FromObject(pairs).ToString()).Apply();
        }

        public override void CloseActivity()
        {
            Intent intent = new Intent();
            intent.PutExtra("is_change", ischange);
            SetResult(Result.Ok, intent);
            base.CloseActivity();
        }

        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            int[] titles = { Resource.String.teh_analiz, Resource.String.analitika_txt, Resource.String.pattern, Resource.String.signal_txt };
            p0.SetText(titles[p1]);
        }
    }
}
