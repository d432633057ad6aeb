// The country list of the open-account form (the first commit lacks it).
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;

namespace bridarex.OpenAcc
{
    /// <summary>
    /// Rows of flag, name and phone code; the phone code view carries the country's locale in its
    /// Tag, which the listener reads back. Search narrows the rows to names containing the text.
    /// The row of the detected country (the given position in the full list) is marked selected.
    /// </summary>
    public class CountryAdapter : RecyclerView.Adapter
    {
        readonly Context context;
        readonly CountryNumber[] all;
        readonly CountryNumber selected;
        readonly IClickListener listener;
        CountryNumber[] list;

        public CountryAdapter(Context context, int selectedPosition, CountryNumber[] list, IClickListener listener)
        {
            this.context = context;
            this.listener = listener;
            all = this.list = list;
            selected = list.Length > selectedPosition ? list[selectedPosition] : null;
        }

        public override int ItemCount => list.Length;

        public void Search(string text)
        {
            list = Manager_Configuration.Search(all, text);
            NotifyDataSetChanged();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var row = holder.ItemView;
            var country = list[position];
            row.FindViewById<TextView>(Resource.Id.main_input_select_tx).Text = country.name;
            var phone = row.FindViewById<TextView>(Resource.Id.main_input_select_tx_phone);
            phone.Text = country.phone_code;
            phone.Tag = country.locale;
            Glide.With(context).Load(country.flag_circle).Into(row.FindViewById<ImageView>(Resource.Id.img_flag));
            row.Selected = country == selected;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new myViewHolderNews(LayoutInflater.From(context).Inflate(Resource.Layout.Item_Country_Registration, parent, false), listener);
        }
    }
}
