// A page of the economic-calendar filter (the first commit lacks it).
using System.Linq;
using Android.OS;
using Android.Views;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using bridarex.Models;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    /// <summary>
    /// One page of FilterForEconomicCalendar: position 0 lists the calendar's countries (by id, as
    /// saved under "countryCalendar"), position 1 the importances "low", "medium", "high" — the
    /// values the calendar download filters on. Rows are reported to the selector with the page's
    /// position as tag.
    /// </summary>
    public class FragmentCalendarFilter : Filters.BaseFragmentWithTab
    {
        public bool is_sub;
        public ISelectorCalendar selector;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.FrameSortAnalitika, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            string[] ids, names;
            if (position == 0)
            {
                var countries = JArray.Parse(PreferenceManager.GetDefaultSharedPreferences(Activity).GetString("countryCalendar", Resources.GetString(Resource.String.itemLanguade_default))).ToObject<Country[]>();
                ids = countries.Select(c => c.id.ToString()).ToArray();
                names = countries.Select(c => c.title).ToArray();
            }
            else
            {
                ids = new[] { "low", "medium", "high" };
                names = Resources.GetStringArray(Resource.Array.pattern_trend_strength);
            }
            string tag = position.ToString();
            var rec = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewFragTab);
            rec.SetLayoutManager(new LinearLayoutManager(Activity));
            rec.SetAdapter(new FilterRowsAdapter(Activity, ids, names, id => selector.IsSeleted(id, tag), (id, on) => selector.CheckSelector(tag, id, on)));
        }
    }
}
