// A page of the analytics filter (the first commit lacks it).
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;

namespace bridarex.Filters
{
    /// <summary>
    /// One page of FilterForAnaliticNews: position 0 lists the tags, 1 the types, 2 the authors,
    /// as saved by DownLoadService.ReloadFiltersAnalitika (loaded first if not saved yet). A tap
    /// checks or unchecks a row and reports it to the selector under the page's position.
    /// </summary>
    public class FragmentAnalitikaFiltr : BaseFragmentWithTab
    {
        /// <summary>
        /// The page's position picks one of these three preference keys (0 tags, 1 types, 2
        /// authors), so the page must sit at position 0 to 2. The same key string is also what the
        /// row binding passes to the selector's IsSeleted.
        /// </summary>
        static readonly string[] keys = { "AnalitikaFilterTags", "AnalitikaFilterTypes", "AnalitikaFilterAvtors" };
        public bool is_sub;
        public ISelector selector;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.FrameSortAnalitika, container, false);
        }

        public override async void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            var prefs = PreferenceManager.GetDefaultSharedPreferences(Activity);
            // A missing key reads back as the default, which starts the reload on a worker thread.
            // The await then returns to this callback before the key is read again.
            if (prefs.GetString(keys[position], "") == "")
                await Task.Run(() => DownLoadService.ReloadFiltersAnalitika(Activity));
            // If the reload still saved nothing under this key, the "[]" default parses to an
            // empty array and the page shows no rows instead of failing.
            var items = JArray.Parse(prefs.GetString(keys[position], "[]")).ToObject<Commontitle[]>();
            var rec = view.FindViewById<RecyclerView>(Resource.Id.recyclerViewFragTab);
            rec.SetLayoutManager(new LinearLayoutManager(Activity));
            rec.SetAdapter(new AdapterFiltr(this, items));
        }

        class AdapterFiltr : RecyclerView.Adapter, IClickListener
        {
            readonly FragmentAnalitikaFiltr page;
            readonly Commontitle[] list;

            public AdapterFiltr(FragmentAnalitikaFiltr page, Commontitle[] list)
            {
                this.page = page;
                this.list = list;
            }

            public override int ItemCount => list.Length;

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                var row = holder.ItemView;
                row.FindViewById<TextView>(Resource.Id.title_regionSelecter).Text = list[position].name;
                // Rows are recycled, so each bind sets Checked again from the selector. Otherwise
                // a reused row would keep the tick of the item it showed before.
                row.FindViewById<CheckBox>(Resource.Id.flag_regionSelector).Checked = page.selector.IsSeleted(list[position].id_lang, keys[page.position]);
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                return new myViewHolderNews(LayoutInflater.From(page.Activity).Inflate(Resource.Layout.selectornews_regionlist_item, parent, false), this);
            }

            public void onClick(View view, int position)
            {
                var flag = view.FindViewById<CheckBox>(Resource.Id.flag_regionSelector);
                // The tapped row's checkbox is flipped in place. Its new state is what the
                // selector is told, and the next bind reads it back from the selector.
                flag.Checked = !flag.Checked;
                // The tag here is the page position as text, for example "1" on the types page,
                // not the preference key used by IsSeleted.
                page.selector.CheckSelector(page.position.ToString(), list[position].id_lang, flag.Checked);
            }
        }
    }
}
