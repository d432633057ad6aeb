/*
 * Lets the user pick chart-pattern filters across five tabbed pages. The choices are kept in one
 * Selector object holding five string arrays, which initView restores from a JSON string saved
 * under the selector preference. Page fragments report toggles through the three-argument
 * CheckSelector. That method rebuilds the affected array and saves the whole object back as JSON.
 * The fragments call IsSeleted to show the current state. CloseActivity sets the global
 * filter_pattern flag from whether any array is non-empty and returns is_change to the caller.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Tabs;
using Newtonsoft.Json.Linq;
using System.Threading.Tasks;
using bridarex.Activiti;

namespace bridarex;

[Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
public class FilterForPatterns : SwipeDismissBaseActivity, ISelector, TabLayoutMediator.ITabConfigurationStrategy
{
    public int position;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
        {
            SetTheme(Manager_Configuration.user_Settings.tema);
        }

        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.SortCalendar1);
        initView();
    }

    /// <summary>
    /// Holds the five arrays of chosen values; it is built in initView or lazily in CheckSelector,
    /// and serialized whole after every change.
    /// </summary>
    Selector selector;
    bool is_change = false;

    public void CheckSelector(string tag, string index, bool isrecord)
    {
        // Lazy creation covers a call that arrives before initView has set selector; each array
        // then starts empty.
        if (selector == null)
            selector = new()
            {
                trend_direction = [],
                figure = [],
                instrument = [],
                timeframe = [],
                trend_strength = []
            };


        // Each case handles one array with the same add and remove steps; an unmatched tag changes
        // no array but still marks a change and saves the selector.
        switch (tag)
        {
            case "trend_strength":
                // Adding copies the array into one a slot longer and puts index last; for example,
                // ["H1"] plus "D1" becomes ["H1","D1"].
                if (isrecord)
                {
                    var array = new string[selector.trend_strength.Length + 1];
                    int j = 0;
                    int i = 0;
                    while (i < selector.trend_strength.Length)
                    {
                        array[j] = selector.trend_strength[i];
                        j++;
                        i++;
                    }
                    array[j] = index;
                    selector.trend_strength = array;
                }
                else
                {
                    // Removing copies each element not equal to index into an array one slot
                    // shorter, so index is expected exactly once; for example, ["H1","D1"] minus
                    // "H1" becomes ["D1"].
                    var array = new string[selector.trend_strength.Length - 1];
                    int j = 0;

                    for (int i = 0; i < selector.trend_strength.Length; i++)
                    {
                        if (selector.trend_strength[i] != index)
                        {
                            array[j] = selector.trend_strength[i];
                            j++;
                        }
                    }
                    selector.trend_strength = array;
                }
                break;


            // Same append and remove steps as the case above, applied to trend_direction.
            case "trend_direction":
                if (isrecord)
                {
                    var array = new string[selector.trend_direction.Length + 1];
                    int j = 0;
                    int i = 0;
                    while (i < selector.trend_direction.Length)
                    {
                        array[j] = selector.trend_direction[i];
                        j++;
                        i++;
                    }
                    array[j] = index;
                    selector.trend_direction = array;
                }
                else
                {
                    var array = new string[selector.trend_direction.Length - 1];
                    int j = 0;

                    for (int i = 0; i < selector.trend_direction.Length; i++)
                    {
                        if (selector.trend_direction[i] != index)
                        {
                            array[j] = selector.trend_direction[i];
                            j++;
                        }
                    }
                    selector.trend_direction = array;
                }
                break;


            // Same append and remove steps, applied to timeframe.
            case "timeframe":
                if (isrecord)
                {
                    var array = new string[selector.timeframe.Length + 1];
                    int j = 0;
                    int i = 0;
                    while (i < selector.timeframe.Length)
                    {
                        array[j] = selector.timeframe[i];
                        j++;
                        i++;
                    }
                    array[j] = index;
                    selector.timeframe = array;
                }
                else
                {
                    var array = new string[selector.timeframe.Length - 1];
                    int j = 0;

                    for (int i = 0; i < selector.timeframe.Length; i++)
                    {
                        if (selector.timeframe[i] != index)
                        {
                            array[j] = selector.timeframe[i];
                            j++;
                        }
                    }
                    selector.timeframe = array;
                }
                break;

            // Same append and remove steps, applied to figure.
            case "figure":
                if (isrecord)
                {
                    var array = new string[selector.figure.Length + 1];
                    int j = 0;
                    int i = 0;
                    while (i < selector.figure.Length)
                    {
                        array[j] = selector.figure[i];
                        j++;
                        i++;
                    }
                    array[j] = index;
                    selector.figure = array;
                }
                else
                {
                    var array = new string[selector.figure.Length - 1];
                    int j = 0;

                    for (int i = 0; i < selector.figure.Length; i++)
                    {
                        if (selector.figure[i] != index)
                        {
                            array[j] = selector.figure[i];
                            j++;
                        }
                    }
                    selector.figure = array;
                }
                break;


            // Same append and remove steps, applied to instrument.
            case "instrument":
                if (isrecord)
                {
                    var array = new string[selector.instrument.Length + 1];
                    int j = 0;
                    int i = 0;
                    while (i < selector.instrument.Length)
                    {
                        array[j] = selector.instrument[i];
                        j++;
                        i++;
                    }
                    array[j] = index;
                    selector.instrument = array;
                }
                else
                {
                    var array = new string[selector.instrument.Length - 1];
                    int j = 0;

                    for (int i = 0; i < selector.instrument.Length; i++)
                    {
                        if (selector.instrument[i] != index)
                        {
                            array[j] = selector.instrument[i];
                            j++;
                        }
                    }
                    selector.instrument = array;
                }
                break;
        }
        // The full selector, not just the changed array, is stored as one JSON string under the
        // selector key, which initView parses on the next open.
        is_change = true;
        var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
        var editor_preferencies = preferencies.Edit();
        editor_preferencies.PutString("selector", JObject.FromObject(selector).ToString());
        editor_preferencies.Apply();
    }

    public void OnConfigureTab(
    TabLayout.Tab p0, int p1)
    {
        // Titles are read from the variant_tabs array by tab index, so it needs at least five
        // entries to match the adapter's pages.
        p0.SetText(Resources.GetStringArray(Resource.Array.variant_tabs)[p1]);
    }

    public override void CloseActivity()
    {
        try
        {
            // filter_pattern becomes true as soon as any of the five arrays holds a value; it is
            // false only when all five are empty.
            if (selector.figure.Length == 0 && selector.trend_strength.Length == 0 && selector.trend_direction.Length == 0 && selector.timeframe.Length == 0 && selector.instrument.Length == 0)
                Manager_Configuration.filter_pattern = false;
            else
                Manager_Configuration.filter_pattern = true;

            Intent intent = new();
            intent.PutExtra("is_change", is_change);
            SetResult(Result.Ok, intent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }
        catch (Java.Lang.NullPointerException)
        {
            // On a Java null pointer, the activity only finishes: no result intent is set and the
            // block flag is left as it was.
            Finish();
        }

    }

    public override void OnBackPressed()
    {
        CloseActivity();
    }


    async void initView()
    {
        try
        {
            ChangeSwipeControl(true, FindViewById(Resource.Id.main_container));
            var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);

            var pager = FindViewById<AndroidX.ViewPager2.Widget.ViewPager2>(Resource.Id.pager);
            var tabLayout = FindViewById<CustomTablLayout>(Resource.Id.victory_tablayout);
            var tabLayoutMediator = new TabLayoutMediator(tabLayout, pager, this);
            // The tabs stay invisible until the mediator has attached and set their titles.
            tabLayout.Visibility = ViewStates.Invisible;

            ChangeSwipeControl(true, FindViewById(Resource.Id.main_container));

            // An empty stored string means nothing has been saved yet, so all five arrays start
            // empty; otherwise the stored JSON is mapped back onto Selector.
            var str_pref = preferencies.GetString("selector", "");
            if (str_pref == "")
                selector = new()
                {
                    figure = [],
                    instrument = [],
                    timeframe = [],
                    trend_direction = [],
                    trend_strength = []
                };
            else
                selector = JObject.Parse(str_pref).ToObject<Selector>();



            // The adapter receives this activity as ISelector, so every page reads from and writes
            // to the same selector object.
            pager.Adapter = new FragmentAdapterFilters(false, SupportFragmentManager, Lifecycle, this);

            // Waits a few milliseconds on a pool thread, then resumes here to show the pager and
            // attach the tabs.
            await Task.Run(() => Java.Lang.Thread.Sleep(5));
            pager.Visibility = ViewStates.Visible;

            tabLayoutMediator.Attach();
            tabLayout.Visibility = ViewStates.Visible;

            // After 40 ms, once the tabs have a layout, this checks whether the last tab ends
            // inside the layout width. For example, x 600 plus width 300 gives 900, which is under
            // 1080, so the tabs switch to fixed, centred mode. When the tabs overflow, the mode
            // set by the layout stays.
            tabLayout.PostDelayed(() =>
            {
                var lastTabView = tabLayout.GetTabAt(tabLayout.TabCount - 1).View;
                var lastTabRight = lastTabView.GetX();
                var lastTabWidth = lastTabView.Width;
                var screenWidth = tabLayout.Width;

                if (lastTabRight + lastTabWidth < screenWidth)
                {
                    tabLayout.TabMode = TabLayout.ModeFixed;
                    tabLayout.TabGravity = TabLayout.GravityCenter;
                }
                tabLayout.RequestLayout();
            }, 40);


            // On each page change, the first fragment whose position equals the selected page
            // index gets shadowDraw.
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
            // An exception before this point leaves the pager at its layout alpha, because the
            // catch blocks below swallow null-reference errors silently.
            pager.Alpha = 1f;
        }
        catch (Java.Lang.NullPointerException)
        {
        }
        catch (System.NullReferenceException)
        {
        }
    }

    /// <summary>
    /// The tag selects one of the five arrays and the id is matched exactly. A null selector, a
    /// null array, an unknown tag or no match all return false.
    /// </summary>
    public bool IsSeleted(string id, string tag)
    {

        if (selector != null)
        {
            if (tag == "figure")
            {
                if (selector.figure == null)
                    return false;
                for (int i = 0; i < selector.figure.Length; i++)
                {
                    if (selector.figure[i] == id)
                    {
                        return true;
                    }
                }
            }
            if (tag == "instrument")
            {
                if (selector.instrument == null)
                    return false;
                for (int i = 0; i < selector.instrument.Length; i++)
                {
                    if (selector.instrument[i] == id)
                    {
                        return true;
                    }
                }
            }
            if (tag == "timeframe")
            {
                if (selector.timeframe == null)
                    return false;
                for (int i = 0; i < selector.timeframe.Length; i++)
                {
                    if (selector.timeframe[i] == id)
                    {
                        return true;
                    }
                }
            }
            if (tag == "trend_strength")
            {
                if (selector.trend_strength == null)
                    return false;
                for (int i = 0; i < selector.trend_strength.Length; i++)
                {
                    if (selector.trend_strength[i] == id)
                    {
                        return true;
                    }
                }
            }
            if (tag == "trend_direction")
            {
                if (selector.trend_direction == null)
                    return false;
                for (int i = 0; i < selector.trend_direction.Length; i++)
                {
                    if (selector.trend_direction[i] == id)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        return false;
    }

    /// <summary>
    /// This two-argument overload does nothing; all selection changes go through the three-argument
    /// CheckSelector above.
    /// </summary>
    public void CheckSelector(string tag, string index)
    {
    }
}




/// <summary>
/// Provides the five pattern filter pages, all sharing is_sub and the activity as selector.
/// </summary>
public class FragmentAdapterFilters : AndroidX.ViewPager2.Adapter.FragmentStateAdapter
{
    readonly Java.Lang.ICharSequence[] titles;
    AndroidX.Fragment.App.Fragment[] mass;

    public override bool ContainsItem(long itemId)
    {
        return base.ContainsItem(itemId);
    }

    public override int ItemCount => mass.Length;

    public FragmentAdapterFilters(bool is_sub, AndroidX.Fragment.App.FragmentManager fm, AndroidX.Lifecycle.Lifecycle lifecycle, ISelector selector) : base(fm, lifecycle)
    {
        // Five fragments are created once with positions 0 to 4, matching the tab titles;
        // CreateFragment returns a new instance with the same settings.
        mass = [
            new FragmentPatternFiltr() { is_sub = is_sub, selector = selector, position = 0},
            new FragmentPatternFiltr() { is_sub = is_sub, selector = selector, position = 1},
            new FragmentPatternFiltr() { is_sub = is_sub, selector = selector, position = 2},
            new FragmentPatternFiltr() { is_sub = is_sub, selector = selector, position = 3},
            new FragmentPatternFiltr() { is_sub = is_sub, selector = selector, position = 4}
            ];
        }
    /// <summary>
    /// The copy replaces the stored entry, so a later request for the same position copies from the
    /// most recent instance rather than the first one built.
    /// </summary>
    public override AndroidX.Fragment.App.Fragment CreateFragment(int p0)
    {
        // The cast requires every stored entry to be a FragmentPatternFiltr, which the constructor
        // guarantees.
        var source = (FragmentPatternFiltr)mass[p0];
        mass[p0] = new FragmentPatternFiltr() { is_sub = source.is_sub, selector = source.selector, position = source.position };
        return mass[p0];
    }

}
