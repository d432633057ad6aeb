// A page of the pattern filter (the first commit lacks it).
using System;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    /// <summary>
    /// One page of FilterForPatterns. Positions 0–4 list figures, instruments and timeframes (as
    /// saved by DownLoadService, else the bundled defaults), trend strengths ("1"–"3") and trend
    /// directions ("1", "0"); a tap checks or unchecks a row and reports it to the selector under
    /// the page's Selector field name.
    /// </summary>
    public class FragmentPatternFiltr : Filters.BaseFragmentWithTab
    {
        /// <summary>
        /// Indexed by the page position. Position 2 gives "timeframe", which tags every IsSeleted
        /// and CheckSelector call of that page, so positions must stay within 0 to 4.
        /// </summary>
        static readonly string[] tags = { "figure", "instrument", "timeframe", "trend_strength", "trend_direction" };
        public bool is_sub;
        public ISelector selector;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.FrameSortAnalitika, container, false);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // Uses the list that DownLoadService saved under key if there is one, else the bundled
            // JSON string resource. Either is parsed as a JSON array.
            JArray Saved(string key, int fallback)
            {
                var saved = prefs.GetString(key, "");
                return JArray.Parse(saved != "" ? saved : Resources.GetString(fallback));
            }
            string[] ids, names;
            switch (position)
            {
                case 0:
                    // Figure titles: the second is the Russian one.
                    int n = Manager_Configuration.user_Settings.language == "ru" ? 1 : 0;
                    var figures = Saved("PatternFigures", Resource.String.pattern_figures_default).ToObject<PatternFigures[]>();
                    ids = figures.Select(f => f.id).ToArray();
                    // n picks the title entry, so with language "ru" every figure needs at least
                    // two common_title items.
                    names = figures.Select(f => f.common_title[n].name).ToArray();
                    break;
                case 1:
                    var instruments = Saved("PatternInstrument", Resource.String.pattern_instrument_default).ToObject<PatternInstrument[]>();
                    ids = instruments.Select(i => i.id).ToArray();
                    names = instruments.Select(i => i.title).ToArray();
                    break;
                case 2:
                    var timeframes = Saved("PatternTimeFrame", Resource.String.pattern_timeframe_default).ToObject<PatternTimeFrame[]>();
                    ids = timeframes.Select(t => t.id).ToArray();
                    // Timeframes show their index field as the row label, while the id is what
                    // gets selected.
                    names = timeframes.Select(t => t.index).ToArray();
                    break;
                case 3:
                    // The ids and the names array are paired by position, so the first string of
                    // pattern_trend_strength labels "1", the second "2" and the third "3".
                    ids = new[] { "1", "2", "3" };
                    names = Resources.GetStringArray(Resource.Array.pattern_trend_strength);
                    break;
                // Reached at position 4, the trend direction page, where "1" and "0" pair with the
                // two direction labels in order.
                default:
                    ids = new[] { "1", "0" };
                    names = Resources.GetStringArray(Resource.Array.pattern_trend_direction);
                    break;
            }
            string tag = tags[position];
            var rec = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewFragTab);
            rec.SetLayoutManager(new LinearLayoutManager(Activity));
            // The lambdas read the selector field when a row is bound or tapped. It has to be set
            // before the list shows, but it may be set after this method runs.
            rec.SetAdapter(new FilterRowsAdapter(Activity, ids, names, id => selector.IsSeleted(id, tag), (id, on) => selector.CheckSelector(tag, id, on)));
        }
    }

    /// <summary>Checkbox rows of a filter page; a tap flips the row and reports its id with the new state.</summary>
    class FilterRowsAdapter : RecyclerView.Adapter, IClickListener
    {
        readonly Context context;
        readonly string[] ids, names;
        /// <summary>
        /// Called on every bind with the row's id to decide the tick.
        /// </summary>
        readonly Func<string, bool> isSelected;
        /// <summary>
        /// Receives the row's id and the state the tap just set.
        /// </summary>
        readonly Action<string, bool> check;

        public FilterRowsAdapter(Context context, string[] ids, string[] names, Func<string, bool> isSelected, Action<string, bool> check)
        {
            this.context = context;
            this.ids = ids;
            this.names = names;
            this.isSelected = isSelected;
            this.check = check;
        }

        /// <summary>
        /// The row count comes from ids, so names must hold at least as many entries.
        /// </summary>
        public override int ItemCount => ids.Length;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            holder.ItemView.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = names[position];
            holder.ItemView.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = isSelected(ids[position]);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new myViewHolderNews(LayoutInflater.From(context).Inflate(Resource.Layout.selectornews_regionlist_item, parent, false), this);
        }

        public void onClick(View view, int position)
        {
            var flag = view.FindViewById<CheckBox>(Resource.Id.flag_regionSelector);
            flag.Checked = !flag.Checked;
            // For example, tapping an unticked second row on the timeframe page calls
            // check(ids[1], true), which becomes selector.CheckSelector("timeframe", ids[1],
            // true).
            check(ids[position], flag.Checked);
        }
    }
}
