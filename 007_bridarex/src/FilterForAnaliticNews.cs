/*
 * Runs a swipe-dismissable screen where the user picks analytics filters on three tabbed pages,
 * each a FragmentAnalitikaFiltr that receives this activity as its ISelector. The current choice
 * lives in a FilterAnalitika object with three string arrays (tags, types, avtors). It is loaded
 * from default shared preferences under "selectorAnalitika" when the screen opens, and written
 * back as JSON after every CheckSelector change. IsSeleted answers the pages' queries against that
 * object. On close, the activity sets Manager_Configuration.filter_analitika according to whether
 * any array is non-empty. It also returns an is_change flag to the caller.
 */
using AndroidX.AppCompat.Widget;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager2.Widget;
using Android.Graphics;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Transitions;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.Core.Content;
using Newtonsoft.Json.Linq;
using System;
using Android.Webkit;
using Google.Android.Material.Tabs;
using AndroidX.ViewPager2.Adapter;
using System.Linq;
using Android.InputMethodServices;
using bridarex.Activiti;
using bridarex.Filters;

namespace bridarex
{
    [Android.App.Activity(LaunchMode = Android.Content.PM.LaunchMode.Standard, WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.ScreenSize, Theme = "@style/style_view_activity_standart")]
    public class FilterForAnaliticNews : SwipeDismissBaseActivity, TabLayoutMediator.ITabConfigurationStrategy, ISelector
    {

        /// <summary>
        /// Current filter choice; initView fills it before any page can query or change it, and
        /// CheckSelector and CloseActivity dereference it without a null check.
        /// </summary>
        private FilterAnalitika selector;
        /// <summary>
        /// Set by the first CheckSelector call and returned as the "is_change" extra so the caller
        /// knows whether to reload.
        /// </summary>
        private bool is_change = false;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetTheme must come before base.OnCreate and SetContentView so the inflated layout
            // picks up the user's theme; the white theme is skipped and left to the activity's own
            // theme.
            if(Manager_Configuration.user_Settings.tema != Resource.Style.AppTheme_White)
            {
                SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_filter_for_analitika);
            initView();
        }

        private void initView()
        {
            try
            {
                ChangeSwipeControl(true, FindViewById(Resource.Id.parent_frame));
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                ViewPager2 viewPager = FindViewById<ViewPager2>(Resource.Id.viewpager);
                TabLayout tabLayout = FindViewById<TabLayout>(Resource.Id.tabLayout);
                TabLayoutMediator tabLayoutMediator = new TabLayoutMediator(tabLayout, viewPager, this);
                tabLayout.TabMode = TabLayout.ModeFixed;
                // An empty string means nothing was saved yet; otherwise the stored JSON is mapped
                // back onto FilterAnalitika.
                var result = prefs.GetString("selectorAnalitika", "");
                if (result != "")
                {
                    selector = (JObject.Parse(result)).ToObject<FilterAnalitika>();
                }
                else
                {
                    // Empty arrays rather than null, because IsSeleted, CheckSelector and
                    // CloseActivity read .Length on all three.
                    selector = new FilterAnalitika()
                    {
                        avtors = new string[0],
                        tags = new string[0],
                        types = new string[0],
                    };
                }
                // false is passed as is_sub to every page, and this activity is handed to each
                // page as the selector it queries and updates.
                FragmentAdapterFiltersAnalitika adapter = new FragmentAdapterFiltersAnalitika(false, SupportFragmentManager, Lifecycle, this);

                viewPager.Adapter = adapter;
                // Attach must follow setting the adapter, because the mediator builds one tab per
                // adapter item, calling OnConfigureTab for each.
                tabLayoutMediator.Attach();
                viewPager.Visibility = ViewStates.Visible;
                // When a page is selected, the loaded fragment whose position matches is found and
                // asked to redraw its shadow; the loop stops at the first match.
                viewPager.RegisterOnPageChangeCallback(new ViewPagerCallback((position) =>
                {
                    var fragments = SupportFragmentManager.Fragments;
                    for (int i = 0; i < fragments.Count; i++)
                    {
                        if ((fragments[i] as BaseFragmentWithTab).position == position)
                        {
                            (fragments[i] as BaseFragmentWithTab).shadowDraw();
                            break;
                        }
                    }
                }));
                viewPager.Alpha = 1;
            }
            catch (Java.Lang.NullPointerException e) { }
            catch (NullReferenceException e) { }
        }

        public void OnConfigureTab(TabLayout.Tab p0, int p1)
        {
            // Tab labels come from the list_calendar_sub_periods string array, indexed by page
            // position, so the array needs at least three entries.
            p0.SetText(Android.Runtime.CharSequence.ArrayFromStringArray(Resources.GetStringArray(Resource.Array.list_calendar_sub_periods))[p1]);

        }


        /// <summary>
        /// Reports whether id is in the list picked by tag: "AnalitikaFilterTags" checks tags,
        /// "AnalitikaFilterTypes" checks types, "AnalitikaFilterAvtors" checks avtors. Any other
        /// tag, or no selector yet, gives false.
        /// </summary>
        public bool IsSeleted(string id, string tag)
        {
            if (selector != null)
            {
                switch (tag)
                {
                    case "AnalitikaFilterTags":
                        {
                            var len = selector.tags.Length;
                            for (int i = 0; i < len; i++)
                            {
                                if (id == selector.tags[i])
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    case "AnalitikaFilterTypes":
                        {
                            var len = selector.types.Length;
                            for (int i = 0; i < len; i++)
                            {
                                if (id == selector.types[i])
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                    case "AnalitikaFilterAvtors":
                        {
                            var len = selector.avtors.Length;
                            for (int i = 0; i < len; i++)
                            {
                                if (id == selector.avtors[i])
                                {
                                    return true;
                                }
                            }
                            return false;
                        }
                }
                return false;
            }
            return false;
        }

        public void CheckSelector(string tag, string index) { }

        /// <summary>
        /// Adds or removes index in one of the three lists, marks the screen as changed, and
        /// persists the whole selector. Tag "0" means tags, "1" means types and "2" means avtors;
        /// any other tag still sets is_change and rewrites the preferences without altering them.
        /// </summary>
        public void CheckSelector(string tag, string index, bool record)
        {
            is_change = true;
            switch (tag)
            {
                case "0":
                    {
                        string[] value = selector.tags;
                        if (record)
                        {
                            // Adding copies the array into one slot longer and puts index last,
                            // e.g. ["a","b"] with "c" gives ["a","b","c"]; no check is made for an
                            // existing equal entry.
                            string[] list_out = new string[value.Length + 1];
                            Array.Copy(value, list_out, value.Length);
                            list_out[list_out.Length - 1] = index;
                            selector.tags = list_out;
                        }
                        else
                        {
                            // Removing keeps every other entry, so all copies equal to index go,
                            // e.g. ["a","c","a"] without "a" gives ["c"].
                            selector.tags = value.Where((val) => val != index).ToArray();
                        }
                    }
                    break;
                case "1":
                    {
                        string[] value = selector.types;
                        if (record)
                        {
                            string[] list_out = new string[value.Length + 1];
                            Array.Copy(value, list_out, value.Length);
                            list_out[list_out.Length - 1] = index;
                            selector.types = list_out;
                        }
                        else
                        {
                            selector.types = value.Where((val) => val != index).ToArray();
                        }
                    }
                    break;
                case "2":
                    {
                        string[] value = selector.avtors;
                        if (record)
                        {
                            string[] list_out = new string[value.Length + 1];
                            Array.Copy(value, list_out, value.Length);
                            list_out[list_out.Length - 1] = index;
                            selector.avtors = list_out;
                        }
                        else
                        {
                            selector.avtors = value.Where((val) => val != index).ToArray();
                        }
                    }
                    break;
            }
            // Saved on every change with Apply, which writes asynchronously, so the next initView
            // reads the latest choice.
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            var editor = prefs.Edit();
            editor.PutString("selectorAnalitika", JObject.FromObject(selector).ToString());
            editor.Apply();
        }

        public override void CloseActivity()
        {
            // The filter counts as off only when all three lists are empty; one entry in any list
            // switches it on.
            if (selector.avtors.Length == 0 && selector.tags.Length == 0 && selector.types.Length == 0)
            {
                Manager_Configuration.filter_analitika = false;
            }
            else
            {
                Manager_Configuration.filter_analitika = true;
            }
            Intent intent = new Intent();
            // The result is always Ok, and callers read is_change from the returned intent to
            // decide whether to reload.
            intent.PutExtra("is_change", is_change);
            SetResult(Android.App.Result.Ok, intent);
            // Clears the shared flag that stops another filter screen from being opened while this
            // one is up.
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }
    }

    /// <summary>
    /// Pager adapter for the three filter pages, built once with positions 0, 1 and 2 and sharing
    /// one ISelector.
    /// </summary>
    public class FragmentAdapterFiltersAnalitika : FragmentStateAdapter
    {
        Fragment[] mass;

        public FragmentAdapterFiltersAnalitika(bool is_sub, FragmentManager fm, Lifecycle lifecycle, ISelector selector) : base(fm, lifecycle)
        {
            mass = new Fragment[] { new FragmentAnalitikaFiltr() { is_sub = is_sub, selector = selector, position = 0 }, new FragmentAnalitikaFiltr() { is_sub = is_sub, selector = selector, position = 1 }, new FragmentAnalitikaFiltr() { is_sub = is_sub, selector = selector, position = 2 } }; 
        }

        public override bool ContainsItem(long itemId)
        {
            return base.ContainsItem(itemId);
        }

        public override int ItemCount => mass.Length;

        /// <summary>
        /// Returns the pre-built instance instead of a new one, so each position always maps to the
        /// same fragment object.
        /// </summary>
        public override Fragment CreateFragment(int p0)
        {
            return mass[p0];
        }
    }
}
