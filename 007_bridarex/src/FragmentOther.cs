/*
 * Shows a fragment with a toolbar, a divided list of the entries in the others string array, and a
 * button that opens the lessons list. The list and button are wired in OnViewCreated, after the
 * layout exists, because they look views up through View. The button sets the shared
 * HomeWindow.block_open_view_activity flag before starting ListOfLessons with request code 4.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.AppCompat.Widget;
using AndroidX.CardView.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using AndroidX.Lifecycle;
using Android.Icu.Lang;
using bridarex.Lessons;

namespace bridarex
{
    class FragmentOther : Fragment
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle? savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.fragment_other, container, false)!;
        }

        public override void OnViewCreated(View view, Bundle? savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            initView();
        }
        private void initView()
        {
            // Forces a white title regardless of theme.
            View.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar)!.SetTitleTextColor((int)Color.White);

            RecyclerView ListView = View.FindViewById<RecyclerView>(Resource.Id.items)!;
            // A vertical divider using the grey_divider_list drawable appears between list rows.
            DividerItemDecoration itemDecorator = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
            itemDecorator.Drawable = ContextCompat.GetDrawable(Activity!, Resource.Drawable.grey_divider_list)!;
            ListView.AddItemDecoration(itemDecorator);
            AdapterOther adapter = new(Activity!, Resources!.GetStringArray(Resource.Array.others));
            ListView.SetAdapter(adapter);

            View.FindViewById(Resource.Id.simmple_browser)!.Click += delegate
            {
                // Sets the shared guard flag without checking it first, unlike the book adapter's
                // tap handler.
                HomeWindow.block_open_view_activity = true;
                Intent intent = new Intent(Activity, typeof(ListOfLessons));
                Activity!.StartActivityForResult(intent, 4);
                Activity!.OverridePendingTransition(Resource.Animation.card_view_activity_open, 0);
            };
        }


        /// <summary>
        /// Android recreates fragments through the public parameterless constructor, so it has to
        /// exist.
        /// </summary>
        public FragmentOther()
        {
        }
    }
}
