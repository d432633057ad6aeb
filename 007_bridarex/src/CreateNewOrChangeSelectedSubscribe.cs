/*
 * Lets the user view and edit notification subscription filters for analytics, patterns, the
 * economic calendar and signals. Each kind is kept in the default SharedPreferences as a JSON
 * array, or as a string set for signals, beside a boolean flag stored under the same key plus
 * "all". The intent extra positionUslovie picks the mode: -1 lists every stored filter of one
 * kind, while -2 or a stored index opens a second instance of this activity that builds or edits
 * one combined condition and writes it back through the accept button. Row taps go through
 * onClick, which starts a picker or a nested instance for a result; OnActivityResult stores any
 * returned selector in the matching c_ field, and initView redraws from preferences and those
 * fields. Leaving list mode runs CloseActivity, which turns the stored filters into a JSON list of
 * {content, params} items and hands it with the saved push token to HomeWindow.Push.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager2.Widget;
using AndroidX.Preference;
using Android.Text;
using Android.Widget;
using Google.Android.Material.Slider;
using Google.Android.Material.FloatingActionButton;
using Newtonsoft.Json.Linq;
using AndroidX.AppCompat.Widget;
using Android.Util;
using AndroidX.Fragment.App;
using AndroidX.Core.View;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using Newtonsoft.Json;
using bridarex.Models;
using static AndroidX.RecyclerView.Widget.RecyclerView;
using AndroidX.SwipeRefreshLayout.Widget;
using Color = Android.Graphics.Color;
using Android.Provider;
using Android.Graphics;

namespace bridarex
{
    /// <summary>
    /// ConfigChanges lists orientation, screen size and keyboard, so Android passes those changes
    /// to the running activity instead of recreating it. Fields such as c_selectors and
    /// positionUslovie therefore survive a rotation without being saved. AdjustPan pans the window,
    /// rather than resizing it, when the soft keyboard opens over the name field.
    /// </summary>
    [Activity(Theme = "@style/style_view_activity_standart", LaunchMode = LaunchMode.Standard, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize | ConfigChanges.Keyboard, WindowSoftInputMode = SoftInput.AdjustPan)]
    public class CreateNewOrChangeSelectedSubscribe : SwipeDismissBaseActivity, IClickListener
    {
        /// <summary>
        /// Which kind of subscription this screen handles. OnCreate sets it from the FilterSub
        /// extra. initView, the accept handler, onClick, OnActivityResult and CloseActivity read it
        /// to choose the preference key, the model type, the picker to open and the content name
        /// sent with the push.
        /// </summary>
        public FilterSub filter;
        /// <summary>
        /// The value -1, which is also the default when the extra is missing, means the list of all
        /// stored filters for the kind. The value -2 means a new combined condition that accept
        /// appends to the stored array. Zero or more is the index of the stored condition being
        /// edited, which accept overwrites in place.
        /// </summary>
        private int positionUslovie;
        /// <summary>
        /// Recycler adapter over a string array whose entries are "title;text" pairs. Each entry is
        /// shown in a figures_item row, and the row's close button reports its index to the
        /// IClickListener given to the constructor.
        /// </summary>
        private class AdapterSelector : RecyclerView.Adapter
        {
            public void removeItem(int position)
            {
                string[] list1 = new string[list.Length - 1];
                list[position] = null;
                for (int i = 0; i < list1.Length; i++)
                {
                    if (list[i] != null)
                    {
                        list1[i] = list[i];
                    }
                }
                list = list1;
                NotifyItemRemoved(position);
            }
            /// <summary>
            /// Receives onClick(view, index) when a row's close button is tapped. The activity
            /// below implements the same interface, so an instance of it can be passed here.
            /// </summary>
            private IClickListener selector;
            private Context context;
            /// <summary>
            /// Backing array. An entry may be "", which gives a row without a close button, or
            /// null, which is dropped when its row is bound. ItemCount returns the array length, so
            /// these slots count as rows until they are removed.
            /// </summary>
            private string[] list;
            public AdapterSelector(Context c, string[] list, IClickListener selector)
            {
                this.selector = selector;
                this.context = c;
                this.list = list;
            }

            public override int ItemCount
            {
                get
                {
                    return list.Length;
                }
            }

            /// <summary>
            /// Fills the row from list[position]. A null slot is not drawn; instead it is cut out
            /// of the array here, and the whole adapter is then rebound.
            /// </summary>
            public override void OnBindViewHolder(ViewHolder holder, int position)
            {
                // Only rows made by OnCreateViewHolder, which returns myViewHolderNews for every
                // view type, are filled. Any other holder type is left as it is.
                if (holder.GetType() == typeof(myViewHolderNews))
                {
                    View itemView = holder.ItemView;
                    string s = list[position];
                    if (s != null)
                    {
                        if (itemView == null)
                        {
                            itemView = LayoutInflater.From(context).Inflate(Resource.Layout.figures_item, null, false);
                        }
                        // An empty entry only hides the close button and returns before the split
                        // below. That split would fail on "", because Split gives a single part
                        // and vs[1] would not exist.
                        if (s == "")
                        {
                            itemView.FindViewById(Resource.Id.close).Visibility = ViewStates.Gone;
                            return;
                        }
                        // The first part goes to title and the second part to text_title, so every
                        // non-empty entry needs at least one ';' or vs[1] throws. For example,
                        // "A;B" shows A as the title and B as the text.
                        string[] vs = s.Split(";");
                        itemView.FindViewById<TextView>(Resource.Id.title).Text = vs[0];
                        itemView.FindViewById<TextView>(Resource.Id.text_title).Text = vs[1];
                    }
                    else
                    {
                        // Removing the only entry leaves an empty array. Otherwise every slot
                        // except position is copied, in order, into an array one element shorter.
                        // For example, position 1 of {a, null, c} gives {a, c}.
                        if (list.Length == 1)
                        {
                            list = new string[0];
                        }
                        else
                        {
                            string[] list1 = new string[list.Length - 1];
                            int j = 0;
                            for (int i = 0; i < list.Length; i++)
                            {
                                if (i != position)
                                {
                                    list1[j] = list[i];
                                    j++;
                                }
                            }
                            list = list1;
                        }
                        // All rows are refreshed because every item after the removed slot has
                        // moved down by one position.
                        NotifyDataSetChanged();
                    }
                }
            }

            /// <summary>
            /// Inflates a figures_item row against parent without attaching it, wires its close
            /// button, then wraps it in myViewHolderNews together with the listener.
            /// </summary>
            public override ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {

                View itemView = LayoutInflater.From(context).Inflate(Resource.Layout.figures_item, parent, false);

                // The handler captures parent, the RecyclerView, and works out the tapped row's
                // index when the tap happens rather than when the row is created. A reused holder
                // therefore reports where it currently sits.
                itemView.FindViewById(Resource.Id.close).Click += (e, s) =>
                {
                    // The close button's direct parent is taken as the row view, so close must
                    // stay a direct child of the figures_item root for the lookup below to find a
                    // match.
                    View v = (View)((View)e).Parent;
                    // i is the row's index among the RecyclerView's currently attached child
                    // views, and that index is what onClick receives. If no child matches, no
                    // callback is made.
                    for (int i = 0; i < parent.ChildCount; i++)
                    {
                        if (parent.GetChildAt(i) == v)
                        {
                            selector.onClick((View)e, i);
                            return;
                        }
                    }

                };
                return new myViewHolderNews(itemView, selector);
            }
        }

        /// <summary>
        /// The analytics condition being built or edited in condition mode. In list mode it stays
        /// null unless OnActivityResult sets it. CloseActivity sends the push only while all three
        /// c_ fields are null.
        /// </summary>
        public FilterAnalitika c_selectors;
        /// <summary>
        /// The pattern condition being built or edited in condition mode. It follows the same rules
        /// as c_selectors: it is filled by initView, OnActivityResult or the TextChanged handler,
        /// and it is saved by accept.
        /// </summary>
        public Selector c_selector_pattern;
        /// <summary>
        /// The calendar condition being built or edited in condition mode. It follows the same
        /// rules as c_selectors, and its two category arrays are countryes and imps.
        /// </summary>
        public FilterCalendar c_selectors_calendar;
        /// <summary>
        /// Preference key of the current kind: "subscribe_analitika", "subscribe_pattern",
        /// "subscribe_calendar" or "subscribe_signal". initView sets it. The same key with "all"
        /// appended holds the subscribe-to-all flag. The handlers registered in OnCreate read it
        /// when clicked, which happens after initView has run.
        /// </summary>
        string stringaForAllSub;
        /// <summary>
        /// Picks the theme and the layout from the mode, wires that layout's buttons, then decodes
        /// the kind and calls initView to draw the rows. The handlers are attached before filter is
        /// set. This works because they only read filter and stringaForAllSub when clicked.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // SetTheme runs before base.OnCreate and SetContentView so that the user's chosen
            // theme applies to every view inflated below. When the chosen theme equals the
            // manifest theme, the call is skipped.
            if (Manager_Configuration.user_Settings.tema != bridarex.Resource.Style.style_view_activity_standart)
                SetTheme(Manager_Configuration.user_Settings.tema);
            // Read before the layout is chosen: -1 selects the list layout and any other value
            // selects the single-condition layout.
            positionUslovie = Intent.GetIntExtra("positionUslovie", -1);


            base.OnCreate(savedInstanceState);
            if (positionUslovie != -1)
            {
                this.SetContentView(Resource.Layout.create_new_doing_subscribe);
                // The default preferences instance is captured once and shared by the accept
                // handler for every tap.
                var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                // Saves the condition. It reads the stored array for the kind, appends the current
                // c_ object for -2 or replaces the entry at positionUslovie, writes the JSON back
                // and closes. A c_ field is set in this mode, so CloseActivity finishes without
                // pushing. A list-mode caller then redraws from preferences in its
                // OnActivityResult.
                FindViewById(Resource.Id.accept).Click += delegate

                {
                    // Ignores the tap while accept is marked not clickable. initView and the
                    // TextChanged handler keep Clickable in step with the rule that a condition
                    // needs at least two categories and a name.
                    if (!FindViewById(Resource.Id.accept).Clickable) return;
                    var edit = prefs.Edit();

                    // A missing key gives "", so the length tests below see 0 and start from an
                    // empty array.
                    var lastValue = prefs.GetString(stringaForAllSub, "");
                    if (filter == FilterSub.analitika)
                    {
                        FilterAnalitika[] selector = null;
                        // Only values longer than 4 characters are parsed. "", "[]" and the
                        // two-character "al" value all start from an empty array. Example: with
                        // "[]" stored and positionUslovie -2, the result is a one-element array
                        // holding c_selectors.
                        if (lastValue.Length > 4)
                            selector = JArray.Parse(lastValue).ToObject<FilterAnalitika[]>();
                        else
                            selector = new FilterAnalitika[0];

                        // -2 appends: the old entries are copied into an array one element longer,
                        // and the new condition goes last, so two stored conditions become three
                        // with the new one at index 2. Any other value replaces the entry at that
                        // index in place.
                        if (positionUslovie == -2)
                        {
                            var copy = new FilterAnalitika[selector.Length + 1];
                            Array.Copy(selector, 0, copy, 0, selector.Length);
                            copy[copy.Length - 1] = c_selectors;
                            selector = copy;
                        }
                        else
                            selector[positionUslovie] = c_selectors;

                        // The whole array is serialized again and written under the kind's key.
                        // Nothing reaches the stored preferences until edit.Apply runs below.
                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());

                    }
                    else if (filter == FilterSub.calendar)
                    {
                        FilterCalendar[] selector = null;
                        if (lastValue.Length > 4)
                            selector = JArray.Parse(lastValue).ToObject<FilterCalendar[]>();
                        else
                            selector = new FilterCalendar[0];

                        if (positionUslovie == -2)
                        {
                            var copy = new FilterCalendar[selector.Length + 1];
                            Array.Copy(selector, 0, copy, 0, selector.Length);
                            copy[copy.Length - 1] = c_selectors_calendar;
                            selector = copy;
                            // Hides the delete control, as initView does for a new condition. The
                            // activity closes right after this handler anyway.
                            FindViewById(Resource.Id.filter_setting).Visibility = ViewStates.Gone;
                        }
                        else
                            selector[positionUslovie] = c_selectors_calendar;
                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());

                    }
                    else if (filter == FilterSub.pattern)
                    {
                        Selector[] selector = null;
                        if (lastValue.Length > 4)
                            selector = JArray.Parse(lastValue).ToObject<Selector[]>();
                        else
                            selector = new Selector[0];

                        if (positionUslovie == -2)
                        {
                            var copy = new Selector[selector.Length + 1];
                            Array.Copy(selector, 0, copy, 0, selector.Length);
                            copy[copy.Length - 1] = c_selector_pattern;
                            selector = copy;
                            FindViewById(Resource.Id.filter_setting).Visibility = ViewStates.Gone;
                        }
                        else
                            selector[positionUslovie] = c_selector_pattern;
                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                    }
                    // Apply updates the in-memory preferences at once and writes to disk in the
                    // background. A caller reading the key in its OnActivityResult therefore
                    // already sees the new array.
                    edit.Apply();
                    CloseActivity();
                };

                // On each change to the name, copies the text into whichever c_ condition exists
                // and counts its non-empty categories. It then enables accept only when at least
                // two categories are filled and the name is not empty.
                FindViewById<EditText>(Resource.Id.edittext).TextChanged += (s, e) =>
                {

                    // The c_ fields are tested in the order analytics, calendar, pattern. Only the
                    // first non-null one is counted and renamed.
                    int count = 0;
                    if (c_selectors != null)
                    {
                        if (c_selectors.avtors.Length != 0)
                            count++;
                        if (c_selectors.tags.Length != 0)
                            count++;
                        if (c_selectors.types.Length != 0)
                            count++;
                        // The name is copied on every keystroke, so accept saves whatever text the
                        // field holds at the moment of the tap.
                        c_selectors.name = FindViewById<EditText>(Resource.Id.edittext).Text;
                    }
                    else if (c_selectors_calendar != null)
                    {
                        c_selectors_calendar.name = FindViewById<EditText>(Resource.Id.edittext).Text;
                        if (c_selectors_calendar.imps.Length != 0)
                            count++;
                        if (c_selectors_calendar.countryes.Length != 0)
                            count++;
                    }
                    else if (c_selector_pattern != null)
                    {
                        c_selector_pattern.name = FindViewById<EditText>(Resource.Id.edittext).Text;
                        if (c_selector_pattern.figure.Length != 0)
                            count++;
                        if (c_selector_pattern.instrument.Length != 0)
                            count++;
                        if (c_selector_pattern.timeframe.Length != 0)
                            count++;
                        if (c_selector_pattern.trend_direction.Length != 0)
                            count++;
                        if (c_selector_pattern.trend_strength.Length != 0)
                            count++;
                    }
                    // Example: a pattern condition with figure and timeframe set (count 2) and the
                    // name "Morning" enables accept. With only figure set (count 1), accept stays
                    // disabled whatever the name. With two categories but an empty name, it is
                    // disabled too.
                    if (count > 1 && FindViewById<EditText>(Resource.Id.edittext).Text != "")
                    {
                        TypedValue typedValue = new TypedValue();
                        // Enabled accept uses the disabled_color attribute and disabled accept
                        // uses bridarex_account_text_additional_info. Together with Clickable this
                        // is the only sign of the state.
                        Theme.ResolveAttribute(Resource.Attribute.disabled_color, typedValue, true);
                        FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                        FindViewById(Resource.Id.accept).Clickable = true;
                    }
                    else
                    {
                        TypedValue typedValue = new TypedValue();
                        Theme.ResolveAttribute(Resource.Attribute.bridarex_account_text_additional_info, typedValue, true);
                        FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Color(typedValue.Data));
                        FindViewById(Resource.Id.accept).Clickable = false;
                    }
                };
            }
            else
            {
                // List mode uses one screen per kind. It has fixed category rows, a container for
                // combined conditions, an add button, a delete-all control and a subscribe-to-all
                // switch.
                this.SetContentView(Resource.Layout.create_new_subscribe);
                // -2 is below zero, so onClick opens a nested instance of this activity. When the
                // button carries no Tag, onClick passes positionUslovie -2, which means a new
                // combined condition.
                FindViewById(Resource.Id.add).Click += (s, e) =>
                {
                    onClick(s as View, -2);
                };
                // Asks for confirmation first, then clears every stored filter of the kind, resets
                // the all flag and redraws the rows.
                FindViewById(Resource.Id.filter_setting).Click += delegate
                {
                    Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this, bridarex.Resource.Style.style_dialog);
                    builder.SetTitle(Resources.GetString(bridarex.Resource.String.delite_setting));
                    builder.SetMessage(Resources.GetString(bridarex.Resource.String.text_delite_setting));
                    builder.SetPositiveButton(Resources.GetString(bridarex.Resource.String.delite), delegate (object c, DialogClickEventArgs d)
                    {
                        ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                        var edit = prefs.Edit();
                        // Signals are kept as a string set and the other kinds as a JSON string,
                        // so each is cleared with its own type. After clearing, CloseActivity
                        // pushes a single item with empty params for the kind.
                        if (filter != FilterSub.signal)
                            edit.PutString(stringaForAllSub, "");
                        else
                            edit.PutStringSet(stringaForAllSub, new string[] { });
                        edit.PutBoolean(stringaForAllSub + "all", false);
                        edit.Apply();
                        // initView removes the dynamic rows before adding new ones, so the redraw
                        // after clearing shows only the fixed category rows.
                        initView();
                        (c as Android.App.AlertDialog).Cancel();
                    }).SetNegativeButton(Resources.GetString(bridarex.Resource.String.cancel), delegate (object i, DialogClickEventArgs k)
                    {
                        (i as Android.App.AlertDialog).Cancel();
                    }).Create();
                    Android.App.AlertDialog alert = builder.Show();
                };
                // Tapping the whole row flips the switch. It fades the main block of rows out when
                // subscribe-to-all turns on, or back in when it turns off, and stores the new
                // state in the all flag that initView and CloseActivity read.
                FindViewById(Resource.Id.switch_view_layout).Click += delegate
                {
                    FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = !FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked;
                    View view = FindViewById(Resource.Id.main);
                    if (FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked)
                    {//ЗАКРИВАЕ
                        // Checked means subscribe to all. main fades from alpha 1 to 0 over 100 ms
                        // and is set to Gone when the animation ends, so its rows stop taking
                        // space.
                        var set = new AnimatorSet();
                        set.PlayTogether(ObjectAnimator.OfFloat(view, "alpha", 1f, 0f));

                        set.SetDuration(100);
                        set.Start();
                        set.AnimationEnd += (f, r) =>
                        {
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Gone;
                        };

                    }
                    else
                    {//ПОКАЗЫВАЕТ
                        // Unchecked means choosing filters by hand. Alpha goes from 0 back to 1
                        // over 100 ms, and main is marked Visible in the end handler.
                        var set = new AnimatorSet();
                        set.PlayTogether(ObjectAnimator.OfFloat(view, "alpha", 0f, 1f));

                        set.SetDuration(100);
                        set.Start();

                        set.AnimationEnd += (f, r) =>
                        {
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Visible;
                        };
                    }
                    // The flag key is the kind's key plus "all", for example
                    // "subscribe_patternall". It is stored beside the filter array rather than
                    // inside it, so the stored filters are kept while the switch is turned on and
                    // off.
                    var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
                    var edit = prefs.Edit();
                    edit.PutBoolean(stringaForAllSub + "all", FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked);
                    edit.Apply();
                };
            }
            // Index of the kind. It defaults to 0, the first FilterSub value, when the extra is
            // missing.
            int spinnerPosition = Intent.GetIntExtra("FilterSub", 0);
            // ChangeSwipeControl belongs to SwipeDismissBaseActivity. It receives the scroll view
            // here and is released with (false, null) in CloseActivity.
            ChangeSwipeControl(true, FindViewById(Resource.Id.scroll));

            // The extra is used as an index into Enum.GetValues, which orders FilterSub members by
            // their underlying values. onClick sends filter.GetHashCode(), so the two agree while
            // the members' values run 0, 1, 2 and so on in declaration order.
            filter = (FilterSub)Enum.GetValues(typeof(FilterSub)).GetValue(spinnerPosition);
            // initView comes last because it needs both filter and the layout chosen above.
            initView();
        }
        /// <summary>
        /// Builds the analytics lookup tables from three JSON string resources, keeping only the id
        /// (as id_lang) and the name of each entry, and caches them in preferences as Commontitle
        /// arrays. initView runs it when "AnalitikaFilterAvtors" is still empty.
        /// </summary>
        void CheckFilter()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);


            var avtors = JArray.Parse(Resources.GetString(Resource.String.subs_analitika_selector_avtors));
            // The two resource strings are joined before a single parse, so their concatenation
            // must itself form one JSON array or Parse throws.
            var tags = JArray.Parse(Resources.GetString(Resource.String.subs_analitika_selector_meteringsTags) + Resources.GetString(Resource.String.subs_analitika_selector_marketanalytics));
            var types = JArray.Parse(Resources.GetString(Resource.String.subs_analitika_selector_meteringsTypes));

            // Every element must be a JSON object with both id and name, or the cast to JObject or
            // the ToString call throws.
            Commontitle[] selector1 = new Commontitle[types.Count];
            for (int j = 0; j < types.Count; j++)
            {
                JObject o = (JObject)types[j];
                selector1[j] = new Commontitle() { id_lang = o["id"].ToString(), name = o["name"].ToString() };
            }
            // Storage keys as written here: the types resource goes to "AnalitikaFilterAvtors",
            // the authors resource to "AnalitikaFilterTags" and the tags resource to
            // "AnalitikaFilterTypes". initView and CloseActivity look tables up by these key
            // names.
            prefs.Edit().PutString("AnalitikaFilterAvtors", JArray.FromObject(selector1).ToString()).Apply();
            selector1 = new Commontitle[avtors.Count];
            for (int j = 0; j < avtors.Count; j++)
            {
                JObject o = (JObject)avtors[j];
                selector1[j] = new Commontitle() { id_lang = o["id"].ToString(), name = o["name"].ToString() };
            }
            prefs.Edit().PutString("AnalitikaFilterTags", JArray.FromObject(selector1).ToString()).Apply();

            selector1 = new Commontitle[tags.Count];
            for (int j = 0; j < tags.Count; j++)
            {
                JObject o = (JObject)tags[j];
                selector1[j] = new Commontitle() { id_lang = o["id"].ToString(), name = o["name"].ToString() };
            }
            prefs.Edit().PutString("AnalitikaFilterTypes", JArray.FromObject(selector1).ToString()).Apply();

            prefs.Edit().Apply();
        }
        /// <summary>
        /// Rebuilds the screen from preferences and the c_ fields. It clears rows added by earlier
        /// calls, sets the kind's key and texts, and adds one fixed row per category. Then it
        /// either lists the stored filters (list mode) or fills the condition being edited
        /// (condition mode). The list-mode close handlers and OnActivityResult call it again.
        /// </summary>
        void initView()
        {
            // onClick sets HomeWindow.block_open_view_activity before starting an activity and
            // ignores taps while it is set. This delayed reset lets taps work again 250 ms after
            // the screen is redrawn, for example after returning from a picker.
            FindViewById<LinearLayout>(Resource.Id.all_uslovie_item).PostDelayed(new Action(() =>
            {
                HomeWindow.block_open_view_activity = false;
            }), 250);
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // One editor is shared by every delete handler attached below. Each handler writes its
            // new array through it and applies it before redrawing.
            var edit = prefs.Edit();
            View layout = null;
            // itemtype_new_subs holds the combined-condition rows. Its first child is kept and
            // every child after it is removed. It is checked for null, unlike all_uslovie_item.
            var list = FindViewById<LinearLayout>(Resource.Id.itemtype_new_subs);
            if (list != null)
            {
                if (list.ChildCount > 1)
                {
                    list.RemoveViews(1, list.ChildCount - 1);
                }
            }
            list = FindViewById<LinearLayout>(Resource.Id.all_uslovie_item);
            // When more than one child is present, list mode keeps the first child of
            // all_uslovie_item and removes the category rows after it, so new rows start at child
            // 1. Condition mode removes every child, so rows start at child 0. The child indices
            // used below depend on this.
            if (list.ChildCount > 1)
            {
                if (positionUslovie == -1)
                    list.RemoveViews(1, list.ChildCount - 1);
                else
                    list.RemoveAllViews();
            }
            // Each case adds its category rows in a fixed order, and onClick maps the same
            // positions to picker types. Adding or reordering rows therefore means changing both
            // places.
            switch (filter)
            {
                case FilterSub.analitika:
                    stringaForAllSub = "subscribe_analitika";
                    string lastValue = prefs.GetString(stringaForAllSub, "");
                    TextView analitika_text = FindViewById<TextView>(Resource.Id.text);
                    analitika_text.Text = Resources.GetString(Resource.String.subscribe_analitika);

                    // The switch block is looked up before its texts are set, so a layout without
                    // it is skipped.
                    if (FindViewById(Resource.Id.switch_view_layout) != null)
                    {
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.switch_title).Text = Resources.GetString(Resource.String.subscribe_to_all_avtors);
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.visibility).Text = Resources.GetString(Resource.String.subscribe_to_all_avtors_items);
                    }

                    // Analytics category rows: position 1 is labelled authors, 2 tags and 3 types.
                    // Each row's tap passes its position to onClick.
                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_analitika_selector_avtors);

                    list.AddView(layout);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 1);
                    };

                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_analitika_selector_meteringsTags);

                    list.AddView(layout);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 2);
                    };

                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_analitika_selector_meteringsTypes);
                    list.AddView(layout);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 3);
                    };

                    // Draws stored data when a condition object already exists. It also does so
                    // when this is not a new condition, more than 2 characters are stored and
                    // subscribe-to-all is off. "[]" and "al" are exactly 2 characters long, so
                    // they fall to the else branch.
                    if (c_selectors != null || (positionUslovie != -2 && lastValue.Length > 2 && !prefs.GetBoolean(stringaForAllSub + "all", false)))
                    {
                        // Fallback used when the stored value is short: a one-element array
                        // holding c_selectors, which may be null.
                        FilterAnalitika[] selector = new FilterAnalitika[] { c_selectors };
                        // Longer values replace the fallback with the parsed stored array. Indices
                        // into this array match the ones written by accept and by the delete
                        // handlers.
                        if (lastValue.Length > 5)
                            selector = JArray.Parse(lastValue).ToObject<FilterAnalitika[]>();
                        // Condition mode fills the single condition's rows and sets the accept
                        // state. The else branch lists every stored filter.
                        if (positionUslovie != -1)
                        {
                            if (c_selectors == null)
                            {
                                // A new condition starts with empty category arrays. The Length
                                // checks below and in the TextChanged handler then find no
                                // category chosen.
                                if (positionUslovie == -2)
                                {
                                    c_selectors = new FilterAnalitika();
                                    c_selectors.avtors = new string[0];
                                    c_selectors.tags = new string[0];
                                    c_selectors.types = new string[0];
                                }
                                else
                                {
                                    // An existing condition is taken from the stored array at
                                    // positionUslovie. Its delete control removes that entry from
                                    // the stored array and closes the activity.
                                    c_selectors = selector[positionUslovie];
                                    FindViewById(Resource.Id.filter_setting).Click += (s, e) =>
                                    {
                                        // Example: with 3 stored conditions and positionUslovie 1,
                                        // entries 0 and 2 are copied into a 2-element array. With
                                        // a single entry, the result is an empty array, serialized
                                        // as "[]".
                                        if (selector.Length != 1)
                                        {
                                            FilterAnalitika[] list2 = new FilterAnalitika[selector.Length - 1];
                                            int j = 0;
                                            for (int i = 0; i < selector.Length; i++)
                                            {
                                                if (i != positionUslovie)
                                                {
                                                    list2[j] = selector[i];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterAnalitika[] { };
                                        }
                                        // Saved under the literal analytics key, which equals
                                        // stringaForAllSub here. CloseActivity then finishes with
                                        // the deletion already applied to preferences.
                                        string json = JArray.FromObject(selector).ToString();
                                        var editor = prefs.Edit();
                                        editor.PutString("subscribe_analitika", json);
                                        editor.Apply();
                                        CloseActivity();
                                    };
                                }
                            }

                            // Setting the text raises TextChanged, which evaluates accept using
                            // the same rule as the check below.
                            FindViewById<EditText>(Resource.Id.edittext).Text = c_selectors.name;
                            // count1 counts the non-empty categories. Each filled row shows only
                            // the first chosen value of its category, after the one_filter string.
                            int count1 = 0;
                            if (c_selectors.avtors.Length != 0)
                            {
                                count1++;
                                // The lookup tables are built lazily, the first time a condition
                                // with authors is shown.
                                string json = prefs.GetString("AnalitikaFilterAvtors", "");
                                if (json == "")
                                {
                                    CheckFilter();
                                }
                                var array = JArray.Parse(prefs.GetString("AnalitikaFilterAvtors", ""));
                                Commontitle[] tittles = array.ToObject<Commontitle[]>();
                                // Only avtors[0] is compared with id_lang. If no entry matches,
                                // the row keeps the text set when it was added.
                                string item = c_selectors.avtors[0];
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id_lang)
                                    {
                                        // In condition mode the rows start at child 0. The author
                                        // label goes on child 2, the third row added above, types
                                        // on child 1 and tags on child 0. Each filled row's Tag
                                        // becomes positionUslovie.
                                        list.GetChildAt(2).Tag = positionUslovie;
                                        list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].name;
                                        break;
                                    }
                                }
                            }
                            if (c_selectors.types.Length != 0)
                            {
                                count1++;
                                var array = JArray.Parse(prefs.GetString("AnalitikaFilterTypes", ""));
                                Commontitle[] tittles = array.ToObject<Commontitle[]>();
                                string item = c_selectors.types[0];
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id_lang)
                                    {
                                        list.GetChildAt(1).Tag = positionUslovie;
                                        list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].name;
                                        break;
                                    }
                                }
                            }
                            if (c_selectors.tags.Length != 0)
                            {
                                count1++;
                                var array = JArray.Parse(prefs.GetString("AnalitikaFilterTags", ""));
                                Commontitle[] tittles = array.ToObject<Commontitle[]>();
                                string item = c_selectors.tags[0];
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id_lang)
                                    {
                                        list.GetChildAt(0).Tag = positionUslovie;
                                        list.GetChildAt(0).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].name;
                                        break;
                                    }
                                }
                            }
                            // Same completeness rule as the TextChanged handler: at least two
                            // categories and a non-empty name make accept clickable and recolour
                            // it.
                            if (FindViewById(Resource.Id.accept) != null && count1 > 1 && c_selectors.name != "")
                            {
                                FindViewById(Resource.Id.accept).Clickable = true;
                                TypedValue typedValue = new TypedValue();
                                Theme.ResolveAttribute(Resource.Attribute.disabled_color, typedValue, true);
                                FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                            }
                            else
                            {
                                FindViewById(Resource.Id.accept).Clickable = false;
                                TypedValue typedValue = new TypedValue();
                                Theme.ResolveAttribute(Resource.Attribute.bridarex_account_text_additional_info, typedValue, true);
                                FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Color(typedValue.Data));
                            }
                        }
                        else
                        {
                            // List mode: each stored filter with exactly one non-empty category is
                            // summarised on that category's fixed row. Each filter with two or
                            // more gets its own row in itemtype_new_subs. A filter with no
                            // category is not shown.
                            for (int i = 0; i < selector.Length; i++)
                            {
                                FilterAnalitika selector1 = selector[i];
                                // Author-only filters go to child 3, the third category row after
                                // the kept first child. Tags-only filters go to child 1 and
                                // types-only filters to child 2.
                                if (selector1.avtors.Length != 0 && selector1.tags.Length == 0 && selector1.types.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    // The Tag holds the filter's index in the stored array, and
                                    // the close handler reads it back when tapped.
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    // Makes the teg view, which holds the count and the close
                                    // icon, visible on the row.
                                    list.GetChildAt(3).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(3).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                     {
                                         // A single remaining filter is replaced by an empty array
                                         // rather than copied.
                                         if (selector.Length != 1)
                                         {
                                             // Walks from the close icon up two parents to the
                                             // row, then reads the index from that row's
                                             // text_title Tag. The index used is therefore the
                                             // last one written to that row.
                                             int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                             FilterAnalitika[] list2 = new FilterAnalitika[selector.Length - 1];
                                             int j = 0;
                                             for (int k = 0; k < selector.Length; k++)
                                             {
                                                 if (k != pos)
                                                 {
                                                     list2[j] = selector[k];
                                                     j++;
                                                 }
                                             }
                                             selector = list2;
                                         }
                                         else
                                         {
                                             selector = new FilterAnalitika[] { };
                                         }
                                         // Writes through the shared editor and redraws. The newly
                                         // added rows have no Tag, so their handlers are attached
                                         // again on the new views.
                                         edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                         edit.Apply();
                                         initView();
                                     };
                                    // If several single-category filters match the same row, each
                                    // pass overwrites the label and Tag, but the click handler is
                                    // attached only once. The row then shows the last one's count and index.
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.avtors.Length;
                                }
                                else
                                if (selector1.avtors.Length == 0 && selector1.tags.Length != 0 && selector1.types.Length == 0)
                                {
                                    // Tags-only filters use child 1, with the same index Tag,
                                    // count label and close handling as the author row.
                                    bool handlerAttached = list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(1).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(1).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            FilterAnalitika[] list2 = new FilterAnalitika[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterAnalitika[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.tags.Length;
                                }
                                else
                                if (selector1.avtors.Length == 0 && selector1.tags.Length == 0 && selector1.types.Length != 0)
                                {
                                    // Types-only filters use child 2, with the same index Tag,
                                    // count label and close handling.
                                    bool handlerAttached = list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(2).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(2).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            FilterAnalitika[] list2 = new FilterAnalitika[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterAnalitika[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.types.Length;
                                }
                                else
                                if (selector1.avtors.Length != 0 || selector1.types.Length != 0 || selector1.tags.Length != 0)
                                {
                                    // Combined filters get a new row titled with the filter's name
                                    // and marked editing. The row has a visible close icon tinted
                                    // with image_on_letter_fon, and its teg background is tinted
                                    // with main_color.
                                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                                    layout.FindViewById<TextView>(Resource.Id.title).Text = selector1.name;
                                    FindViewById<LinearLayout>(Resource.Id.itemtype_new_subs).AddView(layout);
                                    layout.FindViewById(Resource.Id.imageclose).Visibility = ViewStates.Visible;
                                    // One TypedValue is reused for both theme lookups.
                                    // ImageTintList takes its colour before the second lookup
                                    // overwrites the value.
                                    TypedValue tv = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.image_on_letter_fon, tv, true);
                                    layout.FindViewById<AppCompatImageView>(Resource.Id.imageclose).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data));
                                    Theme.ResolveAttribute(Resource.Attribute.main_color, tv, true);
                                    ViewCompat.SetBackgroundTintList(layout.FindViewById(Resource.Id.teg), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data)));

                                    layout.FindViewById<TextView>(Resource.Id.text_title).SetText(Resource.String.editing);
                                    // Both the row and its close icon carry index i. The row's Tag
                                    // becomes positionUslovie of the nested editor, and the icon's
                                    // Tag selects the entry to delete.
                                    layout.FindViewById(Resource.Id.imageclose).Tag = i;
                                    layout.Tag = i;
                                    layout.Click += (s, e) =>
                                    {
                                        // The tapped row is passed as s, so its own Tag gives the
                                        // index of the combined filter to open.
                                        onClick(s as View, -1);
                                    };
                                    layout.FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                   {
                                       // Example: with stored filters [A, B, C], tapping close on
                                       // B's row (Tag 1) writes [A, C] and redraws the list.
                                       int pos = (int)(s as View).Tag;
                                       if (selector.Length != 1)
                                       {
                                           FilterAnalitika[] list2 = new FilterAnalitika[selector.Length - 1];
                                           int j = 0;
                                           for (int k = 0; k < selector.Length; k++)
                                           {
                                               if (k != pos)
                                               {
                                                   list2[j] = selector[k];
                                                   j++;
                                               }
                                           }
                                           selector = list2;
                                       }
                                       else
                                       {
                                           selector = new FilterAnalitika[] { };
                                       }

                                       edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                       edit.Apply();
                                       initView();
                                   };
                                }
                            }
                        }
                        // Returning here skips the no-data branch below, since every row and
                        // handler for this kind has now been attached.
                        return;
                    }
                    else
                    {
                        // No usable stored data. A new condition gets an empty object, and its
                        // delete control is hidden.
                        if (positionUslovie == -2)
                        {
                            c_selectors = new FilterAnalitika();
                            c_selectors.avtors = new string[0];
                            c_selectors.tags = new string[0];
                            c_selectors.types = new string[0];
                            FindViewById(Resource.Id.filter_setting).Visibility = ViewStates.Gone;
                        }
                        else
                        if (lastValue == "al" || prefs.GetBoolean(stringaForAllSub + "all", false))
                        {
                            // Subscribe-to-all state, taken from the all flag or a stored "al"
                            // value. The main rows are hidden without animation and the switch is
                            // shown as on.
                            FindViewById(Resource.Id.main).Alpha = 0;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Gone;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = true;
                        }
                        else
                        {
                            // Otherwise the rows are shown and the switch is off, which matches an
                            // empty stored list.
                            FindViewById(Resource.Id.main).Alpha = 1;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Visible;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = false;
                        }
                    }
                    break;
                // Pattern rows, in order: figures (1), tools (2), timeframe (3), trends (4) and
                // trend strength (5). onClick maps these to figura, instrument, timeframe, trend
                // and sila.
                case FilterSub.pattern:

                    analitika_text = FindViewById<TextView>(Resource.Id.text);
                    analitika_text.Text = Resources.GetString(Resource.String.subscribe_pattern);

                    if (FindViewById(Resource.Id.switch_view_layout) != null)
                    {
                        FindViewById<TextView>(Resource.Id.switch_view_layout_text).SetText(Resource.String.subscribe_to_all_pattern);
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.switch_title).Text = Resources.GetString(Resource.String.subscribe_to_all_pattern_items);
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.visibility).Text = Resources.GetString(Resource.String.subscribe_to_all_pattern_visibility);
                    }


                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_figures);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 1);
                    };

                    list.AddView(layout);

                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_tools);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 2);
                    };
                    list.AddView(layout);
                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_timeframe);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 3);
                    };
                    list.AddView(layout);
                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_trends);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 4);
                    };
                    list.AddView(layout);
                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_power_trend);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 5);
                    };
                    list.AddView(layout);
                    // The key is set after the rows are added but before anything in this case
                    // reads it.
                    stringaForAllSub = "subscribe_pattern";
                    lastValue = prefs.GetString(stringaForAllSub, "");

                    // Same rule as for analytics: stored data is drawn unless this is a new
                    // condition, at most 2 characters are stored, or subscribe-to-all is on.
                    if (c_selector_pattern != null || (positionUslovie != -2 && lastValue.Length > 2 && !prefs.GetBoolean(stringaForAllSub + "all", false)))
                    {

                        Selector[] selector = new Selector[] { c_selector_pattern };
                        if (lastValue.Length > 5)
                            selector = JArray.Parse(lastValue).ToObject<Selector[]>();
                        if (positionUslovie != -1)
                        {
                            if (c_selector_pattern == null)
                            {
                                if (positionUslovie == -2)
                                {
                                    c_selector_pattern = new Selector();
                                    c_selector_pattern.figure = new string[0];
                                    c_selector_pattern.instrument = new string[0];
                                    c_selector_pattern.timeframe = new string[0];
                                    c_selector_pattern.trend_direction = new string[0];
                                    c_selector_pattern.trend_strength = new string[0];
                                }
                                else
                                {
                                    // As for analytics, the delete control of an existing
                                    // condition removes entry positionUslovie from the stored
                                    // array and closes.
                                    c_selector_pattern = selector[positionUslovie];
                                    FindViewById(Resource.Id.filter_setting).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int i = 0; i < selector.Length; i++)
                                            {
                                                if (i != positionUslovie)
                                                {
                                                    list2[j] = selector[i];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        var editor = prefs.Edit();
                                        editor.PutString("subscribe_pattern", JArray.FromObject(selector).ToString());
                                        editor.Apply();
                                        CloseActivity();
                                    };
                                }
                            }

                            // Raises TextChanged, just as in the analytics branch, so accept is
                            // evaluated once more.
                            FindViewById<EditText>(Resource.Id.edittext).Text = c_selector_pattern.name;
                            int count1 = 0;
                            // Instrument ids are resolved through the "PatternInstrument"
                            // preference. That preference must already hold a JSON array, because
                            // Parse throws on "".
                            if (c_selector_pattern.instrument.Length != 0)
                            {
                                count1++;
                                var ch = prefs.GetString("PatternInstrument", "");
                                var array = JArray.Parse(ch);
                                PatternInstrument[] tittles = array.ToObject<PatternInstrument[]>();
                                string item = c_selector_pattern.instrument[0];
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id)
                                    {
                                        list.GetChildAt(1).Tag = positionUslovie;
                                        list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].title;
                                        break;
                                    }
                                }
                            }
                            // The first figure is looked up by id in the "PatternFigures"
                            // preference and shown on child 0.
                            if (c_selector_pattern.figure.Length != 0)
                            {
                                count1++;
                                var ch = prefs.GetString("PatternFigures", "");
                                var array = JArray.Parse(ch);
                                PatternFigures[] tittles = array.ToObject<PatternFigures[]>();
                                string item = c_selector_pattern.figure[0];
                                // Each figure has localized titles. Index 1 of common_title is
                                // used when the app language is "ru", and index 0 otherwise.
                                int num = 0;
                                if (Manager_Configuration.user_Settings.language == "ru")
                                    num = 1;
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id)
                                    {
                                        list.GetChildAt(0).Tag = positionUslovie;
                                        list.GetChildAt(0).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].common_title[num].name;
                                        break;
                                    }
                                }
                            }
                            // Timeframes are shown by their index field rather than by a title, on
                            // child 2.
                            if (c_selector_pattern.timeframe.Length != 0)
                            {
                                count1++;
                                var ch = prefs.GetString("PatternTimeFrame", "");
                                var array = JArray.Parse(ch);
                                PatternTimeFrame[] tittles = array.ToObject<PatternTimeFrame[]>();
                                string item = c_selector_pattern.timeframe[0];
                                for (int j = 0; j < tittles.Length; j++)
                                {
                                    if (item == tittles[j].id)
                                    {
                                        list.GetChildAt(2).Tag = positionUslovie;
                                        list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + tittles[j].index;
                                        break;
                                    }
                                }
                            }
                            // A trend direction of "1" shows the first subscribe_sell_buy entry,
                            // and any other value shows the second.
                            if (c_selector_pattern.trend_direction.Length != 0)
                            {
                                count1++;
                                string[] trend_direction = Resources.GetStringArray(Resource.Array.subscribe_sell_buy);
                                string name = c_selector_pattern.trend_direction[0];

                                list.GetChildAt(3).Tag = positionUslovie;
                                if (name == "1")
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + trend_direction[0];
                                else
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + trend_direction[1];
                            }
                            // "1", "2" and any other value pick entries 0, 1 and 2 of
                            // subscribe_power respectively.
                            if (c_selector_pattern.trend_strength.Length != 0)
                            {
                                count1++;
                                string[] trend_strength = Resources.GetStringArray(Resource.Array.subscribe_power);
                                string name = c_selector_pattern.trend_strength[0];

                                list.GetChildAt(4).Tag = positionUslovie;
                                if (name == "1")
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + trend_strength[0];
                                else
                                if (name == "2")
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + trend_strength[1];
                                else
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + trend_strength[2];
                            }
                            // Same completeness rule as the TextChanged handler: at least two of
                            // the five categories and a non-empty name.
                            if (FindViewById(Resource.Id.accept) != null && count1 > 1 && c_selector_pattern.name != "")
                            {
                                FindViewById(Resource.Id.accept).Clickable = true;
                                TypedValue typedValue = new TypedValue();
                                Theme.ResolveAttribute(Resource.Attribute.disabled_color, typedValue, true);
                                FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                            }
                            else
                            {
                                FindViewById(Resource.Id.accept).Clickable = false;
                                TypedValue typedValue = new TypedValue();
                                Theme.ResolveAttribute(Resource.Attribute.bridarex_account_text_additional_info, typedValue, true);
                                FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Color(typedValue.Data));
                            }
                        }
                        else
                        {
                            // Pattern list mode: single-category filters map figure to child 1,
                            // instrument to 2, timeframe to 3, trend direction to 4 and trend
                            // strength to 5. This matches the order in which the rows were added.
                            for (int i = 0; i < selector.Length; i++)
                            {
                                Selector selector1 = selector[i];
                                if (selector1.figure.Length != 0 && selector1.instrument.Length == 0 && selector1.timeframe.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(1).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(1).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    // The chip shows how many values the filter holds, so three
                                    // figures show the one_filter text followed by 3.
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.figure.Length;
                                }
                                else
                                if (selector1.figure.Length == 0 && selector1.instrument.Length != 0 && selector1.timeframe.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(2).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(2).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.instrument.Length;
                                }
                                else
                                if (selector1.figure.Length == 0 && selector1.instrument.Length == 0 && selector1.timeframe.Length != 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(3).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(3).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(3).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.timeframe.Length;
                                }
                                else
                                if (selector1.figure.Length == 0 && selector1.instrument.Length == 0 && selector1.timeframe.Length == 0 && selector1.trend_direction.Length != 0 && selector1.trend_strength.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(4).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(4).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(4).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.trend_direction.Length;
                                }
                                else
                                if (selector1.figure.Length == 0 && selector1.instrument.Length == 0 && selector1.timeframe.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length != 0)
                                {
                                    bool handlerAttached = list.GetChildAt(5).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(5).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(5).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(5).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(5).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {

                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(5).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.trend_strength.Length;
                                }
                                else
                                if (selector1.figure.Length != 0 || selector1.instrument.Length != 0 || selector1.timeframe.Length != 0 || selector1.trend_direction.Length != 0 || selector1.trend_strength.Length != 0)
                                {
                                    // A combined pattern filter gets its own row, index Tags,
                                    // tints and close handling, just like a combined analytics
                                    // filter.
                                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                                    layout.FindViewById<TextView>(Resource.Id.title).Text = selector1.name;
                                    FindViewById<LinearLayout>(Resource.Id.itemtype_new_subs).AddView(layout);
                                    layout.FindViewById(Resource.Id.imageclose).Tag = i;
                                    layout.Tag = i;
                                    layout.Click += (s, e) =>
                                    {
                                        onClick(s as View, -1);
                                    };
                                    layout.FindViewById(Resource.Id.imageclose).Visibility = ViewStates.Visible;
                                    TypedValue tv = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.image_on_letter_fon, tv, true);
                                    layout.FindViewById<AppCompatImageView>(Resource.Id.imageclose).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data));
                                    Theme.ResolveAttribute(Resource.Attribute.main_color, tv, true);
                                    ViewCompat.SetBackgroundTintList(layout.FindViewById(Resource.Id.teg), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data)));

                                    layout.FindViewById<TextView>(Resource.Id.text_title).SetText(Resource.String.editing);
                                    layout.FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        int pos = (int)(s as View).Tag;
                                        if (selector.Length != 1)
                                        {
                                            Selector[] list2 = new Selector[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new Selector[] { };
                                        }

                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        // A new pattern condition: the delete control is hidden and all five
                        // category arrays start empty.
                        if (positionUslovie == -2)
                        {
                            FindViewById(Resource.Id.filter_setting).Visibility = ViewStates.Gone;
                            c_selector_pattern = new Selector();
                            c_selector_pattern.figure = new string[0];
                            c_selector_pattern.instrument = new string[0];
                            c_selector_pattern.timeframe = new string[0];
                            c_selector_pattern.trend_direction = new string[0];
                            c_selector_pattern.trend_strength = new string[0];
                        }
                        else
                        if (lastValue == "al" || prefs.GetBoolean(stringaForAllSub + "all", false))
                        {
                            FindViewById(Resource.Id.main).Alpha = 0;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Gone;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = true;
                        }
                        else
                        {
                            FindViewById(Resource.Id.main).Alpha = 1;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Visible;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = false;
                        }
                    }
                    break;
                // Calendar rows are countries (1) and importances (2), which onClick maps to
                // strana and vagnost.
                case FilterSub.calendar:
                    if (FindViewById(Resource.Id.switch_view_layout) != null)
                    {
                        FindViewById<TextView>(Resource.Id.switch_view_layout_text).SetText(Resource.String.subscribe_to_all_calendar);
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.switch_title).Text = Resources.GetString(Resource.String.subscribe_to_all_calendar_items);
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.visibility).Text = Resources.GetString(Resource.String.subscribe_to_all_calendar_visibility);
                    }

                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_calendar_countries);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 1);
                    };
                    list.AddView(layout);
                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                    layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                    layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_calendar_importances);
                    layout.Click += (s, e) =>
                    {
                        onClick(s as View, 2);
                    };
                    list.AddView(layout);
                    stringaForAllSub = "subscribe_calendar";
                    lastValue = prefs.GetString(stringaForAllSub, "");
                    analitika_text = FindViewById<TextView>(Resource.Id.text);
                    analitika_text.Text = Resources.GetString(Resource.String.subscribe_calendar);
                    // Same stored-data rule as for analytics and patterns, using
                    // "subscribe_calendar" and its all flag.
                    if (c_selectors_calendar != null || (positionUslovie != -2 && lastValue.Length > 2 && !prefs.GetBoolean(stringaForAllSub + "all", false)))
                    {
                        FilterCalendar[] selector = new FilterCalendar[] { c_selectors_calendar };
                        if (lastValue.Length > 5)
                            selector = JArray.Parse(lastValue).ToObject<FilterCalendar[]>();

                        if (positionUslovie != -1)
                        {
                            if (c_selectors_calendar == null)
                            {
                                if (positionUslovie == -2)
                                {
                                    c_selectors_calendar = new FilterCalendar();
                                    c_selectors_calendar.countryes = new string[0];
                                    c_selectors_calendar.imps = new string[0];
                                }
                                else
                                {
                                    c_selectors_calendar = selector[positionUslovie];
                                    FindViewById(Resource.Id.filter_setting).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            FilterCalendar[] list2 = new FilterCalendar[selector.Length - 1];
                                            int j = 0;
                                            for (int i = 0; i < selector.Length; i++)
                                            {
                                                if (i != positionUslovie)
                                                {
                                                    list2[j] = selector[i];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterCalendar[] { };
                                        }
                                        var editor = prefs.Edit();
                                        editor.PutString("subscribe_calendar", JArray.FromObject(selector).ToString());
                                        editor.Apply();
                                        CloseActivity();
                                    };
                                }
                            }

                            FindViewById<EditText>(Resource.Id.edittext).Text = c_selectors_calendar.name;
                            int count1 = 0;
                            // Countries are resolved through the "countryCalendar" preference,
                            // falling back to the economic_calendar_filter_country resource. Only
                            // countryes[0] is matched by code.
                            if (c_selectors_calendar.countryes.Length != 0)
                            {
                                count1++;
                                string item = c_selectors_calendar.countryes[0];
                                string json = PreferenceManager.GetDefaultSharedPreferences(this).GetString("countryCalendar", Resources.GetString(Resource.String.economic_calendar_filter_country)).ToString();
                                JArray array = JArray.Parse(json);
                                bridarex.Models.Country[] contrys = array.ToObject<bridarex.Models.Country[]>();
                                // If no country code matches, the label shows the one_filter text
                                // with nothing after it.
                                string cause = "";
                                foreach (var s in contrys)
                                    if (s.code == item)
                                    {
                                        cause = s.title;
                                        break;
                                    }
                                list.GetChildAt(0).Tag = positionUslovie;
                                list.GetChildAt(0).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + cause;
                            }
                            if (c_selectors_calendar.imps.Length != 0)
                            {
                                count1++;
                                string[] importance = Resources.GetStringArray(Resource.Array.subscribe_power);
                                string name = c_selectors_calendar.imps[0];

                                list.GetChildAt(1).Tag = positionUslovie;
                                // "1", "2" and any other importance value pick entries 0, 1 and 2
                                // of subscribe_power.
                                if (name == "1")
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + importance[0];
                                else
                                if (name == "2")
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + importance[1];
                                else
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + importance[2];
                            }
                            if (FindViewById(Resource.Id.accept) != null && count1 > 1 && c_selectors_calendar.name != "")
                            {
                                FindViewById(Resource.Id.accept).Clickable = true;
                                TypedValue typedValue = new TypedValue();
                                Theme.ResolveAttribute(Resource.Attribute.disabled_color, typedValue, true);
                                FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Android.Graphics.Color(typedValue.Data));
                            }
                            else
                            {
                                {
                                    FindViewById(Resource.Id.accept).Clickable = false;
                                    TypedValue typedValue = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.bridarex_account_text_additional_info, typedValue, true);
                                    FindViewById<TextView>(Resource.Id.accept).SetTextColor(new Color(typedValue.Data));
                                }
                            }
                        }
                        else
                        {
                            // Calendar list mode: countries-only filters go to child 1,
                            // importance-only filters to child 2, and filters with both get their
                            // own row.
                            for (int i = 0; i < selector.Length; i++)
                            {
                                FilterCalendar selector1 = selector[i];
                                if (selector1.countryes.Length != 0 && selector1.imps.Length == 0)
                                {
                                    bool handlerAttached = list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(1).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(1).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            FilterCalendar[] list2 = new FilterCalendar[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterCalendar[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.countryes.Length;

                                }
                                else
                                if (selector1.countryes.Length == 0 && selector1.imps.Length != 0)
                                {
                                    bool handlerAttached = list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag != null;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Tag = i;
                                    list.GetChildAt(2).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                                    if (!handlerAttached)
                                    list.GetChildAt(2).FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        if (selector.Length != 1)
                                        {
                                            int pos = (int)((View)((ViewGroup)((View)(s as View).Parent).Parent).FindViewById(Resource.Id.text_title)).Tag;
                                            FilterCalendar[] list2 = new FilterCalendar[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterCalendar[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                    list.GetChildAt(2).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector1.imps.Length;
                                }
                                else
                                if (selector1.countryes.Length != 0 || selector1.imps.Length != 0)
                                {
                                    // A combined calendar filter gets its own row, built just like
                                    // the analytics and pattern rows.
                                    layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                                    layout.FindViewById<TextView>(Resource.Id.title).Text = selector1.name;
                                    FindViewById<LinearLayout>(Resource.Id.itemtype_new_subs).AddView(layout);
                                    layout.FindViewById(Resource.Id.imageclose).Tag = i;
                                    layout.Tag = i;
                                    layout.Click += (s, e) =>
                                    {
                                        onClick(s as View, -1);
                                    };
                                    layout.FindViewById(Resource.Id.imageclose).Visibility = ViewStates.Visible;
                                    TypedValue tv = new TypedValue();
                                    Theme.ResolveAttribute(Resource.Attribute.image_on_letter_fon, tv, true);
                                    layout.FindViewById<AppCompatImageView>(Resource.Id.imageclose).ImageTintList = Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data));
                                    Theme.ResolveAttribute(Resource.Attribute.main_color, tv, true);
                                    ViewCompat.SetBackgroundTintList(layout.FindViewById(Resource.Id.teg), Android.Content.Res.ColorStateList.ValueOf(new Android.Graphics.Color(tv.Data)));

                                    layout.FindViewById<TextView>(Resource.Id.text_title).SetText(Resource.String.editing);
                                    layout.FindViewById(Resource.Id.imageclose).Click += (s, e) =>
                                    {
                                        int pos = (int)(s as View).Tag;
                                        if (selector.Length != 1)
                                        {
                                            FilterCalendar[] list2 = new FilterCalendar[selector.Length - 1];
                                            int j = 0;
                                            for (int k = 0; k < selector.Length; k++)
                                            {
                                                if (k != pos)
                                                {
                                                    list2[j] = selector[k];
                                                    j++;
                                                }
                                            }
                                            selector = list2;
                                        }
                                        else
                                        {
                                            selector = new FilterCalendar[] { };
                                        }
                                        edit.PutString(stringaForAllSub, JArray.FromObject(selector).ToString());
                                        edit.Apply();
                                        initView();
                                    };
                                }
                            }
                        }
                        return;
                    }
                    else
                    {
                        // A new calendar condition: the delete control is hidden and both category
                        // arrays start empty.
                        if (positionUslovie == -2)
                        {
                            FindViewById(Resource.Id.filter_setting).Visibility = ViewStates.Gone;
                            c_selectors_calendar = new FilterCalendar();
                            c_selectors_calendar.countryes = new string[0];
                            c_selectors_calendar.imps = new string[0];
                        }
                        else
                        if (lastValue == "al" || prefs.GetBoolean(stringaForAllSub + "all", false))
                        {
                            FindViewById(Resource.Id.main).Alpha = 0;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Gone;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = true;
                        }
                        else
                        {
                            FindViewById(Resource.Id.main).Alpha = 1;
                            FindViewById(Resource.Id.main).Visibility = ViewStates.Visible;
                            FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = false;
                        }
                    }
                    break;
                // Signals have no combined conditions. The combined list and the add button are
                // hidden, and a single tools row opens FilterForSignals.
                case FilterSub.signal:
                    FindViewById(Resource.Id.itemtype_new_subs).Visibility = ViewStates.Gone;
                FindViewById(Resource.Id.add).Visibility = ViewStates.Gone;
                analitika_text = FindViewById<TextView>(Resource.Id.switch_view_layout_text);
                analitika_text.Text = Resources.GetString(Resource.String.subscribe_signal);
                if (FindViewById(Resource.Id.switch_view_layout) != null)
                {
                    FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.switch_title).Text = Resources.GetString(Resource.String.subscribe_to_all_signal);
                    FindViewById(Resource.Id.switch_view_layout).FindViewById<TextView>(Resource.Id.visibility).Text = Resources.GetString(Resource.String.subscribe_to_all_signal_visibility);
                }

                layout = LayoutInflater.From(this).Inflate(Resource.Layout.selector_subscribe, null, false);
                layout.FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.subscribe_add_viewActivity);
                layout.FindViewById<TextView>(Resource.Id.title).Text = Resources.GetString(Resource.String.subscribe_pattern_selector_tools);
                layout.Click += (s, e) =>
                {
                    onClick(s as View, 1);
                };
                list.AddView(layout);

                stringaForAllSub = "subscribe_signal";
                // Signals are stored as a string set of instrument names. ToArray().ToList() gives
                // the list whose count and order are used below. A string set has no defined
                // order.
                List<string> selector161 = prefs.GetStringSet(stringaForAllSub, new string[0]).ToArray().ToList();
                analitika_text = FindViewById<TextView>(Resource.Id.text);
                analitika_text.Text = Resources.GetString(Resource.String.subscribe_signal2);
                // The chip is shown only while instruments are chosen and subscribe-to-all is off.
                if (selector161.Count != 0 && !prefs.GetBoolean(stringaForAllSub + "all", false))
                {
                    if (selector161.Count != 0)
                    {
                        list.GetChildAt(1).FindViewById(Resource.Id.teg).Visibility = ViewStates.Visible;
                        list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = "";
                        // Closing the chip clears the set through the shared editor and redraws.
                        // The row is recreated by each initView, so the new handler is attached to
                        // a new view.
                        list.GetChildAt(1).FindViewById(Resource.Id.imageclose).Click += delegate
                        {
                            edit.PutStringSet(stringaForAllSub, new string[] { });
                            edit.Apply();
                            initView();
                        };
                        list.GetChildAt(1).FindViewById<TextView>(Resource.Id.text_title).Text = Resources.GetString(Resource.String.one_filter) + " " + selector161.Count;
                    }
                }
                else
                {
                    // Signals follow the same switch logic as the other kinds, but only the all
                    // flag is checked here.
                    if (prefs.GetBoolean(stringaForAllSub + "all", false))
                    {
                        FindViewById(Resource.Id.main).Alpha = 0;
                        FindViewById(Resource.Id.main).Visibility = ViewStates.Gone;
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = true;
                    }
                    else
                    {
                        FindViewById(Resource.Id.main).Alpha = 1;
                        FindViewById(Resource.Id.main).Visibility = ViewStates.Visible;
                        FindViewById(Resource.Id.switch_view_layout).FindViewById<SwitchCompat>(Resource.Id.switch_).Checked = false;
                    }
                }
                    break;
            }
        }

        /// <summary>
        /// Leaves the screen. In list mode, where all c_ fields are null, it first turns the saved
        /// filters of the kind into a JSON array of {content, params} items and sends it with the
        /// stored push token through HomeWindow.Push. In condition mode it only finishes.
        /// </summary>
        public override void CloseActivity()
        {
            var prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            // The token is "" when no push token has been saved yet.
            var notification_token = prefs.GetString("pushtoken", "");

            // A non-null c_ field means this instance edited a single condition, or received one
            // in OnActivityResult, so no push is built.
            if (c_selector_pattern == null && c_selectors == null && c_selectors_calendar == null)
            {
                string lastValue;
                switch (filter)
                {
                    case FilterSub.analitika:
                        lastValue = prefs.GetString("subscribe_analitika", "");
                        // Subscribe-to-all is checked before the stored list, so a saved list is
                        // ignored while the flag is on.
                        if (prefs.GetBoolean("subscribe_analitikaall", false))
                        {
                            var array = JArray.Parse(prefs.GetString("AnalitikaFilterTypes", ""));
                            Commontitle[] tittles = array.ToObject<Commontitle[]>();
                            // Builds one item per entry of the table cached under
                            // "AnalitikaFilterTypes", each with a single type id. The table needs
                            // at least one entry, because tittles[0] is read first.
                            string filterParams = "[{\"content\":\"analysis\",\"params\":{\"type\":[" + tittles[0].id_lang + "]}}";
                            for (int i = 1; i < tittles.Length; i++)
                            {
                                filterParams += ",{\"content\":\"analysis\",\"params\":{\"type\":[" + tittles[i].id_lang + "]}}";
                            }
                            HomeWindow.Push(notification_token, filterParams + "]", this);
                            break;
                        }
                        // More than 2 characters means a stored array. "[]", "" and "al" are
                        // handled by the branches that follow.
                        if (lastValue.Length > 2)
                        {
                            FilterAnalitika[] selector = JArray.Parse(lastValue).ToObject<FilterAnalitika[]>();
                            string filterParams = "[";
                            for (int i = 0; i < selector.Length; i++)
                            {
                                FilterAnalitika selector1 = selector[i];
                                // A filter with one category is expanded into one item per value.
                                // A combined filter becomes one item that carries only the first
                                // value of each category.
                                if (selector1.avtors.Length != 0 && selector1.tags.Length == 0 && selector1.types.Length == 0)
                                {
                                    // Analytics ids are inserted without quotes, while pattern,
                                    // calendar and signal values below are quoted. Example: avtors
                                    // ["5","7"] gives
                                    // {"content":"analysis","params":{"author":[5]}},{"content":"analysis","params":{"author":[7]}}.
                                    string jsonSDK = "{\"content\":\"analysis\",\"params\":{\"author\":[" + selector1.avtors[0] + "]}}";
                                    if (selector1.avtors.Length > 1)
                                        for (int j = 1; j < selector1.avtors.Length; j++)
                                        {
                                            jsonSDK += ",{\"content\":\"analysis\",\"params\":{\"author\":[" + selector1.avtors[j] + "]}}";
                                        }
                                    filterParams += jsonSDK;
                                }
                                else if (selector1.avtors.Length == 0 && selector1.tags.Length != 0 && selector1.types.Length == 0)
                                {
                                    string jsonSDK = "{\"content\":\"analysis\",\"params\":{\"tag\":[" + selector1.tags[0] + "]}}";
                                    if (selector1.tags.Length > 1)
                                        for (int j = 1; j < selector1.tags.Length; j++)
                                        {
                                            jsonSDK += ",{\"content\":\"analysis\",\"params\":{\"tag\":[" + selector1.tags[j] + "]}}";
                                        }
                                    filterParams += jsonSDK;
                                }
                                else if (selector1.avtors.Length == 0 && selector1.tags.Length == 0 && selector1.types.Length != 0)
                                {
                                    string jsonSDK = "{\"content\":\"analysis\",\"params\":{\"type\":[" + selector1.types[0] + "]}}";
                                    if (selector1.types.Length > 1)
                                        for (int j = 1; j < selector1.types.Length; j++)
                                        {
                                            jsonSDK += ",{\"content\":\"analysis\",\"params\":{\"type\":[" + selector1.types[j] + "]}}";
                                        }
                                    filterParams += jsonSDK;
                                }
                                else
                                {
                                    // Example: avtors ["5","7"] with tags ["9"] gives
                                    // {"content":"analysis","params":{"author":[5],"tag":[9]}},
                                    // and author 7 is not sent. The fields appear in the order
                                    // author, type, tag.
                                    string jsonSDK1 = "{\"content\":\"analysis\",\"params\":{";
                                    if (selector1.avtors.Length != 0)
                                        jsonSDK1 += "\"author\":[" + selector1.avtors[0] + "]";
                                    if (selector1.types.Length != 0)
                                    {
                                        // A comma is added before a field only when one is already
                                        // present, which is detected by comparing the text with
                                        // the bare prefix.
                                        if (jsonSDK1 != "{\"content\":\"analysis\",\"params\":{")
                                            jsonSDK1 += ",";
                                        jsonSDK1 += "\"type\":[" + selector1.types[0] + "]";
                                    }
                                    if (selector1.tags.Length != 0)
                                    {
                                        if (jsonSDK1 != "{\"content\":\"analysis\",\"params\":{")
                                            jsonSDK1 += ",";
                                        jsonSDK1 += "\"tag\":[" + selector1.tags[0] + "]";
                                    }
                                    filterParams += jsonSDK1 + "}}";
                                }
                                // Adds a comma after each filter's items except the last filter's.
                                if (i != selector.Length - 1)
                                {
                                    filterParams += ",";
                                }
                            }
                            filterParams += "]";
                            HomeWindow.Push(notification_token, filterParams, this);
                        }
                        else if (lastValue == "[]" || lastValue == "")
                        {
                            // An empty or cleared list still sends one item with empty params for
                            // the kind.
                            HomeWindow.Push(notification_token, "[{\"content\":\"analysis\",\"params\":{}}]", this);
                        }
                        else if (lastValue == "al")
                        {
                            // A stored "al" value sends the same per-type list as the all flag
                            // above.
                            var array = JArray.Parse(prefs.GetString("AnalitikaFilterTypes", ""));
                            Commontitle[] tittles = array.ToObject<Commontitle[]>();

                            string filterParams = "[{\"content\":\"analysis\",\"params\":{\"type\":[" + tittles[0].id_lang + "]}}";
                            for (int i = 1; i < tittles.Length; i++)
                            {
                                filterParams += ",{\"content\":\"analysis\",\"params\":{\"type\":[" + tittles[i].id_lang + "]}}";
                            }
                            HomeWindow.Push(notification_token, filterParams + "]", this);
                        }
                        break;
                    case FilterSub.pattern:
                        lastValue = prefs.GetString("subscribe_pattern", "");
                        // Subscribe-to-all for patterns sends two items, with trend_direction "0"
                        // and "1".
                        if (prefs.GetBoolean("subscribe_patternall", false))
                        {
                            HomeWindow.Push(notification_token, "[{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"0\"]}},{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"1\"]}}]", this);
                            break;
                        }
                        if (lastValue.Length > 2)
                        {
                            Selector[] selector = JArray.Parse(lastValue).ToObject<Selector[]>();
                            string filterParams = "[";
                            for (int i = 0; i < selector.Length; i++)
                            {
                                Selector selector1 = selector[i];
                                if (selector1.figure.Length != 0 && selector1.timeframe.Length == 0 && selector1.instrument.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    // Pattern values are quoted. For example, figure ["a","b"]
                                    // gives two items, one per figure.
                                    string pat = "{\"content\":\"patterns\",\"params\":{\"figure\":[\"" + selector1.figure[0] + "\"]}}";
                                    if (selector1.figure.Length > 1)
                                        for (int j = 1; j < selector1.figure.Length; j++)
                                        {
                                            pat += ",{\"content\":\"patterns\",\"params\":{\"figure\":[\"" + selector1.figure[j] + "\"]}}";
                                        }
                                    filterParams += pat;
                                }
                                else if (selector1.figure.Length == 0 && selector1.timeframe.Length != 0 && selector1.instrument.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    string pat = "{\"content\":\"patterns\",\"params\":{\"timeframe\":[\"" + selector1.timeframe[0] + "\"]}}";
                                    if (selector1.timeframe.Length > 1)
                                        for (int j = 1; j < selector1.timeframe.Length; j++)
                                        {
                                            pat += ",{\"content\":\"patterns\",\"params\":{\"timeframe\":[\"" + selector1.timeframe[j] + "\"]}}";
                                        }
                                    filterParams += pat;
                                }
                                else if (selector1.figure.Length == 0 && selector1.timeframe.Length == 0 && selector1.instrument.Length != 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length == 0)
                                {
                                    string pat = "{\"content\":\"patterns\",\"params\":{\"instrument\":[\"" + selector1.instrument[0] + "\"]}}";
                                    if (selector1.instrument.Length > 1)
                                        for (int j = 1; j < selector1.instrument.Length; j++)
                                        {
                                            pat += ",{\"content\":\"patterns\",\"params\":{\"instrument\":[\"" + selector1.instrument[j] + "\"]}}";
                                        }
                                    filterParams += pat;
                                }
                                else if (selector1.figure.Length == 0 && selector1.timeframe.Length == 0 && selector1.instrument.Length == 0 && selector1.trend_direction.Length != 0 && selector1.trend_strength.Length == 0)
                                {
                                    string pat = "{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"" + selector1.trend_direction[0] + "\"]}}";
                                    if (selector1.trend_direction.Length > 1)
                                        for (int j = 1; j < selector1.trend_direction.Length; j++)
                                        {
                                            pat += ",{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"" + selector1.trend_direction[j] + "\"]}}";
                                        }
                                    filterParams += pat;
                                }
                                else if (selector1.figure.Length == 0 && selector1.timeframe.Length == 0 && selector1.instrument.Length == 0 && selector1.trend_direction.Length == 0 && selector1.trend_strength.Length != 0)
                                {
                                    string pat = "";
                                    // Strength words and digits are normalised. "low" or "1" gives
                                    // one item with "1". "medium" or "2" gives two items, "2" and
                                    // "3". Any other value gives two items, "4" and "5". Example:
                                    // ["1","high"] yields three items: 1, 4 and 5.
                                    if (selector1.trend_strength[0] == "low" || selector1.trend_strength[0] == "1")
                                    {
                                        pat = "{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"1\"]}}";
                                    }
                                    else if (selector1.trend_strength[0] == "medium" || selector1.trend_strength[0] == "2")
                                    {
                                        pat = "{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"2\"]}},{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"3\"]}}";
                                    }
                                    else
                                    {
                                        pat = "{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"4\"]}},{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"5\"]}}";
                                    }
                                    if (selector1.trend_strength.Length > 1)
                                        for (int j = 1; j < selector1.trend_strength.Length; j++)
                                        {
                                            if (selector1.trend_strength[j] == "low" || selector1.trend_strength[j] == "1")
                                            {
                                                pat += ",{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"1\"]}}";
                                            }
                                            else if (selector1.trend_strength[j] == "medium" || selector1.trend_strength[j] == "2")
                                            {
                                                pat += ",{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"2\"]}},{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"3\"]}}";
                                            }
                                            else
                                            {
                                                pat += ",{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"4\"]}},{\"content\":\"patterns\",\"params\":{\"trend_strength\":[\"5\"]}}";
                                            }
                                        }
                                    filterParams += pat;
                                }
                                else
                                {
                                    // A combined pattern filter sends the first value of each of
                                    // its categories in one item, in the order figure, instrument,
                                    // timeframe, trend_direction, trend_strength.
                                    string pat = "{\"content\":\"patterns\",\"params\":{";
                                    if (selector1.figure.Length != 0)
                                        pat += "\"figure\":[\"" + selector1.figure[0] + "\"]";
                                    if (selector1.instrument.Length != 0)
                                    {
                                        if (pat != "{\"content\":\"patterns\",\"params\":{")
                                            pat += ",";
                                        pat += "\"instrument\":[\"" + selector1.instrument[0] + "\"]";
                                    }
                                    if (selector1.timeframe.Length != 0)
                                    {
                                        if (pat != "{\"content\":\"patterns\",\"params\":{")
                                            pat += ",";
                                        pat += "\"timeframe\":[\"" + selector1.timeframe[0] + "\"]";
                                    }
                                    if (selector1.trend_direction.Length != 0)
                                    {
                                        if (pat != "{\"content\":\"patterns\",\"params\":{")
                                            pat += ",";
                                        pat += "\"trend_direction\":[\"" + selector1.trend_direction[0] + "\"]";
                                    }
                                    if (selector1.trend_strength.Length != 0)
                                    {
                                        if (pat != "{\"content\":\"patterns\",\"params\":{") pat += ",";
                                        if (selector1.trend_strength[0] == "low" || selector1.trend_strength[0] == "1")
                                        {
                                            pat += "\"trend_strength\":[\"1\"]";
                                        }
                                        else if (selector1.trend_strength[0] == "medium" || selector1.trend_strength[0] == "2")
                                        {
                                            // Medium or high strength splits the combined item in
                                            // two. The pat on the right is the value from before
                                            // this assignment, so the prefix holding the other
                                            // fields is repeated. Example: figure "a" with
                                            // strength "2" gives
                                            // {…"figure":["a"],"trend_strength":["2"]}},{…"figure":["a"],"trend_strength":["3"]}
                                            // once the closing braces are added.
                                            pat += "\"trend_strength\":[\"2\"]}}," + pat + "\"trend_strength\":[\"3\"]";
                                        }
                                        else
                                        {
                                            pat += "\"trend_strength\":[\"4\"]}}," + pat + "\"trend_strength\":[\"5\"]";
                                        }
                                    }
                                    // The closing braces complete the last, or only, item built in
                                    // pat.
                                    filterParams += pat + "}}";
                                }
                                if (i != selector.Length - 1)
                                {
                                    filterParams += ",";
                                }
                            }
                            filterParams += "]";
                            HomeWindow.Push(notification_token, filterParams, this);
                        }
                        else if (lastValue == "[]" || lastValue == "")
                        {
                            // With no stored patterns, one item with empty params is sent.
                            HomeWindow.Push(notification_token, "[{\"content\":\"patterns\",\"params\":{}}]", this);
                        }
                        else if (lastValue == "al")
                        {
                            HomeWindow.Push(notification_token, "[{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"0\"]}},{\"content\":\"patterns\",\"params\":{\"trend_direction\":[\"1\"]}}]", this);
                        }
                        break;
                    case FilterSub.calendar:
                        lastValue = prefs.GetString("subscribe_calendar", "");
                        // Subscribe-to-all for the calendar sends three items, one for each
                        // importance: low, medium and high.
                        if (prefs.GetBoolean("subscribe_calendarall", false))
                        {
                            HomeWindow.Push(notification_token, "[{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"low\"]}},{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"medium\"]}},{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"high\"]}}]", this);
                            break;
                        }
                        if (lastValue.Length > 2)
                        {
                            FilterCalendar[] selector = JArray.Parse(lastValue).ToObject<FilterCalendar[]>();
                            string filterParams = "[";
                            for (int i = 0; i < selector.Length; i++)
                            {
                                FilterCalendar selector1 = selector[i];
                                if (selector1.countryes.Length != 0 && selector1.imps.Length == 0)
                                {
                                    // Country codes are quoted. Each code of a countries-only
                                    // filter becomes its own item.
                                    string jsonSDK = "{\"content\":\"economic-calendar\",\"params\":{\"country\":[\"" + selector1.countryes[0] + "\"]}}";
                                    if (selector1.countryes.Length > 1)
                                        for (int j = 1; j < selector1.countryes.Length; j++)
                                        {
                                            jsonSDK += ",{\"content\":\"economic-calendar\",\"params\":{\"country\":[\"" + selector1.countryes[j] + "\"]}}";
                                        }
                                    filterParams += jsonSDK;
                                }
                                else if (selector1.countryes.Length == 0 && selector1.imps.Length != 0)
                                {
                                    string jsonSDK = "{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"" + selector1.imps[0] + "\"]}}";
                                    if (selector1.imps.Length > 1)
                                        for (int j = 1; j < selector1.imps.Length; j++)
                                        {
                                            jsonSDK += ",{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"" + selector1.imps[j] + "\"]}}";
                                        }
                                    filterParams += jsonSDK;
                                }
                                else
                                {
                                    // A filter with both categories sends one item with the first
                                    // country and the first importance.
                                    string jsonSDK = "{\"content\":\"economic-calendar\",\"params\":{";
                                    if (selector1.countryes.Length != 0)
                                        jsonSDK += "\"country\":[\"" + selector1.countryes[0] + "\"]";
                                    if (selector1.imps.Length != 0)
                                    {
                                        if (jsonSDK != "{\"content\":\"economic-calendar\",\"params\":{")
                                            jsonSDK += ",";
                                        jsonSDK += "\"importance\":[\"" + selector1.imps[0] + "\"]";
                                    }
                                    filterParams += jsonSDK + "}}";
                                }
                                if (i != selector.Length - 1)
                                {
                                    filterParams += ",";
                                }
                            }
                            filterParams += "]";
                            HomeWindow.Push(notification_token, filterParams, this);
                        }
                        else if (lastValue == "[]" || lastValue == "")
                        {
                            HomeWindow.Push(notification_token, "[{\"content\":\"economic-calendar\",\"params\":{}}]", this);
                        }
                        else if (lastValue == "al")
                        {
                            HomeWindow.Push(notification_token, "[{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"low\"]}},{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"medium\"]}},{\"content\":\"economic-calendar\",\"params\":{\"importance\":[\"high\"]}}]", this);
                        }
                        break;
                    case FilterSub.signal:
                        // Read before the flag check, although only the branch without the all
                        // flag uses it.
                        List<string> selector16 = prefs.GetStringSet("subscribe_signal", new string[0]).ToArray().ToList();
                        if (prefs.GetBoolean("subscribe_signalall", false))
                        {
                            // Subscribe-to-all for signals sends one item per instrument in the
                            // "instrumentsignal" preference, or in the default resource list when
                            // that preference is missing. selector[0] needs at least one
                            // instrument.
                            lastValue = prefs.GetString("instrumentsignal", Resources.GetString(Resource.String.subscribe_activity_signal_default_instrument));
                            InstumentSignal[] selector = JArray.Parse(lastValue).ToObject<InstumentSignal[]>();
                            string filterParams = "[";
                            filterParams += "{\"content\":\"signals\",\"params\":{\"instrument\":[\"" + selector[0].name + "\"]}}";
                            for (int i = 1; i < selector.Length; i++)
                            {
                                filterParams += ",{\"content\":\"signals\",\"params\":{\"instrument\":[\"" + selector[i].name + "\"]}}";
                            }
                            filterParams += "]";
                            HomeWindow.Push(notification_token, filterParams, this);

                        }
                        else
                        {
                            string filterParams = "[";
                            // Example: the set {"A","B"} gives
                            // [{"content":"signals","params":{"instrument":["A"]}},{"content":"signals","params":{"instrument":["B"]}}],
                            // in the order the set returns them.
                            if (selector16.Count != 0)
                            {
                                filterParams += "{\"content\":\"signals\",\"params\":{\"instrument\":[\"" + selector16[0] + "\"]}}";
                                if (selector16.Count > 1)
                                    for (int i = 1; i < selector16.Count; i++)
                                    {
                                        filterParams += ",{\"content\":\"signals\",\"params\":{\"instrument\":[\"" + selector16[i] + "\"]}}";
                                    }

                                filterParams += "]";


                                HomeWindow.Push(notification_token, filterParams, this);
                            }
                            else if (selector16.Count == 0)
                            {
                                // No instruments chosen: one signals item with empty params is
                                // sent.
                                HomeWindow.Push(notification_token, "[{\"content\":\"signals\",\"params\":{}}]", this);
                            }
                        }
                        break;
                }
            }

            // When the caller is a list-mode instance of this activity, its OnActivityResult needs
            // non-null data to redraw. It finds no "selector" extra, so it reloads from
            // preferences.
            var intent = new Intent();
            intent.PutExtra("is_change", false);
            SetResult(Result.Ok, intent);
            // Releases the open guard at once, so the caller can open activities without waiting
            // for its own delayed reset.
            HomeWindow.block_open_view_activity = false;
            ChangeSwipeControl(false, null);
            Finish();
        }
        /// <summary>
        /// Back goes through CloseActivity, so the push and the result happen just as when accept
        /// closes the screen.
        /// </summary>
        public override void OnBackPressed()
        {
            CloseActivity();
        }
        /// <summary>
        /// Receives results from pickers and from nested instances. A "selector" extra replaces the
        /// current kind's c_ field with the returned condition, and any result with data leads to a
        /// redraw.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {

            try
            {
                // Without data, nothing is replaced and nothing is redrawn.
                if (data == null)
                    return;
                if (filter == FilterSub.analitika)
                {
                    // In list mode this assignment makes CloseActivity skip the push, because it
                    // pushes only while all c_ fields are null.
                    string selectorJson = data.GetStringExtra("selector");
                    if (selectorJson != null)
                        c_selectors = JObject.Parse(selectorJson).ToObject<FilterAnalitika>();
                }
                else if (filter == FilterSub.calendar)
                {
                    string selectorJson = data.GetStringExtra("selector");
                    if (selectorJson != null)
                        c_selectors_calendar = JObject.Parse(selectorJson).ToObject<FilterCalendar>();
                }
                else if (filter == FilterSub.pattern)
                {
                    string selectorJson = data.GetStringExtra("selector");
                    if (selectorJson != null)
                        c_selector_pattern = JObject.Parse(selectorJson).ToObject<Selector>();
                }
                // Redraws from preferences and the updated c_ field, which also restarts the
                // delayed reset of the open guard.
                initView();
                base.OnActivityResult(requestCode, resultCode, data);
            }
            catch (System.NullReferenceException)
            {

            }
        }

        /// <summary>
        /// Central tap handler for category rows, combined-condition rows, the add button and the
        /// adapter's close buttons. It opens the right activity for a result, and sets
        /// HomeWindow.block_open_view_activity first so that further taps are ignored until the
        /// flag is cleared.
        /// </summary>
        public void onClick(View view, int position)
        {
            try
            {
                // While the guard is set the tap does nothing. initView's delayed reset and
                // CloseActivity clear it.
                if (!HomeWindow.block_open_view_activity)
                {
                    Intent t = new Intent(this, typeof(ActivityAddingAnalitika));
                    HomeWindow.block_open_view_activity = true;

                    // Signals open FilterForSignals with request code 10, whatever the position,
                    // and pass the signal preference key.
                    if (filter == FilterSub.signal)
                    {
                        t = new Intent(this, typeof(FilterForSignals));
                        t.PutExtra("pref_string", "subscribe_signal");
                        StartActivityForResult(t, 10);
                        OverridePendingTransition(Resource.Animation.slide_right_in, 0);
                        return;
                    }

                    // Negative positions open a nested instance of this activity for one combined
                    // condition: -2 from the add button, -1 from a combined row.
                    if (position < 0 ) //добавляем новое поле
                    {
                        t = new Intent(this, typeof(CreateNewOrChangeSelectedSubscribe));
                        t.PutExtra("FilterSub", filter.GetHashCode());
                        HomeWindow.block_open_view_activity = true;
                        // A row's Tag is the index of its stored condition and becomes
                        // positionUslovie. A view without a Tag means a new condition, -2.
                        if (view.Tag == null)
                            t.PutExtra("positionUslovie", -2);
                        else
                            t.PutExtra("positionUslovie", (int)view.Tag);
                        // pref_s names the kind's preference key for the started activity. Signals
                        // have already returned above, so they have no case here.
                        switch (filter)
                        {
                            case FilterSub.pattern:
                                t.PutExtra("pref_s", "subscribe_pattern");
                                break;
                            case FilterSub.analitika:
                                t.PutExtra("pref_s", "subscribe_analitika");
                                break;
                            case FilterSub.calendar:
                                t.PutExtra("pref_s", "subscribe_calendar");
                                break;
                        }
                        StartActivityForResult(t, 12);
                        OverridePendingTransition(Resource.Animation.slide_right_in, 0);
                        return;
                    }
                    // In condition mode the picker edits the condition being built. isUslovie is
                    // set, and the current c_ object is sent as JSON; it comes back as the
                    // "selector" extra that OnActivityResult handles.
                    if (positionUslovie != -1)
                    {
                        t.PutExtra("isUslovie", true);
                        if (c_selectors_calendar != null)
                            t.PutExtra("selector", JObject.FromObject(c_selectors_calendar).ToString());
                        else if (c_selector_pattern != null)
                            t.PutExtra("selector", JObject.FromObject(c_selector_pattern).ToString());
                        else if (c_selectors != null)
                            t.PutExtra("selector", JObject.FromObject(c_selectors).ToString());
                    }
                    else
                    {
                        // In list mode the picker gets the stored index from the row's text_title
                        // Tag when a single-category filter is shown there, or 10 when none is.
                        if (view.FindViewById<TextView>(Resource.Id.text_title) != null && view.FindViewById<TextView>(Resource.Id.text_title).Tag != null)
                        {
                            int pos = (int)view.FindViewById<TextView>(Resource.Id.text_title).Tag;
                            t.PutExtra("position", pos);
                        }
                        else t.PutExtra("position", 10);
                    }
                    // Maps the position to a picker type for each kind. Positions with no match
                    // keep FilterSub.uslovie.
                    switch (filter)
                    {
                        case FilterSub.calendar:
                            FilterSub tipofAL = FilterSub.uslovie;
                            if (position == 1) tipofAL = FilterSub.strana;
                            else if (position == 2) tipofAL = FilterSub.vagnost;
                            t.PutExtra("pref_s", "subscribe_calendar");
                            t.PutExtra("FilterSub", tipofAL.GetHashCode());
                            break;
                        case FilterSub.pattern:
                            tipofAL = FilterSub.uslovie;
                            if (position == 1) tipofAL = FilterSub.figura;
                            else if (position == 2) tipofAL = FilterSub.instrument;
                            else if (position == 3) tipofAL = FilterSub.timeframe;
                            else if (position == 4) tipofAL = FilterSub.trend;
                            else if (position == 5) tipofAL = FilterSub.sila;
                            t.PutExtra("pref_s", "subscribe_pattern");
                            t.PutExtra("FilterSub", tipofAL.GetHashCode());
                            break;
                        case FilterSub.analitika:
                            tipofAL = FilterSub.uslovie;
                            // Analytics maps position 3 to avtor, 2 to analiz and 1 to teg.
                            if (position == 3) tipofAL = FilterSub.avtor;
                            else if (position == 2) tipofAL = FilterSub.analiz;
                            else if (position == 1) tipofAL = FilterSub.teg;

                            t.PutExtra("pref_s", "subscribe_analitika");
                            t.PutExtra("FilterSub", tipofAL.GetHashCode());
                            break;
                    }
                    // Request code 12 is used for category pickers and nested instances.
                    // OnActivityResult ignores the code and only reads the data.
                    StartActivityForResult(t, 12);
                    OverridePendingTransition(Resource.Animation.slide_right_in, 0);
                }
            }
            catch (ArgumentOutOfRangeException)
            {

            }
        }
    }
}
