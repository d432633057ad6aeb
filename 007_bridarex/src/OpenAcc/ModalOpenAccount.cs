// The "open an account" promo sheet (the first commit lacks it).
using Android.App;
using Android.Content;
using Android.Views;

namespace bridarex.OpenAcc
{
    /// <summary>
    /// Wires a promo sheet that the caller has inflated and shown: its open_account view closes
    /// the sheet and opens PersonalDataInputForOpenAccount.
    /// </summary>
    public class ModalOpenAccount
    {
        public void initModalView(Activity activity, View view)
        {
            view.FindViewById(Resource.Id.open_account).Click += delegate
            {
                (activity as SwipeDismissBaseActivity)?.closeModalView();
                HomeWindow.block_open_view_activity = true;
                activity.StartActivity(new Intent(activity, typeof(PersonalDataInputForOpenAccount)));
                activity.OverridePendingTransition(Resource.Animation.slide_in_right, 0);
            };
        }
    }
}
