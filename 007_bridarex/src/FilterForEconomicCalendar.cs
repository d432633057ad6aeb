/*
 * Lets the user pick economic-calendar filters on two tabbed pages. The choices are kept in two
 * string lists, one for countries and one for importance, which initView loads from default shared
 * preferences. The page fragments come from FragmentAdapterCalendarFilters with this activity as
 * their selector. They report each toggle through CheckSelector, which edits the matching list and
 * saves it at once, and they call IsSeleted to restore check states. CloseActivity turns the two
 * lists into the global filter_calendar flag and returns whether anything was changed.
 */
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Tabs;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using bridarex.Activiti;

namespace bridarex;

[Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
public class FilterForEconomicCalendar : SwipeDismissBaseActivity, ISelectorCalendar, TabLayoutMediator.ITabConfigurationStrategy
{
    /// <summary>
    /// Country keys chosen through tag "0"; stored under FilterCalendar_country, while selectors
    /// holds the importance keys stored under FilterCalendar_imp.
    /// </summary>
    List<string> selectors_contry;
    List<string> selectors;
    /// <summary>
    /// Set by any CheckSelector call and handed back to the caller as the is_change result extra.
    /// </summary>
    bool is_change = false;
    public int position;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        // The user's theme is applied before base.OnCreate and SetContentView so the layout
        // inflates with it; otherwise the theme from the Activity attribute stays.
        if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
        {
            SetTheme(Manager_Configuration.user_Settings.tema);
        }

        base.OnCreate(savedInstanceState);

        SetContentView(Resource.Layout.SortCalendar1);

        initView();
    }

    async void initView()
    {
        var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
        // Each list starts as the stored set, or empty when nothing was saved; ToList gives
        // mutable copies that CheckSelector edits in place.
        selectors = preferencies.GetStringSet("FilterCalendar_imp", []).ToList();
        selectors_contry = preferencies.GetStringSet("FilterCalendar_country", []).ToList();

        ChangeSwipeControl(true, FindViewById(Resource.Id.main_container));

        var pager = FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pager);
        var tabLayout = FindViewById<TabLayout>(Resource.Id.victory_tablayout);
        var tabLayoutMediator = new TabLayoutMediator(tabLayout, pager, this);
        tabLayout.TabMode = TabLayout.ModeFixed;
        FragmentAdapterCalendarFilters imp = new(false, SupportFragmentManager, Lifecycle, this);

        pager.Adapter = imp;

        // Waits a few milliseconds on a pool thread, then resumes here to show the pager and wire
        // the page callback.
        await Task.Run(() => Java.Lang.Thread.Sleep(5));
        pager.Visibility = ViewStates.Visible;
        await Task.Run(() => Java.Lang.Thread.Sleep(5));

        // On each page change, the first fragment whose position equals the selected page index
        // gets shadowDraw; the loop stops at that match.
        pager.RegisterOnPageChangeCallback(new ViewPagerCallback(position =>
        {
            var fragments = SupportFragmentManager.Fragments;
            for (int i = 0; i < fragments.Count; i++)
            {
                if ((fragments[i] as Filters.BaseFragmentWithTab).position == position)
                {
                    (fragments[i] as Filters.BaseFragmentWithTab).shadowDraw();
                    break;
                }
            }
        }));
        tabLayoutMediator.Attach();
        // Fades the pager's alpha to 1 over 80 ms; the progress bar is hidden only once the fade
        // has ended.
        AnimatorSet animatorSet = new();
        animatorSet.PlayTogether(ObjectAnimator.OfFloat(pager, "alpha", 1f));
        animatorSet.SetInterpolator(new Android.Views.Animations.LinearInterpolator());
        animatorSet.SetDuration(80);
        animatorSet.Start();
        animatorSet.AnimationEnd += delegate
        {
            FindViewById(Resource.Id.progress_bar).Visibility = ViewStates.Gone;
        };
    }

    public void OnConfigureTab(
    TabLayout.Tab p0,
    int p1)
    {

        // Titles are read from the variant_tabs_calendar array by tab index, so the array needs at
        // least as many entries as the adapter's two pages.
        p0.SetText(Resources.GetStringArray(Resource.Array.variant_tabs_calendar)[p1]);
    }

    public void CheckSelector(string tag, string index, bool is_record)
    {
        var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
        var editor_preferencies = preferencies.Edit();
        // Tag "0" edits the country list and any other tag edits the importance list; the whole
        // list is written back and applied, so every toggle is saved at once.
        if (tag == "0")
        {
            if (!is_record)
                selectors_contry.Remove(index);
            else
                selectors_contry.Add(index);
            editor_preferencies.PutStringSet("FilterCalendar_country", selectors_contry);
        }
        else
        {
            if (!is_record)
                selectors.Remove(index);
            else
                selectors.Add(index);
            editor_preferencies.PutStringSet("FilterCalendar_imp", selectors);
        }
        editor_preferencies.Apply();
        is_change = true;
    }

    public override void CloseActivity()
    {
        // filter_calendar is true when either list holds a value; for example, no countries and
        // one importance level gives true.
        if (selectors_contry.Count == 0 && selectors.Count == 0)
            Manager_Configuration.filter_calendar = false;
        else
            Manager_Configuration.filter_calendar = true;

        Intent intent = new();
        intent.PutExtra("is_change", is_change);
        SetResult(Result.Ok, intent);
        // Clears the global block flag so another view activity can be opened after this one
        // finishes.
        HomeWindow.block_open_view_activity = false;
        ChangeSwipeControl(false);
        Finish();
    }

    public override void OnBackPressed()
    {
        CloseActivity();
    }

    public bool IsSeleted(string id, string tag)
    {
        if (tag == "0")
        {
            for (int i = 0; i < selectors_contry.Count; i++)
            {
                if (selectors_contry[i] == id)
                {
                    return true;
                }
            }
        }

        for (int i = 0; i < selectors.Count; i++)
        {
            if (selectors[i] == id)
            {
                return true;
            }
        }

        return false;
    }
}

/// <summary>
/// Supplies the two calendar filter pages, built up front with positions 0 and 1. Both share the
/// same is_sub and selector, so each page reads and reports through the activity.
/// </summary>
public class FragmentAdapterCalendarFilters : AndroidX.ViewPager2.Adapter.FragmentStateAdapter
{
    readonly Java.Lang.ICharSequence[] titles;
    AndroidX.Fragment.App.Fragment[] mass;

    public override bool ContainsItem(long itemId)
    {
        return base.ContainsItem(itemId);
    }

    public override int ItemCount => mass.Length;

    public FragmentAdapterCalendarFilters(bool is_sub, AndroidX.Fragment.App.FragmentManager fm, AndroidX.Lifecycle.Lifecycle lifecycle, ISelectorCalendar selector) : base(fm, lifecycle)
    {
        mass = [
            new FragmentCalendarFilter() { is_sub = is_sub, selector = selector, position = 0},
            new FragmentCalendarFilter() { is_sub = is_sub, selector = selector, position = 1}
            ];
    }
    /// <summary>
    /// Returns the prebuilt instance for p0, so p0 must be 0 or 1.
    /// </summary>
    public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
    {
        return mass[p0];
    }

}
