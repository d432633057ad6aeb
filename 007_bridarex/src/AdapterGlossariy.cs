/*
 * Lists Glossary terms in a RecyclerView, narrows the list by search or regex, and shows a term's
 * description in a modal. withoutSearchlist keeps the full array. Search and Filter replace list
 * with a narrowed array, and NotifyDataSetChanged redraws from it. Binding, taps and fast-scroll
 * popup text all index list, so positions always refer to the list currently on screen.
 */
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using AndroidX.CoordinatorLayout.Widget;
using Android.Content;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using bridarex;
using System.Collections.Generic;
using AndroidX.ViewPager2.Widget;
using AndroidX.ViewPager.Widget;
using ME.Zhanghai.Android.Fastscroll;

namespace bridarex
{
    class AdapterGlossariy : RecyclerView.Adapter, IClickListener, IPopupTextProvider
    {
        /// <summary>
        /// The array currently displayed, either the full set or a filtered one.
        /// </summary>
        private Glossary[] list;
        private Context context;
        /// <summary>
        /// The unfiltered source that every search or filter starts from, so filters never stack.
        /// </summary>
        private Glossary[] withoutSearchlist;

        public override long GetItemId(int position)
        {
            return position;
        }

        public AdapterGlossariy(Context _context, Glossary[] _list)
        {
            list = _list;
            context = _context;
            withoutSearchlist = list;
        }

        public override int ItemCount
        {
            get { return list.Length; }
        }

        /// <summary>
        /// An empty string restores the full list. Any other input is matched against the full
        /// array by Manager_Configuration.Search, never against a result that is already narrowed.
        /// </summary>
        public void Search(string inputstring)
        {
            if (inputstring == "") list = withoutSearchlist;
            else list = Manager_Configuration.Search(withoutSearchlist, inputstring);
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Keeps the terms whose name matches the pattern anywhere, since Regex.IsMatch is not
        /// anchored. A pattern that is not a valid regex makes Regex throw ArgumentException.
        /// </summary>
        public void Filter(string pattern)
        {
            if (pattern != "")
            {
                List<Glossary> arr = new List<Glossary>();
                foreach (Glossary element in withoutSearchlist)
                {
                    if (System.Text.RegularExpressions.Regex.IsMatch(element.name, pattern))
                    {
                        arr.Add(element);
                    }
                }

                list = arr.ToArray();
            }
            else
                list = withoutSearchlist;

            NotifyDataSetChanged();
        }

        /// <summary>
        /// Reads list at the tapped position, so it shows the term as it appears in the filtered
        /// list. The context must be a SwipeDismissBaseActivity, which hosts the modal through
        /// createModalView.
        /// </summary>
        public void onClick(View view, int position)
        {
            View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.item_glossary_pagedialogs, null, false);
            itemView.FindViewById<TextView>(Resource.Id.glossary_dialph_name)!.Text = list[position].name;
            itemView.FindViewById<TextView>(Resource.Id.glossary_dialph_description)!.Text = list[position].desc;

            ((context as SwipeDismissBaseActivity)!).createModalView(itemView as CoordinatorLayout, null);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            View view = holder.ItemView;
            Glossary item = list[position];

            view.FindViewById<TextView>(Resource.Id.glossary_name)!.Text = item.name;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(context)!.Inflate(Resource.Layout.item_glossariy, parent, false);
            return new myViewHolderNews(itemView, this);
        }

        /// <summary>
        /// Gives the fast-scroll popup the first character of the name, so every name must have at
        /// least one character.
        /// </summary>
        public string GetPopupText(int position)
        {
            return list[position].name.Substring(0, 1);
        }
    }
}
