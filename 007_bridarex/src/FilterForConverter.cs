/*
 * Lets the user pick the currency for one side of the converter and sends the pick back. OnCreate
 * decides which side it serves from the extra that is present, builds one row per currency from
 * two parallel static arrays plus the Currency string array, and checks the current choice. A row
 * tap stores the row position in result and closes through CloseActivity, which the back button
 * also uses.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;

namespace bridarex
{
    /// <summary>
    /// The converter's currency picker. It is started with "first" or "second" holding the current
    /// choice plus one, and answers under the same key with the chosen position in ConverterView's
    /// list: BTC, then the Currency array (AUD … ZAR).
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart")]
    public class FilterForConverter : SwipeDismissBaseActivity, IClickListener
    {
        /// <summary>
        /// symbols and flags are parallel: index i names and flags the same currency, so a currency
        /// added to one must be added to the other at the same index and to Currency.
        /// </summary>
        static readonly string[] symbols = { "BTC", "AUD", "CAD", "CHF", "CZK", "DKK", "EUR", "GBP", "HKD", "HUF", "INR", "JPY", "MXN", "NOK", "NZD", "PLN", "RUR", "SEK", "SGD", "USD", "ZAR" };
        static readonly int[] flags = { Resource.Drawable.flag_BTC, Resource.Drawable.flag_AUD, Resource.Drawable.flag_CAD, Resource.Drawable.flag_CHF, Resource.Drawable.flag_CZK, Resource.Drawable.flag_DKK, Resource.Drawable.flag_EUR, Resource.Drawable.flag_GBP, Resource.Drawable.flag_HKD, Resource.Drawable.flag_HUF, Resource.Drawable.flag_INR, Resource.Drawable.flag_JPY, Resource.Drawable.flag_MXN, Resource.Drawable.flag_NOK, Resource.Drawable.flag_NZD, Resource.Drawable.flag_PLN, Resource.Drawable.flag_RUR, Resource.Drawable.flag_SEK, Resource.Drawable.flag_SGD, Resource.Drawable.flag_USD, Resource.Drawable.flag_ZAR };
        string key;
        Intent result;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Choose_Instrument);
            ChangeSwipeControl(true, FindViewById(Resource.Id.swipe_control));
            // "first" is chosen when that extra holds anything other than -1. Otherwise "second"
            // is assumed, even when that extra is missing too.
            key = Intent.GetIntExtra("first", -1) != -1 ? "first" : "second";
            var desc = Resources.GetStringArray(Resource.Array.Currency);
            var list = new Konverter[symbols.Length];
            for (int i = 0; i < list.Length; i++)
                list[i] = new Konverter { symbol = symbols[i], id_flag = flags[i], desc = i == 0 ? "Bitcoin" : desc[i - 1] };
            // The incoming value is the choice plus one, so one is subtracted to find the row to
            // check. An extra of 7 checks row 6, EUR, and a missing extra gives -1, which checks
            // no row.
            FindViewById<RecyclerView>(Resource.Id.recyclerViewVolumes).SetAdapter(new AdapterCurrencies(list, Intent.GetIntExtra(key, 0) - 1, this));
        }

        public void onClick(View view, int position)
        {
            result = new Intent();
            // The answer is the plain row position, not plus one: picking EUR returns 6 under the
            // same key.
            result.PutExtra(key, position);
            CloseActivity();
        }

        /// <summary>Without a choice no data is returned, so the converter keeps its currencies.</summary>
        public override void CloseActivity()
        {
            // result is set only by a row tap.
            if (result != null)
                SetResult(Result.Ok, result);
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false);
            Finish();
        }

        public override void OnBackPressed()
        {
            CloseActivity();
        }

        /// <summary>
        /// Each row's holder is a myViewHolderNews built with the activity as its IClickListener.
        /// </summary>
        class AdapterCurrencies : RecyclerView.Adapter
        {
            readonly Konverter[] list;
            readonly int selected;
            readonly IClickListener listener;

            public AdapterCurrencies(Konverter[] list, int selected, IClickListener listener)
            {
                this.list = list;
                this.selected = selected;
                this.listener = listener;
            }

            public override int ItemCount => list.Length;

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                return new myViewHolderNews(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Item_Dialog_Konverter, parent, false), listener);
            }

            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                var v = holder.ItemView;
                v.FindViewById<AppCompatImageView>(Resource.Id.img_flag).SetImageResource(list[position].id_flag);
                v.FindViewById<TextView>(Resource.Id.txt_pair).Text = list[position].symbol;
                v.FindViewById<TextView>(Resource.Id.txt_desc).Text = list[position].desc;
                // Only the row equal to selected shows the check; a selected of -1 matches none.
                v.FindViewById(Resource.Id.check).Visibility = position == selected ? ViewStates.Visible : ViewStates.Gone;
            }
        }
    }
}
