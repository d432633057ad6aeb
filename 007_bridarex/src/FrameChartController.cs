/*
 * Sets up the horizontal tool strips of a chart screen and the adapter that fills them. Each init
 * method finds RecyclerViews in the given view, gives each one a horizontal LinearLayoutManager
 * and a divider decoration, then attaches an adapterInterval whose byte type picks the item set: 0
 * for periods, 1 to 3 for drawing figures, and 4 to 6 for indicator groups. The landscape variants
 * use one list plus three tabs, and selecting a tab replaces that list's adapter with type tab
 * position plus 1 or plus 4. A tap reaches the adapter's onClick, which hands the chosen item to
 * the FullScreenChartView that owns the item view's context, routed by type.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Renderscripts;
using AndroidX.Core.Content;
using AndroidX.Core.Graphics.Drawable;
using AndroidX.RecyclerView.Widget;
using bridarex.Activities;
using Google.Android.Material.Tabs;
using Android.Views;
using Android.Widget;
using Java.Interop;
using Android.Runtime;
using Android.Text.Style;
using Android.Text;
using bridarex;
using static Android.Renderscripts.Element;

namespace bridarex
{
    /// <summary>
    /// Holds no state, and each init method only wires views. Calling one twice on the same view
    /// therefore adds a second divider decoration, and in the landscape methods also a second set
    /// of tabs and handlers.
    /// </summary>
    public class FrameChartController
    {

        /// <summary>
        /// Fills the period strip with the seven timeframe items of type 0.
        /// </summary>
        public void initInterval(Context context, View view)
        {
            var rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_periods);
            // The Android.Widget Orientation value is cast to int because LinearLayoutManager
            // takes its orientation as an int. The false argument keeps the items in left-to-right
            // order.
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager);

            DividerItemDecoration decoration = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            // Replaces the decoration's default divider with dividerH. In horizontal mode, the
            // drawable's intrinsic width sets the gap drawn between neighbouring items.
            decoration.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration);

            rec.SetAdapter(new adapterInterval(0, context));
        }
        /// <summary>
        /// Fills three stacked lists with the three indicator groups, types 4, 5 and 6, one group
        /// per list.
        /// </summary>
        public void initIndicators(Context context, View view)
        {
            var rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list1);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager);

            DividerItemDecoration decoration = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration);
            rec.SetAdapter(new adapterInterval(4, context));


            // Each list needs its own layout manager and decoration objects. A LayoutManager that
            // is already attached to one RecyclerView cannot be attached to another, so the first
            // ones are not reused here.
            rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list2);
            LinearLayoutManager layoutManager2 = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager2);
            DividerItemDecoration decoration2 = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration2.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration2);
            rec.SetAdapter(new adapterInterval(5, context));


            rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list3);
            LinearLayoutManager layoutManager3 = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager3);
            DividerItemDecoration decoration3 = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration3.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration3);
            rec.SetAdapter(new adapterInterval(6, context));
        }
        /// <summary>
        /// Same layout as initIndicators, but for drawing figures: types 1, 2 and 3 go into the
        /// same three list ids.
        /// </summary>
        public void initFigures(Context context, View view)
        {
            var rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list1);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager);

            DividerItemDecoration decoration = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration);
            rec.SetAdapter(new adapterInterval(1, context));


            rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list2);
            LinearLayoutManager layoutManager2 = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager2);
            DividerItemDecoration decoration2 = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration2.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration2);
            rec.SetAdapter(new adapterInterval(2, context));

            rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list3);
            LinearLayoutManager layoutManager3 = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager3);
            DividerItemDecoration decoration3 = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration3.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration3);
            rec.SetAdapter(new adapterInterval(3, context));
        }

        /// <summary>
        /// Landscape form of initIndicators. A single list starts on type 4, and three tabs switch
        /// it among types 4, 5 and 6.
        /// </summary>
        public void initLandIndicators(Context context, View view)
        {
            var rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list1);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager);

            DividerItemDecoration decoration = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration);
            // The first adapter is set here and not left to the tab handler. The handler is
            // attached only after the tabs are added, so the automatic selection of the first tab
            // never reaches it.
            rec.SetAdapter(new adapterInterval(4, context));



            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.chart_sheet_tabs);
            TabLayout.Tab tab = tabLayout.NewTab();
            tab.SetText(Resource.String.trendsname);
            var tabViewGroup = tab.View;
            // The label TextView is taken to be child 0 of the tab's view group, or child 1
            // otherwise. The check compares exact types, so a TextView subclass at index 0 also
            // takes the else branch. The label is kept to one line and cut off with an ellipsis at
            // its end.
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            // The second and third tabs repeat the same label setup. Tab order matters, because
            // the selection handler derives the adapter type from the tab's position.
            tab = tabLayout.NewTab();
            tab.SetText(Resource.String.oscillator);
            tabViewGroup = tab.View;
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            tab = tabLayout.NewTab();
            tab.SetText(Resource.String.billwilliams);
            tabViewGroup = tab.View;
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            // Tab positions 0, 1 and 2 map to types 4, 5 and 6; for example, the third tab gives 2
            // + 4 = 6. Each selection builds a fresh adapter. Reselecting the current tab does not
            // raise TabSelected, so the list is not rebuilt then. The captured rec still refers to
            // chart_sheet_list1.
            tabLayout.TabSelected += delegate (object s, TabLayout.TabSelectedEventArgs e)
            {
                rec.SetAdapter(new adapterInterval((byte)(e.Tab.Position + 4), context));
            };
        }
        /// <summary>
        /// Landscape drawing tools start on type 1, which the first tab maps to when
        /// selected.
        /// </summary>
        public void initLandFigures(Context context, View view)
        {
            var rec = view.FindViewById<RecyclerView>(Resource.Id.chart_sheet_list1);
            LinearLayoutManager layoutManager = new LinearLayoutManager(context, (((int)Orientation.Horizontal)), false);
            rec.SetLayoutManager(layoutManager);

            DividerItemDecoration decoration = new DividerItemDecoration(context, ((int)Orientation.Horizontal));
            decoration.Drawable = ContextCompat.GetDrawable(context, Resource.Drawable.dividerH);
            rec.AddItemDecoration(decoration);
            rec.SetAdapter(new adapterInterval(1, context));

            // The tab labels are made single-line and end-ellipsized exactly as in
            // initLandIndicators.
            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.chart_sheet_tabs);
            TabLayout.Tab tab = tabLayout.NewTab();
            tab.SetText(Resource.String.line_trend);
            var tabViewGroup = tab.View;
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            tab = tabLayout.NewTab();
            tab.SetText(Resource.String.instruments_gunn);
            tabViewGroup = tab.View;
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            tab = tabLayout.NewTab();
            tab.SetText(Resource.String.geometr_figure);
            tabViewGroup = tab.View;
            if (tabViewGroup.GetChildAt(0).GetType() == typeof(TextView))
            {
                ((tabViewGroup.GetChildAt(0) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(0) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            else
            {
                ((tabViewGroup.GetChildAt(1) as TextView)).SetSingleLine(true);
                ((tabViewGroup.GetChildAt(1) as TextView)).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
            }
            tabLayout.AddTab(tab);

            // Positions 0 to 2 map to types 1 to 3; the second tab, for example, gives 1 + 1 = 2.
            tabLayout.TabSelected += delegate (object s, TabLayout.TabSelectedEventArgs e)
            {
                rec.SetAdapter(new adapterInterval((byte)(e.Tab.Position + 1), context));
            };
        }

        /// <summary>
        /// Adapter for one strip. The constructor builds a fixed array of ItemControl entries from
        /// type, and the same type later decides what a tap does. Types outside 0 to 6 leave
        /// listControl null, so ItemCount would throw.
        /// </summary>
        private class adapterInterval : RecyclerView.Adapter, IClickListener
        {
            bridarex.Activities.ItemControl[] listControl;
            private byte type;
            public override int ItemCount => listControl.Length;

            /// <summary>
            /// The item layout's root must be a TextView. The entry's id is stored in its Tag, and
            /// its icon is drawn above the text, since the second of the four drawable arguments is
            /// the top one.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {

                TextView bn = (holder.ItemView as TextView);
                bn.Text = listControl[position].text;
                bn.Tag = listControl[position].id;
                bn.SetCompoundDrawablesWithIntrinsicBounds(0, listControl[position].img, 0, 0);
            }
            public adapterInterval(byte type, Context context)
            {
                this.type = type;
                // Period labels are hard-coded instead of read from resources. They are English by
                // default and Russian when the user language setting is "ru". Both arrays hold
                // seven labels, matching the seven fixed slots below.
                if (type == 0)
                {
                    var array = new string[] { "5 Minutes", "15 Minutes", "30 Minutes", "1 Hour", "4 Hours", "1 Day", "1 Week" };
                    if (Manager_Configuration.user_Settings.language == "ru")
                    {
                        array = new string[] { "5 Минут", "15 Минут", "30 Минут", "1 Час", "4 Часа", "1 День", "1 Неделя" };
                    }
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    // The id is a short timeframe code. On a tap it is passed to ChangePeriod
                    // together with the label and the icon.
                    listControl[0] = new Activities.ItemControl()
                    {
                        id = "M5",
                        img = Resource.Drawable.ic_icon_m5_focus,
                        text = array[0]
                    };
                    listControl[1] = new Activities.ItemControl()
                    {
                        id = "M15",
                        img = Resource.Drawable.ic_icon_m15_focus,
                        text = array[1]
                    };
                    listControl[2] = new Activities.ItemControl()
                    {
                        id = "M30",
                        img = Resource.Drawable.ic_icon_m30_focus,
                        text = array[2]
                    };
                    listControl[3] = new Activities.ItemControl()
                    {
                        id = "H1",
                        img = Resource.Drawable.ic_icon_h1_focus,
                        text = array[3]
                    };
                    listControl[4] = new Activities.ItemControl()
                    {
                        id = "H4",
                        img = Resource.Drawable.ic_icon_h4_focus,
                        text = array[4]
                    };
                    listControl[5] = new Activities.ItemControl()
                    {
                        id = "D1",
                        img = Resource.Drawable.ic_icon_d1_focus,
                        text = array[5]
                    };
                    listControl[6] = new Activities.ItemControl()
                    {
                        id = "W1",
                        img = Resource.Drawable.ic_icon_w1_focus,
                        text = array[6]
                    };
                }
                else if (type == 4)
                {
                    // Labels come from a string array resource, while code and img are parallel
                    // local arrays. Entry i pairs label i with code i and icon i, so the resource
                    // must list its items in the same order and have no more than five, or img[i]
                    // throws IndexOutOfRangeException.
                    var array = context.Resources.GetStringArray(Resource.Array.indicators_trend);
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    var code = new string[] { "adx", "dmi", "envelope", "ema", "sma" };
                    var img = new int[] { Resource.Drawable.ic_adx_focus, Resource.Drawable.ic_dmd_focus, Resource.Drawable.ic_env_focus, Resource.Drawable.ic_ema_focus, Resource.Drawable.ic_sma_focus };
                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[i] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = code[i],
                            img = img[i]
                        };
                    }
                }
                else if (type == 5)
                {
                    // Same pairing as type 4, with ten oscillator codes and icons. The resource
                    // array must match this order and hold no more than ten labels.
                    var array = context.Resources.GetStringArray(Resource.Array.indicators_oscillators);
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    var code = new string[] { "atr", "cci", "demarker", "macd", "momentum", "rc", "rsi", "stochastic", "uo", "%R" };
                    var img = new int[] { Resource.Drawable.ic_atr_focus, Resource.Drawable.ic_cci_focus, Resource.Drawable.ic_dem_focus, Resource.Drawable.ic_mcd_focus, Resource.Drawable.ic_mom_focus, Resource.Drawable.ic_roc_focus, Resource.Drawable.ic_rsi_focus, Resource.Drawable.ic_stx_focus, Resource.Drawable.ic_uos_focus, Resource.Drawable.ic_wpr_focus };
                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[i] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = code[i],
                            img = img[i]
                        };
                    }
                }
                else if (type == 6)
                {
                    // Same pairing again, with two entries, so the resource array may hold at most
                    // two labels.
                    var array = context.Resources.GetStringArray(Resource.Array.indicators_billwilliams);
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    var code = new string[] { "alligator", "ao" };
                    var img = new int[] { Resource.Drawable.ic_alg_focus, Resource.Drawable.ic_aos_focus };
                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[i] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = code[i],
                            img = img[i]
                        };
                    }
                }
                else if (type == 1)
                {
                    // Figure items have no separate code: the label itself becomes the id. A tap
                    // identifies the figure by its icon resource id instead, so the ten icons must
                    // follow the resource's label order.
                    var array = context.Resources.GetStringArray(Resource.Array.graphics_names);
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    var img = new int[] { Resource.Drawable.ic_figures__4_focus, Resource.Drawable.ic_figures__2_focus, Resource.Drawable.ic_figures__3_focus, Resource.Drawable.ic_figurex__1_focus, Resource.Drawable.ic_figures__5_focus, Resource.Drawable.ic_figures__6_focus, Resource.Drawable.ic_figures__7_focus, Resource.Drawable.ic_figures__8_focus, Resource.Drawable.ic_figures__9_focus, Resource.Drawable.ic_figures__10_focus };
                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[i] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = array[i],
                            img = img[i]
                        };
                    }
                }
                else if (type == 2)
                {
                    // Same scheme as type 1, with nine icons, one per label of the m6 array, in
                    // the same order.
                    var array = context.Resources.GetStringArray(Resource.Array.m6);
                    listControl = new bridarex.Activities.ItemControl[array.Length];
                    var img = new int[] { Resource.Drawable.ic_figures__11_focus, Resource.Drawable.ic_figures__12_focus, Resource.Drawable.ic_figures__13_focus, Resource.Drawable.ic_figures__14_focus, Resource.Drawable.ic_figures__15_focus, Resource.Drawable.ic_figures__15_focus_1, Resource.Drawable.ic_figures__16_focus, Resource.Drawable.ic_figures__17_focus, Resource.Drawable.ic_figures__18_focus };
                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[i] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = array[i],
                            img = img[i]
                        };
                    }
                }
                else if (type == 3)
                {
                    // j walks the same indices as i in the loop below. After the loop, j equals
                    // array.Length, which is the extra last slot.
                    int j = 0;
                    var array = context.Resources.GetStringArray(Resource.Array.m5);
                    // Holds one slot more than there are m5 labels, reserved for the text item
                    // added after the loop. With only three shape icons, m5 may hold at most three
                    // labels.
                    listControl = new bridarex.Activities.ItemControl[array.Length + 1];
                    var img = new int[] { Resource.Drawable.ic_figures_square_focus, Resource.Drawable.ic_figures_oval_focus, Resource.Drawable.ic_figures_circle_focus };


                    for (int i = 0; i < array.Length; i++)
                    {
                        listControl[j] = new bridarex.Activities.ItemControl()
                        {
                            text = array[i],
                            id = array[i]
                        };
                        // Indexing by i gives the same entry as j here, since both advance
                        // together.
                        listControl[i].img = img[i];
                        j++;
                    }
                    // Only the first label of the m7 array is used, as both the text tool's label
                    // and its id.
                    var text = context.Resources.GetStringArray(Resource.Array.m7)[0];
                    listControl[j] = new bridarex.Activities.ItemControl()
                    {
                        text = text,
                        id = text
                    };
                    listControl[j].img = Resource.Drawable.ic_other_text_focus;
                }
            }

            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                // attachToRoot is false because the RecyclerView adds the item view itself. The
                // adapter is passed to the holder as its click listener.
                var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.Item_Chart_Recycler, parent, false);
                return new myViewHolderNews(itemView, this);
            }

            /// <summary>
            /// Routes a tap by the adapter's type. Periods pass label, code and icon to
            /// ChangePeriod; types 4 and up pass only the code; figure types 1 to 3 pass the icon
            /// resource id, which createCustomGraphic uses to identify the figure. The item view's
            /// context must be a FullScreenChartView.
            /// </summary>
            public void onClick(View view, int position)
            {
                if (type == 0)
                {
                    (view.Context as FullScreenChartView).ChangePeriod(listControl[position].text, listControl[position].id, listControl[position].img);
                }
                else if (type >= 4)
                {
                    (view.Context as FullScreenChartView).ClickIndicatorCreater(listControl[position].id);
                }
                else
                {
                    (view.Context as FullScreenChartView).createCustomGraphic(listControl[position].img);
                }
            }
        }
    }
}
