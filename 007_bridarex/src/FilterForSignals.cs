/*
 * Shows a checkable list of signal instruments and saves the chosen names as a string set. The
 * preference key for that set comes from the pref_string intent extra. AdapterSpinerSignal loads
 * the instrument list and the current selection from shared preferences. For the selectedsignals
 * key only, it seeds a default selection when the stored set is empty. Row taps reach onClick,
 * which flips the row's checkbox, updates the adapter's selection list and writes it back.
 * CloseActivity returns whether any tap happened.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using Java.Interop;

namespace bridarex;

[Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
public class FilterForSignals : SwipeDismissBaseActivity, IClickListener
{
    /// <summary>
    /// This key names the string set that is read and written; the value "selectedsignals" also
    /// turns on default seeding and keeps the layout's own header text.
    /// </summary>
    public string pref_string;
    bool is_change = false;
    AdapterSpinerSignal adapter;

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        if (Manager_Configuration.user_Settings.tema != Resource.Style.style_view_activity_standart)
        {
            SetTheme(Manager_Configuration.user_Settings.tema);
        }

        base.OnCreate(savedInstanceState);


        SetContentView(Resource.Layout.SortPattern1);
        pref_string = Intent.GetStringExtra("pref_string");
        initView();
    }

    async void initView()
    {
        try
        {
            var glossariy = FindViewById<RecyclerView>(Resource.Id.victory_pager);

            // The scroll listener is given the header view, which doubles as the title text set
            // below.
            glossariy.AddOnScrollListener(new scrollListener(FindViewById(Resource.Id.victory_tablayout)));
            ChangeSwipeControl(true, FindViewById(Resource.Id.main_container));
            // Any key other than selectedsignals replaces the header text with the all_text
            // string.
            if (pref_string != "selectedsignals")
                FindViewById<TextView>(Resource.Id.victory_tablayout).Text = Resources.GetString(Resource.String.all_text);

            // The adapter gets this activity both as its context and as the click listener that
            // receives row taps.
            adapter = new(this, pref_string, this);


            glossariy.SetAdapter(adapter);

            // Waits a few milliseconds on a pool thread, then resumes here to show the list.
            await Task.Run(() => System.Threading.Thread.Sleep(5));
            glossariy.Visibility = ViewStates.Visible;
            glossariy.Alpha = 1f;
        }
        catch (Java.Lang.NullPointerException)
        {
        }
        catch (System.NullReferenceException)
        {
        }
    }
    public override void CloseActivity()
    {
        Intent intent = new Intent();
        intent.PutExtra("is_change", is_change);
        SetResult(Result.Ok, intent);
        HomeWindow.block_open_view_activity = false;
        ChangeSwipeControl(false);
        Finish();
    }

    public override void OnBackPressed()
    {
        CloseActivity();
    }



    /// <summary>
    /// Toggles by the checkbox's current state: a checked row removes the item's name and an
    /// unchecked row adds it. The whole list is then saved under pref_string. For example, tapping
    /// an unchecked EURUSD row adds "EURUSD", checks the box and stores the set.
    /// </summary>
    public void onClick(View view, int position)
    {
        var checkbox = view.FindViewById<CheckBox>(Resource.Id.kotirovki_textName);
        if (checkbox.Checked)
        {
            is_change = true;
            adapter.selectedsignals.Remove(adapter.list[position].name);
            checkbox.Checked = false;
        }
        else
        {
            is_change = true;
            adapter.selectedsignals.Add(adapter.list[position].name);
            checkbox.Checked = true;
        }
        var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(this);

        var editor_preferencies = preferencies.Edit();
        editor_preferencies.PutStringSet(pref_string, adapter.selectedsignals);
        editor_preferencies.Apply();
    }
}

class AdapterSpinerSignal : RecyclerView.Adapter
{
    Context mContext;
    /// <summary>
    /// Chosen names, matched against InstumentSignal.name during binding and edited by the
    /// activity's onClick.
    /// </summary>
    public List<string> selectedsignals;



    public InstumentSignal[] list;
    public IClickListener clicklistener;
    public AdapterSpinerSignal(Context c, string pref_string, IClickListener clicklistener)
    {
        this.clicklistener = clicklistener;
        mContext = c;
        var preferencies = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(c);

        // The instrument list is the JSON array stored as instrumentsignal, or the bundled
        // resource string when none is stored.
        list = JArray.Parse(preferencies.GetString("instrumentsignal", mContext.GetString(Resource.String.instrumentsignal))).ToObject<InstumentSignal[]>();
        selectedsignals = preferencies.GetStringSet(pref_string, new List<string>(0)).ToList();

        // Only the selectedsignals key is seeded: an empty set is replaced in memory by the
        // default list, which is also written to preferences. Other keys stay empty.
        if (selectedsignals.Count == 0 && pref_string == "selectedsignals")
        {
            selectedsignals = new List<string>
                {
                    "CADCHF",
                    "CADJPY",
                    "EURCAD",
                    "EURGBP",
                    "EURNZD",
                    "EURRUR",
                    "GBPAUD",
                    "GBPCAD",
                    "GBPCHF",
                    "GBPNZD",
                    "GBPJPY",
                    "NZDCAD",
                    "NZDCHF",
                    "NZDJPY",
                    "USDCAD",
                    "USDRUR",
                    "USDNOK",
                    "USDDKK",
                    "AUDCAD",
                    "EURUSD",
                    "GBPUSD",
                    "EURAUD",
                    "EURJPY",
                    "USDJPY",
                    "AUDJPY",
                    "EURCHF",
                    "USDCHF",
                    "CHFJPY",
                    "AUDCHF",
                    "NZDUSD",
                    "AUDNZD",
                    "AUDUSD",
                    "USDSEK",
                    "NZDUSD",
                    "#Bitcoin"
                    };
            var editor_preferencies = preferencies.Edit();
            editor_preferencies.PutStringSet("selectedsignals", ["CADCHF", "CADJPY", "EURCAD", "EURGBP", "EURNZD", "EURRUR", "GBPAUD", "GBPCAD", "GBPCHF", "GBPNZD", "GBPJPY", "NZDCAD", "NZDCHF", "NZDJPY", "USDCAD", "USDRUR", "USDNOK", "USDDKK", "AUDCAD", "EURUSD", "GBPUSD", "EURAUD", "EURJPY", "USDJPY", "AUDJPY", "EURCHF", "USDCHF", "CHFJPY", "AUDCHF", "NZDUSD", "AUDNZD", "AUDUSD", "USDSEK", "NZDUSD", "#Bitcoin"]);
            editor_preferencies.Apply();
        }
    }

    public override int ItemCount => list.Length;


    /// <summary>
    /// The item id is simply the row position.
    /// </summary>
    public override long GetItemId(int position)
    {
        return position;
    }

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var view = holder.ItemView;
        var item = list[position];
        // The checkbox is cleared first because recycled rows keep their previous state; it is
        // checked again below only when the name is in selectedsignals.
        view.FindViewById<CheckBox>(Resource.Id.kotirovki_textName).Checked = false;


        // SetFlag returns a tuple: Item1 is the main image resource, Item2 is a small-image
        // resource or a code, and Item3 is the displayed name.
        var flag = Manager_Configuration.SetFlag(item.name, "", mContext, "");
        view.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flagImage).SetImageResource(flag.Item1);

        // The width is reset to flag_width on every bind, because an earlier bind with code -1 may
        // have made this recycled view square.
        var layoutParams = view.FindViewById(Resource.Id.flagImage2).LayoutParameters;
        layoutParams.Width = (int)mContext.Resources.GetDimension(Resource.Dimension.flag_width);
        view.FindViewById(Resource.Id.flagImage2).LayoutParameters = layoutParams;
        // An Item2 of 0 blanks the small image and -1 makes flagImage2 as wide as it is tall; any
        // other value is used as the small image's drawable.
        if (flag.Item2 == 0)
            view.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flagImage_small).SetImageResource(Resource.Drawable.tranparent_drawble);
        else if (flag.Item2 == -1)
        {
            layoutParams = view.FindViewById(Resource.Id.flagImage2).LayoutParameters;
            layoutParams.Width = layoutParams.Height;
            view.FindViewById(Resource.Id.flagImage2).LayoutParameters = layoutParams;
        }
        else
            view.FindViewById<AndroidX.AppCompat.Widget.AppCompatImageView>(Resource.Id.flagImage_small).SetImageResource(flag.Item2);


        view.FindViewById<TextView>(Resource.Id.textName).Text = flag.Item3;
        view.FindViewById<TextView>(Resource.Id.textnote).Text = item.description;
        // The row is checked when its name matches any selected name exactly; the loop stops at
        // the first match.
        foreach (var user in selectedsignals)
        {
            if (user == item.name)
            {
                view.FindViewById<CheckBox>(Resource.Id.kotirovki_textName).Checked = true;
                break;
            }
        }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        // The row is inflated against the parent without attaching, since RecyclerView adds it
        // itself; the holder carries the click listener to the activity.
        var itemClient = LayoutInflater.From(mContext).Inflate(Resource.Layout.personal_data_check, parent, false);
        return new myViewHolderNews(itemClient, clicklistener);
    }
}
/// <summary>
/// Shape of each element in the instrumentsignal JSON array: name is the selection key and
/// description is the row's subtitle.
/// </summary>
class InstumentSignal
{
    public string name;
    public string description;
}
