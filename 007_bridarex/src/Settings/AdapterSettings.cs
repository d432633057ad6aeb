/*
 * Supplies the rows of a single-choice list. Each row shows one string from the given array next
 * to a radio button. Only the row whose index equals the preselected position is shown checked,
 * and that row's view is kept in a public field.
 */
using Android.Content;
using Android.Widget;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content.Resources;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;

namespace bridarex.Settings

{
    class AdapterSettings : BaseAdapter<string>
    {
        public View lastview;
        private Context mContext;
        public int mposition;
        public string[] list;
        /// <summary>
        /// _mposition is the preselected index. A value outside 0..Count-1 matches no row, so every
        /// radio button stays unchecked.
        /// </summary>
        public AdapterSettings(Context c, string[] items, int _mposition)
        {
            mposition = _mposition;
            mContext = c;
            list = items;
        }
        

        public override string this[int position]
        {
            get
            {
                return list[position];
            }
        }
        public override int Count
        {
            get
            {
                return list.Length;
            }
        }


        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// convertView is reused when the list passes one back, and the layout is inflated only
        /// when it is null.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.From(mContext).Inflate(Resource.Layout.choice_2_filter_languages_setting_view, null, false);
            }
            convertView.FindViewById<TextView>(Resource.Id._choice_2_filter_languages_setting_title).Text = list[position];
            // Recycled rows carry their old checked state, so the else branch has to clear it. For
            // example, with mposition 2, only row 2 is checked and it becomes lastview.
            if (mposition == position)
            {
                lastview = convertView;
                convertView.FindViewById<RadioButton>(Resource.Id._window_choice_1_filter_Forex_model_select_RB).Checked = true;
            }
            else
            {
                convertView.FindViewById<RadioButton>(Resource.Id._window_choice_1_filter_Forex_model_select_RB).Checked = false;
            }
            return convertView;
        }

    }
}
