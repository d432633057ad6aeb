// The list of analytics by one author or of one type (the first commit lacks it).
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load.Resource.Bitmap;

namespace bridarex
{
    /// <summary>
    /// Analytics of one author (extra "photo" given) or of one type (extra "img" given), by the
    /// extras "id" and "name", with the number of articles the server reports in total. Articles
    /// open over the list; "block" counts how deep such lists are nested.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.ScreenSize, LaunchMode = LaunchMode.Standard)]
    public class ListOfNewByAvtorOrTag : SwipeDismissBaseActivity, ShowNews
    {
        /// <summary>Total of the last author or type query, set by MT5Request from the reply.</summary>
        public static string total = "";
        BaseAdapterPreview adapter;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            if (Manager_Configuration.user_Settings.tema != Resource.Style.MainTheme)
                SetTheme(Manager_Configuration.user_Settings.tema);
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Activity_Preview_Avtor_Tag);
            initView();
        }

        async void initView()
        {
            ChangeSwipeControl(true, FindViewById(Resource.Id.parent_frame));
            bool byAvtor = Intent.GetStringExtra("photo") != null;
            FindViewById<TextView>(Resource.Id.title).Text = Intent.GetStringExtra("name");
            var foto = FindViewById<AppCompatImageView>(Resource.Id.foto);
            if (byAvtor)
                Glide.With(this).Load(Intent.GetStringExtra("photo")).Transform(new CircleCrop()).Placeholder(Resource.Drawable.emptyimg).Into(foto);
            else
                foto.SetImageResource(Intent.GetIntExtra("img", 0));

            string filter = (byAvtor ? "&author=" : "&type=") + Intent.GetStringExtra("id");
            MainNews[] list = null;
            await Task.Run(() => list = DownLoadService.GetAnalitika(this, 0, new CancellationToken(), "", filter));
            FindViewById<TextView>(Resource.Id.count).Text = total;
            FindViewById(Resource.Id.item_progres).Visibility = ViewStates.Gone;
            // Further pages come through the adapter, which appends sort to its query: here the filter.
            adapter = new AdapterAnalitika(this, list, "ViewedAnalitika1", Resource.Layout.analitas_item, this) { fromAvtorTag = (byte)(byAvtor ? 2 : 1), sort = filter };
            FindViewById<RecyclerView>(Resource.Id.list).SetAdapter(adapter);
        }

        public void Show(AndroidX.Fragment.App.Fragment fragment)
        {
            SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.pull_in_up, 0, 0, 0).Add(Resource.Id.full_news_container, fragment, "").AddToBackStack("view").CommitAllowingStateLoss();
        }

        public void checkViewed(string id)
        {
        }

        public void removePromoItem()
        {
            if (adapter != null)
                adapter.removePromo();
        }
    }
}
