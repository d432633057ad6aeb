/*
 * A searchable, sectioned instrument picker that works in two modes. In pick mode a tapped
 * checkbox returns one instrument. In filter mode (the "isfilter" extra) checkboxes toggle a saved
 * set in the "pairs_kotirovki" preference. initView waits on a background task until the
 * instrument catalog is loaded. It then rebuilds the portfolio from the "kotirovki" preference and
 * joins portfolio, forex, crypto, metals, cfg, futures and indices into one array tagged with
 * section names. That array is bound to AdapterInstrumentFilter with sticky section headers, and a
 * search field filters it as the user types. CloseActivity builds the result: the chosen symbol's
 * extras, or the saved selection, plus an is_change flag.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Extensions;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using System.Threading.Tasks;
using bridarex.Services;
using Newtonsoft.Json;
using Debug = System.Diagnostics.Debug;
using Exception = System.Exception;
using Android.Runtime;
using Android.Views.InputMethods;
using Android.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Java.Lang;
using bridarex.StickyHead;

namespace bridarex.Filters
{
    /// <summary>
    /// SingleTask with screen-size and keyboard config changes handled in place, so rotating or
    /// toggling a keyboard does not recreate the activity and rerun initView. AdjustPan keeps the
    /// search field visible above the soft keyboard.
    /// </summary>
    [Activity(LaunchMode = LaunchMode.SingleTask, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan, Theme = "@style/style_view_activity_standart")]
    public class FilterForquoteInstrument : SwipeDismissBaseActivity
    {
        /// <summary>
        /// This is set by setSymbol in pick mode or by onClick in chart mode. CloseActivity reads
        /// it to decide whether to return symbol extras or save the filter selection.
        /// </summary>
        Instrument symbol;
        /// <summary>
        /// Set to true by any checkbox toggle in filter mode and returned to the caller as
        /// "is_change".
        /// </summary>
        public bool ischange = false;
        /// <summary>
        /// Set at the start of CloseActivity. initView checks it after its one-second delay so the
        /// keyboard is not reopened on a closing activity.
        /// </summary>
        bool closed = false;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The theme must be set before base.OnCreate and SetContentView so inflated views use
            // it. With the dark custom style, the manifest theme from the Activity attribute is
            // kept.
            if (Manager_Configuration.user_Settings.tema != Resource.Style.style_Dark_custom)
            {
                this.SetTheme(Manager_Configuration.user_Settings.tema);
            }
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_filterinstrument);
            initView();
        }
        /// <summary>
        /// Called by the adapter in pick mode. Closing right away makes the result carry this
        /// instrument.
        /// </summary>
        void setSymbol(Instrument instr)
        {
            symbol = instr;
            CloseActivity();
        }
        async void initView()
        {
            try
            {
                ChangeSwipeControl(true, FindViewById(Resource.Id.swipe_control));
                ISharedPreferences prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
                // Both list and selector are filled inside the background task and read after the
                // await, on the UI thread.
                var rec = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewVolumes);
                Instrument[] list = null;
                // Clearing first leaves exactly one scroll listener on the list, tied to the
                // toolbar title view.
                rec.ClearOnScrollListeners();
                rec.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.toolbartitle)));
                List<Instrument> selector = null;

                if (Intent.GetBooleanExtra("isfilter", false))
                {
                    FindViewById<TextView>(Resource.Id.toolbartitle).SetText(Resource.String.My_filter);
                }
                // The screen opens in search mode: query field shown, title blank, close icon
                // hidden, clear button shown. The ButtonToolbarRight and iv_close handlers below
                // switch between this state and title mode.
                FindViewById<EditText>(Resource.Id.edit_query).Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.toolbartitle).Text = "";
                FindViewById<View>(Resource.Id.iv_close).Visibility = ViewStates.Gone;
                FindViewById<View>(Resource.Id.ButtonToolbarRight).Visibility = ViewStates.Visible;
                FindViewById<EditText>(Resource.Id.edit_query).RequestFocus();

                await Task.Run(() =>
                {
                    // A null forex array means the catalog is not loaded yet. Loading is started
                    // unless the status is already runpared, and the loop then polls until
                    // status_instmnts reaches complete.
                    if (Services.InstrumentsQuoteService.forex == null)
                    {
                        if (Manager_Configuration.status_instmnts != StatusLoading.runpared)
                            InstrumentsQuoteService.GetInstruments(this);
                        while (Manager_Configuration.status_instmnts != StatusLoading.complete)
                        {
                            if (this == null) return;
                        }
                    }
                    // The array is indexed 0 to 6 below, one entry per group in fixed order, so it
                    // needs at least seven entries.
                    var headers = this.Resources.GetStringArray(Resource.Array.instrument_sections);

                    if (Intent.GetBooleanExtra("isfilter", false))
                    {
                        // Filter mode only. The "[]" default yields an empty but non-null list, so
                        // checkboxes are still shown. In pick mode selector stays null and the
                        // adapter hides them.
                        selector = JArray.Parse(prefs.GetString("pairs_kotirovki", "[]")).ToObject<List<Instrument>>();
                    }


                    // "badgateaway" is the default when the key is missing. Together with
                    // "nointernet" it is treated as having no stored quotes, in which case the
                    // portfolio falls back to a single EURUSD entry. Otherwise each stored
                    // Kotirovka is copied into the shared static portfolio array, keeping only
                    // symbol, description and isIndex.
                    if (prefs.GetString("kotirovki", "badgateaway") != "badgateaway" && prefs.GetString("kotirovki", "badgateaway") != "nointernet")
                    {
                        Kotirovka[] portfolio = JArray.Parse(prefs.GetString("kotirovki", "badgateaway")).ToObject<Kotirovka[]>();

                        Services.InstrumentsQuoteService.portfolio = new Instrument[portfolio.Length];
                        for (int i = 0; i < portfolio.Length; i++)
                        {
                            Services.InstrumentsQuoteService.portfolio[i] = new Instrument()
                            {
                                symbol = portfolio[i].symbol,
                                description = portfolio[i].description,
                                isIndex = portfolio[i].isIndex
                            };
                        }
                    }
                    else
                    {
                        InstrumentsQuoteService.portfolio = new Instrument[]{
                                new Instrument()
                                   {
                                      symbol = "EURUSD",
                                      description = "Euro vs US Dollar",
                                      isIndex = false
                                   }
                               };
                    }
                    if (Manager_Configuration.user_Settings.language == "ru")
                    {
                        // Size is the sum of all seven group lengths; for example 1 + 28 + 10 + 5
                        // + 0 + 3 + 4 gives 51 slots. Every group array must be non-null at this
                        // point.
                        list = new Instrument[Services.InstrumentsQuoteService.portfolio.Length + Services.InstrumentsQuoteService.forex.Length + Services.InstrumentsQuoteService.crypto.Length + Services.InstrumentsQuoteService.metals.Length + Services.InstrumentsQuoteService.cfg.Length + Services.InstrumentsQuoteService.futures.Length + Services.InstrumentsQuoteService.indices.Length];
                    }
                    else
                    {
                        list = new Instrument[Services.InstrumentsQuoteService.portfolio.Length + Services.InstrumentsQuoteService.forex.Length + Services.InstrumentsQuoteService.crypto.Length + Services.InstrumentsQuoteService.metals.Length + Services.InstrumentsQuoteService.cfg.Length + Services.InstrumentsQuoteService.futures.Length + Services.InstrumentsQuoteService.indices.Length];
                    }
                   
                    // offset carries across all seven loops, so each group fills a contiguous
                    // block after the previous one. The section is written onto the same
                    // Instrument objects held in the static service arrays, not onto copies.
                    // Because getHeaderId returns this section, each block shares one header.
                    int offset = 0;
                    for (int i = 0; i < Services.InstrumentsQuoteService.portfolio.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.portfolio[i];
                        list[offset].section = headers[0];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.forex.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.forex[i];
                        list[offset].section = headers[1];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.crypto.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.crypto[i];
                        list[offset].section = headers[2];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.metals.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.metals[i];
                        list[offset].section = headers[3];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.cfg.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.cfg[i];
                        list[offset].section = headers[4];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.futures.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.futures[i];
                        list[offset].section = headers[5];
                        offset++;
                    }
                    for (int i = 0; i < Services.InstrumentsQuoteService.indices.Length; i++)
                    {
                        list[offset] = Services.InstrumentsQuoteService.indices[i];
                        list[offset].section = headers[6];
                        offset++;
                    }
                });
                // Passing a null selector (pick mode) makes the adapter hide checkboxes and treat
                // a tap as a single pick.
                var adapter = new AdapterInstrumentFilter(this, list, selector);



                var editquery = FindViewById<EditText>(Resource.Id.edit_query);
                // Each edit refilters the adapter, then swaps the decoration at index 0 for a new
                // sticky-header decoration built on the filtered data. This relies on the header
                // decoration added below being the first one.
                editquery.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                {
                    adapter.Search(e.Text.ToString());
                    rec.RemoveItemDecorationAt(0);
                    SlipyStickyRecyclerHeadersDecoration sectionItemDecoration2 = new bridarex.StickyHead.SlipyStickyRecyclerHeadersDecoration(adapter);
                    rec.AddItemDecoration(sectionItemDecoration2);
                }; ;
                FindViewById(Resource.Id.progressBar).Visibility = ViewStates.Gone;
                SlipyStickyRecyclerHeadersDecoration sectionItemDecoration = new bridarex.StickyHead.SlipyStickyRecyclerHeadersDecoration(adapter);
                rec.AddItemDecoration(sectionItemDecoration);
                rec.SetAdapter(adapter);
                FindViewById<EditText>(Resource.Id.edit_query).RequestFocus();
                // With an empty query this leaves search mode: it hides the field and this button,
                // shows the mode's title and the close icon, and hides the keyboard. With text
                // present it only clears the field, which fires TextChanged and restores the full
                // list.
                FindViewById<View>(Resource.Id.ButtonToolbarRight).Click += (s1, e1) =>
                {
                    if (FindViewById<EditText>(Resource.Id.edit_query).Text == "")
                    {
                        FindViewById<EditText>(Resource.Id.edit_query).Visibility = ViewStates.Gone;
                        (s1 as View).Visibility = ViewStates.Gone;
                        if (Intent.GetBooleanExtra("isfilter", false))
                        {
                            FindViewById<TextView>(Resource.Id.toolbartitle).SetText(Resource.String.My_filter);
                        }
                        else
                            FindViewById<TextView>(Resource.Id.toolbartitle).SetText(Resource.String.symbols_in_quotes);
                        FindViewById<View>(Resource.Id.iv_close).Visibility = ViewStates.Visible;

                        var mgr4 = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        mgr4.HideSoftInputFromWindow(this.Window.DecorView.WindowToken, 0);
                    }
                    else
                        FindViewById<EditText>(Resource.Id.edit_query).Text = "";
                };
                // Returns to search mode from title mode and reopens the keyboard on the query
                // field.
                FindViewById<View>(Resource.Id.iv_close).Click += (s1, e1) =>
                {
                    FindViewById<EditText>(Resource.Id.edit_query).Visibility = ViewStates.Visible;
                    FindViewById<TextView>(Resource.Id.toolbartitle).Text = "";
                    FindViewById<View>(Resource.Id.iv_close).Visibility = ViewStates.Gone;
                    FindViewById<View>(Resource.Id.ButtonToolbarRight).Visibility = ViewStates.Visible;

                    var mgr3 = (InputMethodManager)GetSystemService(Context.InputMethodService);
                    mgr3.ShowSoftInput(FindViewById<EditText>(Resource.Id.edit_query), ShowFlags.Implicit | ShowFlags.Forced);

                    FindViewById<EditText>(Resource.Id.edit_query).RequestFocus();
                };
                // A one-second pause off the UI thread before forcing the keyboard open. Focus
                // requested earlier alone may not show it. The closed check skips this if the user
                // left in the meantime.
                await Task.Run(() =>
                {
                    Java.Lang.Thread.Sleep(1000);
                });
                if (this != null)
                {
                    if (!closed)
                    {
                        var mgr = (InputMethodManager)GetSystemService(Context.InputMethodService);
                        mgr.ShowSoftInput(FindViewById<EditText>(Resource.Id.edit_query), ShowFlags.Implicit | ShowFlags.Forced);
                        FindViewById<EditText>(Resource.Id.edit_query).RequestFocus();
                    }
                }
            }
            catch (Java.Lang.NullPointerException)
            {

            }
            catch (System.NullReferenceException)
            {
                return;
            }
        }

        /// <summary>
        /// Hiding the keyboard can fail when CurrentFocus is null, and that is swallowed. is_change
        /// is added in every case. The block_open_view_activity flag that onClick sets is cleared
        /// here before finishing.
        /// </summary>
        public override void CloseActivity()
        {
            closed = true;
            try
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(this.CurrentFocus.WindowToken, 0);
            }
            catch (System.NullReferenceException)
            {
            }
            Intent intent = null;

            intent = new Intent();
            if (symbol != null)
            {
                // A chosen instrument takes precedence: in that case nothing is saved to
                // preferences even in filter mode.
                intent.PutExtra("symbol", symbol.symbol);
                intent.PutExtra("desc", symbol.description);
                intent.PutExtra("isIndex", symbol.isIndex);
            }
            else
            {
                if (Intent.GetBooleanExtra("isfilter", false))
                {
                    intent = new Intent();
                    var prefs = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);
                    var editor = prefs.Edit();
                    // The adapter is null if the user leaves before initView has bound it. Then
                    // nothing is saved. Apply writes the preference asynchronously.
                    var filterAdapter = FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewVolumes).GetAdapter() as AdapterInstrumentFilter;
                    if (filterAdapter != null)
                        editor.PutString("pairs_kotirovki",
                        JArray.FromObject(filterAdapter.selector).ToString()).Apply();
                }
            }
            intent.PutExtra("is_change", ischange);
            SetResult(Result.Ok, intent);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }
        public override void OnBackPressed()
        {
            // Back goes through CloseActivity so a result is always set before finishing.
            CloseActivity();
        }


        /// <summary>
        /// list is the currently shown, possibly filtered array, and withoutSearchlist keeps the
        /// full one. add is only ever 0 in this class, so positions map directly to list indexes
        /// wherever it is subtracted.
        /// </summary>
        private class AdapterInstrumentFilter : AndroidX.RecyclerView.Widget.RecyclerView.Adapter, IClickListener, StickyHead.IStickyRecyclerHeadersAdapter
        {
            Instrument[] list;
            Context context;
            Instrument[] withoutSearchlist;
            public List<Instrument> selector;
            sbyte add = 0;
            public AdapterInstrumentFilter(Context _context, Instrument[] _list, List<Instrument> selector)
            {
                this.list = _list;
                this.context = _context;
                this.withoutSearchlist = this.list;
                this.selector = selector;
            }
            public override int ItemCount
            {
                get { return list.Length + add; }
            }
            public override void OnBindViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                var vi = holder.ItemView;
                // The position is stored on the checkbox because its click handler is attached
                // once per recycled view in OnCreateViewHolder. It must read the row's current
                // position at click time.
                vi.FindViewById(Resource.Id.check).Tag = position;

                Instrument item = list[position - add];
                if (selector == null)
                {
                    vi.FindViewById(Resource.Id.check).Visibility = ViewStates.Gone;
                }
                else
                {
                    // Membership is matched by symbol string through isContains, so equal symbols
                    // in different sections share one checked state.
                    vi.FindViewById<CheckBox>(Resource.Id.check).Checked = !(isContains(item) == -1);
                }

                // As used here, Item1 is the left icon resource, Item2 the right icon (0 shows a
                // plus icon, -1 means none), and Item3 the displayed name. The frame width is
                // reset on every bind because the -1 case below narrows it to a square on recycled
                // views.
                var Flags = Manager_Configuration.SetFlag(item.symbol, item.description, context, item.сurrency);
                vi.FindViewById<AppCompatImageView>(Resource.Id.left_flag).Tag = Flags.Item1;
                vi.FindViewById<AppCompatImageView>(Resource.Id.left_flag).SetImageResource(Flags.Item1);
                ViewGroup.LayoutParams lsub = vi.FindViewById(Resource.Id.frame_icons_flags).LayoutParameters;
                lsub.Width = (int)context.Resources.GetDimension(Resource.Dimension.size_icon_flag);
                vi.FindViewById(Resource.Id.frame_icons_flags).LayoutParameters = lsub;

                if (Flags.Item2 == 0)
                {
                    vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).SetImageResource(Resource.Drawable.plus_currency);
                    vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).Tag = Resource.Drawable.plus_currency;
                }
                else if (Flags.Item2 == -1)
                {
                    lsub = vi.FindViewById(Resource.Id.frame_icons_flags).LayoutParameters;
                    lsub.Width = lsub.Height;
                    vi.FindViewById(Resource.Id.frame_icons_flags).LayoutParameters = lsub;
                    vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).Tag = -1;
                }
                else
                {
                    vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).Tag = Flags.Item2;
                    try
                    {
                        vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).SetImageResource(Flags.Item2);
                    }
                    catch (Resources.NotFoundException)
                    {
                        vi.FindViewById<AppCompatImageView>(Resource.Id.right_flag).SetImageResource(Resource.Drawable.cur_null_ucenka);

                    }
                }
                // The row tag holds the symbol. onClick reads it, and the checkbox handler uses it
                // to find other visible rows for the same instrument.
                vi.Tag = item.symbol;
                vi.FindViewById<TextView>(Resource.Id.name).Text = Flags.Item3;
                vi.FindViewById<TextView>(Resource.Id.desc).Text = item.description;
            }


            void Click(object obg, EventArgs arg)
            {

            }


            /// <summary>
            /// Linear search by symbol returning the selector index or -1. The caller must ensure
            /// selector is non-null.
            /// </summary>
            private int isContains(Instrument currnt)
            {
                for (int i = 0; i < selector.Count; i++)
                {

                    if (selector[i].symbol == currnt.symbol)
                    {
                        return i;
                    }
                }
                return -1;
            }

            public override AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemView = LayoutInflater.From(context).Inflate(Resource.Layout.iteminstumentfilter,
                       parent, false);
                // In pick mode the tap selects this instrument and closes the activity. In filter
                // mode it toggles membership: it removes the entry if present, or inserts it at
                // the front so new picks come first. It then syncs other visible rows with the
                // same symbol, for example EURUSD shown both in the portfolio and forex sections.
                itemView.FindViewById<CheckBox>(Resource.Id.check).Click += (s, e) =>
                {
                    Console.WriteLine("Cheked");
                    int i = (int)itemView.FindViewById(Resource.Id.check).Tag;
                    if (selector == null)
                    {
                        (context as FilterForquoteInstrument).setSymbol(list[i - add]);
                    }
                    else
                    {
                        Instrument item = list[i - add];
                        int index = isContains(item);
                        if (index != -1)
                        {
                            selector.RemoveAt(index);
                        }
                        else
                        {
                            selector.Insert(0, item);
                        }
                        var grid = (context as Activity).FindViewById<AndroidX.RecyclerView.Widget.RecyclerView>(Resource.Id.recyclerViewVolumes);
                        int count = grid.ChildCount;
                        for (int j = 0; j < count; j++)
                        {
                            var v = grid.GetChildAt(j);
                            if (v.Tag != null && v != itemView)
                            {
                                if (v.Tag?.ToString() == item.symbol)
                                {
                                    // index was -1 when the item was just added, so the other rows
                                    // become checked; otherwise they become unchecked.
                                    v.FindViewById<CheckBox>(Resource.Id.check).Checked = !(index != -1);
                                }
                            }

                        }
                        (context as FilterForquoteInstrument).ischange = true;
                    }
                };
                return new myViewHolderNews(itemView, this);
            }
            /// <summary>
            /// The block flag is set before opening another screen and is cleared in CloseActivity.
            /// In chart mode the row's symbol is returned with isIndex false. Otherwise the detail
            /// screen opens with the row's data, with '#' in the symbol sent as "%23". The
            /// right_flag tag can be -1 here.
            /// </summary>
            public void onClick(View view, int position)
            {
                HomeWindow.block_open_view_activity = true;
                if (((context as FilterForquoteInstrument).Intent.GetBooleanExtra("isChart", false)))
                {
                    Instrument instr = new Instrument();
                    instr.symbol = view.Tag.ToString();
                    instr.description = view.FindViewById<TextView>(Resource.Id.desc).Text;
                    instr.isIndex = false;
                    (context as FilterForquoteInstrument).symbol = instr;
                    (context as FilterForquoteInstrument).CloseActivity();
                    return;
                }
                var intent = new Intent(context, typeof(SelectedQuoteDetail));
                intent.PutExtra("star", view.FindViewById<CheckBox>(Resource.Id.check).Checked);
                intent.PutExtra("symbol", view.Tag.ToString().Replace("#", "%23"));
                intent.PutExtra("desc", view.FindViewById<TextView>(Resource.Id.desc).Text);
                intent.PutExtra("name", view.FindViewById<TextView>(Resource.Id.name).Text);
                intent.PutExtra("flag1", (int)view.FindViewById(Resource.Id.left_flag).Tag);
                var second = view.FindViewById(Resource.Id.right_flag);
                if (second.Tag != null)
                {
                    intent.PutExtra("flag2", (int)second.Tag);
                }
                intent.PutExtra("1st", "");
                intent.PutExtra("2nd", "");
                context.StartActivity(intent);
                (context as Activity).OverridePendingTransition(Resource.Animation.pull_in_right, 0);
            }

            /// <summary>
            /// Returns the section string that groups rows under a header. A null section, or a
            /// position outside the current list (possible after filtering shrinks it), maps to
            /// "0".
            /// </summary>
            public string getHeaderId(int position)
            {
                try
                {
                    if (list[position - add].section != null)
                        return list[position - add].section;
                    return "0";
                }
                catch (IndexOutOfRangeException)
                {
                    return "0";
                }
            }
            public AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder onCreateHeaderViewHolder(ViewGroup parent)
            {
                View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.quote_section_header, parent, false);
                return new myViewHolderNews(view);
            }

            public void onBindHeaderViewHolder(AndroidX.RecyclerView.Widget.RecyclerView.ViewHolder holder, int position)
            {
                try
                {
                    var headerView = holder.ItemView.FindViewById<TextView>(Resource.Id.list_item_section_text);
                    headerView.Text = list[position - add].section;
                }
                catch (IndexOutOfRangeException) { }
            }

            public int getItemCount()
            {
                return ItemCount;
            }
            /// <summary>
            /// Each search starts from the full list, not the previous results. An empty string
            /// restores the full list.
            /// </summary>
            public void Search(string inputstring)
            {
                if (inputstring == "")
                    this.list = this.withoutSearchlist;
                else
                    list = Manager_Configuration.Search(this.withoutSearchlist, inputstring);
                NotifyDataSetChanged();
            }

            /// <summary>
            /// The pattern is applied as a lowercased regular expression to symbol and description,
            /// so characters such as '.' or '(' act as regex syntax. An invalid pattern makes
            /// Regex.IsMatch throw ArgumentException.
            /// </summary>
            public void Filter(string pattern)
            {
                if (pattern != "")
                {
                    var list1 = new List<Instrument>();
                    foreach (Instrument current in withoutSearchlist)
                    {
                        if (Regex.IsMatch(current.symbol.ToLower(), pattern.ToLower()) || Regex.IsMatch((current.description).ToLower(),
                               pattern.ToLower()))
                        {
                            list1.Add(current);
                        }
                    }

                    list = list1.ToArray();
                }
                else
                {
                    this.list = withoutSearchlist;
                }
                NotifyDataSetChanged();
            }


        }
    }
}
