/*
 * Runs a multiple-choice quiz that arrives as a JSON array in the "test" intent extra. Each
 * question has a "name" and an "answers" array of objects with "name" and "right". Each answer is
 * flattened into a "name:right:question" string, and those strings are shown in an AdapterTests
 * list. Picking an item calls setAnswer, which stores that string in answers at test_numer. The
 * Next and Back click handlers reload the list for the new index and re-check any stored choice.
 * Past the last question, the activity scores the stored strings, saves the result to default
 * shared preferences and swaps in an AdapterResults list.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using Newtonsoft.Json.Linq;
using System;
using Color = Android.Graphics.Color;
using View = Android.Views.View;

namespace bridarex.Lessons;
/// <summary>
/// Orientation, screen size and keyboard changes are in ConfigurationChanges, so rotation does not recreate the
/// activity and test_numer and answers keep their values.
/// </summary>
[Activity(Theme = "@style/style_view_activity_standart",
        LaunchMode = Android.Content.PM.LaunchMode.Standard,
        WindowSoftInputMode = SoftInput.AdjustPan,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize |
            Android.Content.PM.ConfigChanges.Orientation |
            Android.Content.PM.ConfigChanges.Keyboard)]
public class TestingForLesson : SwipeDismissBaseActivity
{
    /// <summary>
    /// Parsed question array. It is indexed by test_numer and stays the same after OnCreate.
    /// </summary>
    private JArray tests;
    /// <summary>
    /// One slot per question, holding the chosen answer string in "name:right:question" form. A
    /// slot stays null until that question is answered.
    /// </summary>
    private string[] answers;
    /// <summary>
    /// Zero-based index of the question on screen. The Next handler raises it only while it is
    /// below answers.Length - 1.
    /// </summary>
    private byte test_numer = 0;

    AdapterTests adapter;
    protected override void OnCreate(Bundle savedInstanceState)
    {
        // The user theme is applied before base.OnCreate and SetContentView, so the layout
        // inflates with it.
        if (Manager_Configuration.user_Settings.tema != Resource.Style.Theme)
            SetTheme(Manager_Configuration.user_Settings.tema);
        base.OnCreate(savedInstanceState);
        SetContentView(Resource.Layout.dialog_testing);
        initView();
    }

    private void initView()
    {
        // A null reference anywhere in setup is caught below and ignored, so initialisation stops
        // part way and leaves whatever was already built on screen.
        try
        {

            // Swipe control is turned on for the scroll view here and turned off again in
            // CloseActivity.
            ChangeSwipeControl(true, FindViewById(Resource.Id.scroll));
            string text = Resources.GetString(Resource.String.test_name);
            // Keeps the first character as it is and lowercases the rest, so "TEST NAME" becomes
            // "Test name".
            FindViewById<TextView>(Resource.Id.description).Text = text.Substring(0, 1) + text.ToLower().Substring(1, text.Length - 1);
            string[] current_test = null;
            string header = "";

            string strTest = Intent.GetStringExtra("test");
            tests = JArray.Parse(strTest);
            // Sized to the question count. answers.Length is used from here on as the total in the
            // "n of N" header and as the bound for navigation.
            answers = new string[tests.Count];
            header = tests[test_numer]["name"]?.ToString() ?? "";
            var all_answers = (JArray)tests[test_numer]["answers"];
            current_test = new string[all_answers.Count];
            for (int i = 0; i < all_answers.Count; i++)
                current_test[i] = all_answers[i]["name"]?.ToString() + ":" + all_answers[i]["right"]?.ToString() + ":" + header;

            // The next question's name is shown in name_nextTest only when a next question exists.
            if (test_numer + 1 < tests.Count)
                FindViewById<TextView>(Resource.Id.name_nextTest).Text = tests[test_numer + 1]["name"]?.ToString() ?? "";

            FindViewById<TextView>(Resource.Id.header).Text = (test_numer + 1).ToString() + " " + Resources.GetString(Resource.String.of) + " " + answers.Length.ToString();
            FindViewById<TextView>(Resource.Id.desc_venture).Text = header;

            var rec = FindViewById<RecyclerView>(Resource.Id.rec);
            DividerItemDecoration dc = new DividerItemDecoration(this, DividerItemDecoration.Vertical);
            dc.Drawable = ContextCompat.GetDrawable(this, Resource.Drawable.decorator_golden_line);
            rec.AddItemDecoration(dc);

            adapter = new AdapterTests(this, current_test, "");
            rec.SetAdapter(adapter);

            // Both Next buttons stay hidden until an answer is picked through setAnswer. Both Back
            // buttons stay hidden while the first question is on screen.
            FindViewById(Resource.Id.progress).Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.NextTest).Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.NextTest2).Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.left).Visibility = ViewStates.Gone;
            FindViewById<View>(Resource.Id.left2).Visibility = ViewStates.Gone;

            FindViewById<View>(Resource.Id.NextTest).Click += (os, e) =>
            {
                // Leaving question 0 is the first moment going back makes sense, so the Back
                // buttons appear here.
                if (test_numer == 0)
                {
                    FindViewById<View>(Resource.Id.left).Visibility = ViewStates.Visible;
                    FindViewById<View>(Resource.Id.left2).Visibility = ViewStates.Visible;
                }
                if (test_numer < answers.Length - 1)
                {
                    test_numer++;
                    if (test_numer + 1 < tests.Count)
                        FindViewById<TextView>(Resource.Id.name_nextTest).Text = tests[test_numer + 1]["name"]?.ToString() ?? "";
                    header = tests[test_numer]["name"]?.ToString() ?? "";
                    FindViewById<TextView>(Resource.Id.desc_venture).Text = header;
                    all_answers = (JArray)tests[test_numer]["answers"];
                    current_test = new string[all_answers.Count];
                    for (int i = 0; i < all_answers.Count; i++)
                        current_test[i] = all_answers[i]["name"]?.ToString() + ":" + all_answers[i]["right"]?.ToString() + ":" + header;
                    // The stored choice for the new question is passed in, so a question answered
                    // earlier shows its checkbox ticked again.
                    adapter.NotifyDataSetChanged(current_test, answers[test_numer]);
                    // On the last question the next-name label shows the "end" string instead of a
                    // question name.
                    if (test_numer == answers.Length - 1)
                        FindViewById<TextView>(Resource.Id.name_nextTest).Text = Resources.GetString(Resource.String.end);
                    FindViewById<TextView>(Resource.Id.header).Text = (1 + test_numer).ToString() + " " + Resources.GetString(Resource.String.of) + " " + answers.Length.ToString();
                    // When the new question has no answer yet, Next is hidden again until the user
                    // picks one.
                    if (answers[test_numer] == null)
                    {
                        FindViewById(Resource.Id.NextTest).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.NextTest2).Visibility = ViewStates.Gone;
                    }
                }
                else
                {
                    // The result_test label acts as a marker that scoring has already run, so a
                    // repeated tap does not score twice.
                    if (FindViewById<TextView>(Resource.Id.name_nextTest).Text != Resources.GetString(Resource.String.result_test))
                    {
                        FindViewById(Resource.Id.NextTest).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.NextTest2).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.left).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.left2).Visibility = ViewStates.Gone;
                        FindViewById<TextView>(Resource.Id.name_nextTest).Text = Resources.GetString(Resource.String.result_test);
                        // k counts correct answers. It is a float so that k / answers.Length
                        // divides as a fraction.
                        float k = 0;
                        for (int i = 0; i < answers.Length; i++)
                            try
                            {
                                // An entry counts as correct when its second field is "1".
                                // Splitting a null slot throws, and the catch below handles it.
                                if (answers[i].Split(":")[1] == "1")
                                    k++;
                            }
                            catch (System.NullReferenceException)
                            {
                                // An unanswered question is replaced with a placeholder whose
                                // second field is "0". It scores as wrong and still splits cleanly
                                // in AdapterResults.
                                answers[i] = "error:0:error";
                            }
                        string text_result = Resources.GetString(Resource.String.test_bad);
                        string total_test_res = "0%";
                        Color colorText = new Color(ContextCompat.GetColor(this, Resource.Color._primary_dark));
                        // When nothing is correct, the defaults stay: "0%", the test_bad text and
                        // the dark colour.
                        if (k > 0)
                        {
                            // Percentage rounded to a whole number. Three of four gives 75, and
                            // two of three gives 66.666… which rounds to 67; both are above 65 and
                            // count as good. Two of four gives 50 and stays bad.
                            double result = Math.Round((double)(k / answers.Length * 100f));
                            if (result > 65)
                            {
                                colorText = new Color(ContextCompat.GetColor(this, Resource.Color.gray_strong));
                                text_result = Resources.GetString(Resource.String.test_good);
                            }
                            total_test_res = result.ToString() + "%";
                        }
                        FindViewById<TextView>(Resource.Id.desc_venture).Text = Resources.GetString(Resource.String.best_result);

                        string tag = Intent.GetStringExtra("name_test");
                        // Saved under the key name_test + "TEST" as the percentage, a space and
                        // the verdict text, for example "75% " followed by the good text.
                        PreferenceManager.GetDefaultSharedPreferences(this).Edit().PutString(tag + "TEST", total_test_res + " " + text_result).Apply();

                        TextView res1 = FindViewById<TextView>(Resource.Id.header);
                        res1.Text = total_test_res;
                        res1.SetTextColor(colorText);
                        TextView res2 = FindViewById<TextView>(Resource.Id.name_nextTest);
                        res2.Text = text_result;
                        res2.SetTextColor(colorText);
                        // The answer list is replaced with a results list over answers, one row
                        // per question.
                        rec.SetAdapter(new AdapterResults(this, answers));
                    }
                }
            };
            // Back moves to the previous question and rebuilds its entries the same way as Next. A
            // null reference closes the activity.
            FindViewById(Resource.Id.left).Click += (object so, EventArgs e) =>
            {
                try
                {
                    test_numer--;
                    if (test_numer < answers.Length - 1)
                    {
                        // The question being left becomes the "next" name again.
                        FindViewById<TextView>(Resource.Id.name_nextTest).Text = tests[test_numer + 1]["name"]?.ToString() ?? "";
                        header = tests[test_numer]["name"]?.ToString() ?? "";
                        FindViewById<TextView>(Resource.Id.desc_venture).Text = header;
                        all_answers = (JArray)tests[test_numer]["answers"];
                        current_test = new string[all_answers.Count];
                        for (int i = 0; i < all_answers.Count; i++)
                            current_test[i] = all_answers[i]["name"]?.ToString() + ":" + all_answers[i]["right"]?.ToString() + ":" + header;
                        adapter.NotifyDataSetChanged(current_test, answers[test_numer]);
                        if (test_numer == answers.Length - 1)
                            ((TextView)so).Text = Resources.GetString(Resource.String.end);
                        else
                            FindViewById<TextView>(Resource.Id.header).Text = (1 + test_numer).ToString() + " " + Resources.GetString(Resource.String.of) + " " + answers.Length.ToString();
                    }
                    // Back to the first question, so the Back buttons hide again.
                    if (test_numer == 0)
                    {
                        FindViewById(Resource.Id.left).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.left2).Visibility = ViewStates.Gone;
                    }
                    // Next is always shown after going back.
                    FindViewById(Resource.Id.NextTest).Visibility = ViewStates.Visible;
                    FindViewById(Resource.Id.NextTest2).Visibility = ViewStates.Visible;
                }
                catch (Java.Lang.NullPointerException)
                {
                    OnBackPressed();
                }
                catch (System.NullReferenceException)
                {
                    OnBackPressed();
                }
            };
        }
        catch (Java.Lang.NullPointerException)
        {
        }
        catch (System.NullReferenceException)
        {
        }
    }
    /// <summary>
    /// Called by AdapterTests when an item is clicked. It records the chosen entry for the question
    /// on screen and reveals Next, which is how a question becomes passable.
    /// </summary>
    public void setAnswer(string s)
    {
        FindViewById(Resource.Id.NextTest).Visibility = ViewStates.Visible;
        FindViewById(Resource.Id.NextTest2).Visibility = ViewStates.Visible;
        answers[test_numer] = s;
    }

    /// <summary>
    /// Clears the HomeWindow flag and turns off swipe control before finishing. OnBackPressed
    /// routes through here, so every close path does the same cleanup.
    /// </summary>
    public override void CloseActivity()
    {
        HomeWindow.block_open_view_activity = false;
        ChangeSwipeControl(false, null);
        Finish();
    }
    public override void OnBackPressed()
    {
        CloseActivity();
    }

    /// <summary>
    /// Answer list for one question. It keeps the stored choice and the currently checked row view
    /// so that only one checkbox is ticked at a time.
    /// </summary>
    private class AdapterTests : RecyclerView.Adapter, IClickListener
    {
        private Context context;
        private string[] list;
        /// <summary>
        /// Row view whose checkbox is currently ticked. onClick unticks it before ticking a new
        /// one.
        /// </summary>
        private View old_view;
        private string old_answer;
        public AdapterTests(Context c, string[] list, string old_answer)
        {
            context = c;
            this.list = list;
            // A null choice becomes an empty string, so no entry matches and nothing starts
            // checked.
            if (old_answer == null)
                old_answer = "";
            this.old_answer = old_answer;
        }
        /// <summary>
        /// Swaps in the entries and the stored choice for another question and redraws. Here
        /// old_answer may be null, which matches no entry.
        /// </summary>
        public void NotifyDataSetChanged(string[] list, string old_answer)
        {
            this.list = list;
            this.old_answer = old_answer;
            base.NotifyDataSetChanged();
        }
        public override int ItemCount => list.Length;
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Shows only the first field as the label. The checkbox is ticked when the whole entry
        /// equals the stored choice, and that row is remembered as old_view.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            View view = holder.ItemView;
            string text = list[position];
            string[] split = text.Split(":");
            view.FindViewById<TextView>(Resource.Id.answer).Text = split[0];

            if (text == old_answer)
            {
                view.FindViewById<CheckBox>(Resource.Id.check).Checked = true;
                old_view = view;
            }
            else
                view.FindViewById<CheckBox>(Resource.Id.check).Checked = false;
        }
        /// <summary>
        /// Stores the clicked entry through the activity first, then moves the tick from the
        /// previous row to this one.
        /// </summary>
        public void onClick(View view, int position)
        {
            ((TestingForLesson)context).setAnswer(list[position]);
            if (old_view != null)
                old_view.FindViewById<CheckBox>(Resource.Id.check).Checked = false;
            old_view = view;
            old_view.FindViewById<CheckBox>(Resource.Id.check).Checked = true;
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.item_dialog_single_radio_button, parent, false);
            // The holder receives this adapter, which implements IClickListener.
            return new myViewHolderNews(view, this);
        }
    }

    /// <summary>
    /// Read-only result rows built from the final answers array.
    /// </summary>
    private class AdapterResults : RecyclerView.Adapter
    {
        private Context context;
        private string[] list;
        public AdapterResults(Context c, string[] list)
        {
            context = c;
            this.list = list;
        }
        public override int ItemCount => list.Length;
        public override long GetItemId(int position)
        {
            return position;
        }
        /// <summary>
        /// Shows the answer label, a green circle when the second field is "1" and a red circle
        /// otherwise, and the question name from the third field. The placeholder "error:0:error"
        /// shows "error" with red.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            View view = holder.ItemView;
            string[] split = list[position].Split(":");
            view.FindViewById<TextView>(Resource.Id.name).Text = split[0];
            if (split[1] == "1")
                view.FindViewById<ImageView>(Resource.Id.r_n).SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.circle_green));
            else
                view.FindViewById<ImageView>(Resource.Id.r_n).SetImageDrawable(ContextCompat.GetDrawable(context, Resource.Drawable.circle_red));
            view.FindViewById<TextView>(Resource.Id.desc_signal).Text = split[2];
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(context).Inflate(Resource.Layout.item_dialog_signal, parent, false);
            return new myViewHolderSignal(view);
        }
    }
}
