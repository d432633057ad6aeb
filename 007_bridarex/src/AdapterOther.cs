/*
 * Shows a fixed menu list in a RecyclerView, where each row gets an icon and a string tag by
 * position and its title from the supplied array. Each row's click handler reads that tag back to
 * pick an Activity type. It starts that Activity for result, guarded by the static
 * HomeWindow.block_open_view_activity flag. Binding has to run before a click means anything,
 * because the tag is the only link between a row's position and its target screen.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Java.Lang;
using Orientation = Android.Widget.Orientation;

namespace bridarex;

internal class AdapterOther : RecyclerView.Adapter
{
    /// <summary>
    /// Must be an Activity, because the click handler casts it to start the new screen and set the
    /// transition.
    /// </summary>
    private Context context;
    private string[] list;

    public AdapterOther(Context context, string[] list)
    {
        this.context = context;
        this.list = list;
    }


    /// <summary>
    /// Row count follows the array, but only positions 0 to 6 set an icon and tag; with no default
    /// case, any later row keeps whatever icon and tag its recycled view last had.
    /// </summary>
    public override int ItemCount => list.Length;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        var view = holder.ItemView;
        // The tag written here is what the click handler later switches on, so each tag must match
        // a case string there.
        switch (position)
        {
            case 0:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_chasi);
                view.Tag = "chasi";
                break;
            case 1:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_konverter);
                view.Tag = "konverter";
                break;
            case 2:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_rates);
                view.Tag = "rates";
                break;
            case 3:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_gloss);
                view.Tag = "gloss";
                break;
            case 4:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_knigi);
                view.Tag = "knigi";
                break;
            case 5:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_menu_podpiska);
                view.Tag = "podpiski";
                break;
            case 6:
                view.FindViewById<ImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.settings);
                view.Tag = "nastr";
                break;
        }

        view.FindViewById<TextView>(Resource.Id.title).Text = list[position];
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        View itemView = null;

        // attachToRoot is false because the RecyclerView adds the row to the parent itself.
        itemView = LayoutInflater.From(context).Inflate(Resource.Layout.list_other_operation, parent, false);
        // The lambda captures itemView and reads its tag at click time, so a recycled row opens
        // the screen for its current position.
        return new myViewHolderNews(itemView, new ClickListener(() =>
        {
            if (!HomeWindow.block_open_view_activity)
            {
                System.Type type = null;
                // A null tag becomes an empty string, which matches no case and leaves type null.
                switch (itemView.Tag?.ToString() ?? "")
                {
                    case "lesso":
                        type = typeof(Lessons.ListOfLessons);
                        break;
                    case "chasi":
                        type = typeof(ForexWatchList);
                        break;
                    case "konverter":
                        type = typeof(ConverterView);
                        break;
                    case "gloss":
                        type = typeof(GlossaryView);
                        break;
                    case "knigi":
                        type = typeof(ListOfBooks);
                        break;
                    case "rates":
                        type = typeof(ListOfBankRates);
                        break;
                    case "podpiski":
                        type = typeof(ListOfSubscribe);
                        break;
                    case "nastr":
                        type = typeof(Settings.BaseSettingsView);
                        break;
                }

                // The flag is raised before launching so that repeated taps are ignored until
                // something clears it again.
                HomeWindow.block_open_view_activity = true;
                // Request code 4 is what the calling Activity receives in its result callback; the
                // new screen slides in from the bottom.
                var intent1 = new Intent(context, type);
                (context as Android.App.Activity).StartActivityForResult(intent1, 4);
                (context as Android.App.Activity).OverridePendingTransition(Resource.Animation.slide_in_bottom, 0);
            }
        }));
    }

    /// <summary>
    /// Every position yields 2, so all rows share one view type and one layout.
    /// </summary>
    public override int GetItemViewType(int position)
    {
        return position switch
        {
            5 => 2,
            _ => 2
        };
    }
}
