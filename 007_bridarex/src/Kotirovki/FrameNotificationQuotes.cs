/*
 * Builds and runs the dialog for setting a price alert on one quote, then saves that alert. The
 * dialog header is filled either from a HistoryKotirovka or by copying the views of a list row.
 * The handlers wired up here drive the seek bar, the two toggles and two tab rows. The save button
 * merges the chosen targets into a JSON list of Kotirovka kept in default shared preferences under
 * "alarm_kotirovki". The fields symbol and currency are set during setup and are read later by the
 * save handler and by UpdateQuote. height is captured after layout and used to size the expand
 * animation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Preference;
using Google.Android.Material.Tabs;
using bridarex.Services;
using Newtonsoft.Json.Linq;

namespace bridarex.Kotirovki
{
    public class FrameNotificationQuotes
    {
        private int value;
        /// <summary>
        /// Symbol of the quote in the dialog. Saved records are matched against it, and UpdateQuote
        /// compares incoming pairs with it.
        /// </summary>
        private string symbol;
        private string currency;
        /// <summary>
        /// Measured height of alarmSellHight_cont, read 200 ms after setup. The price-alert toggle
        /// animates to this height, so a tap before the delayed read runs animates with 0.
        /// </summary>
        private float height;
        /// <summary>
        /// Offset added to the seek bar progress wherever the progress is turned into a shown or
        /// saved value.
        /// </summary>
        private int min;


        /// <summary>
        /// Fills the dialog header from a history record, then hands the rest of the setup to the
        /// other overload with no row view. The symbol and currency set here are the ones the save
        /// handler uses.
        /// </summary>
        public void initView(Context context, View view, HistoryKotirovka kot)
        {
            View dialog = view.FindViewById(Resource.Id.dialog);
            dialog.Tag = kot.symbol;
            symbol = kot.symbol ?? "";
            currency = kot.currency ?? "";
            (int imgIcon, int isIndex, string text) imgFlag = Manager_Configuration.SetFlag(kot.symbol, kot.description, context, kot.currency);
            dialog.Tag = kot.symbol;
            dialog.FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageResource(imgFlag.imgIcon);
            dialog.FindViewById<AppCompatImageView>(Resource.Id.flag).Tag = imgFlag.imgIcon;
            dialog.FindViewById<TextView>(Resource.Id.currency).Tag = 0;
            Android.Util.TypedValue typedValue = new Android.Util.TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.priceDownNotificationColor, typedValue, true);
            Color textRed = new Color(typedValue.Data);
            context.Theme.ResolveAttribute(Resource.Attribute.priceUpNotificationColor, typedValue, true);
            Color textGreen = new Color(typedValue.Data);
            if (imgFlag.isIndex == 0)
            {

                if (kot.isIndex)
                {
                    dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.ic_check_index_mark);
                    dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).Tag = Resource.Drawable.ic_check_index_mark;
                    dialog.FindViewById<TextView>(Resource.Id.currency).Tag = 1;
                }
                else
                {
                    dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageResource(Resource.Drawable.check_mark);
                    dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).Tag = Resource.Drawable.check_mark;
                }
            }
            else if (imgFlag.isIndex == -1)
            {
                // Marks the record as an index. Because this flag is passed on at the end of this
                // method, a newly created alert is saved with isIndex true. The wrapper is also
                // made square by setting its width to its height.
                kot.isIndex = true;

                var wrapperViewParams = dialog.FindViewById(Resource.Id.wrapperView).LayoutParameters;
                wrapperViewParams.Width = wrapperViewParams.Height;
                dialog.FindViewById(Resource.Id.wrapperView).LayoutParameters = wrapperViewParams;

                dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).Tag = -1;
            }
            else
            {

                dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageResource(imgFlag.isIndex);
                dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).Tag = imgFlag.isIndex;
            }

            dialog.FindViewById<TextView>(Resource.Id.currency).Text = imgFlag.text;
            dialog.FindViewById<TextView>(Resource.Id.currency).Tag = kot.currency;
            // Uses two decimals by default, or four when the absolute price is below 10. For
            // example, a price of 1.2345 gives a change formatted like 0.0012.
            string digits = "{0:0.00}";

            if (Math.Abs(kot.current_value) < 10)
            {
                digits = "{0:0.0000}";
            }
            if (kot.change24h > 0)
            {
                String text = "+" + String.Format(digits, kot.change24h);
                // Derives the percentage from the price a day ago, which is current minus change.
                // Example: current 110 and change 10 give 110/100 − 1 = 0.1, shown as "
                // (+10.00%)".
                String perc = " (+" + String.Format("{0:0.00}", ((kot.current_value / (kot.current_value - kot.change24h)) - 1) * 100) + "%)";

                SpannableString span = new SpannableString(text + perc);
                // Colours only the bracketed percentage. The span starts at the end of the
                // absolute change, which for "+10.00" is offset 6, and runs to the end of the
                // string.
                span.SetSpan(new ForegroundColorSpan(textGreen), text.Length, (text + perc).Length, SpanTypes.ExclusiveExclusive);

                dialog.FindViewById<TextView>(Resource.Id.daychange).TextFormatted = span;

            }
            else
            {
                // For zero or negative changes, no "+" is added because the formatted negative
                // number carries its own sign. The percentage is coloured with the down colour.
                String text = String.Format(digits, kot.change24h);
                String perc = " (" + String.Format("{0:0.00}", ((kot.current_value / (kot.current_value - kot.change24h)) - 1) * 100) + "%)";

                SpannableString span = new SpannableString(text + perc);
                span.SetSpan(new ForegroundColorSpan(textRed), text.Length, (text + perc).Length, SpanTypes.ExclusiveExclusive);
                dialog.FindViewById<TextView>(Resource.Id.daychange).TextFormatted = span;
            }
            dialog.FindViewById<TextView>(Resource.Id.description).Text = kot.description;

            Utils.SetTextWithDifferentFontSizes(dialog.FindViewById<TextView>(Resource.Id.price), Manager_Configuration.getFormatString(kot.current_value), 16, 18);


            dialog.FindViewById<TextView>(Resource.Id.minmax).Text = context.Resources.GetString(Resource.String.curentdaydata) + "  " + kot.minmax.min + " - " + kot.minmax.max;
            // The delay lets the layout pass finish so that the container's real height can be
            // read. Before layout, Height is still 0.
            dialog.PostDelayed(new Action(() =>
            {
                height = view.FindViewById(Resource.Id.alarmSellHight_cont).Height;
            }), 200);
            // Passing null for the row skips the row-copy block in the other overload, so the
            // header filled above is kept.
            initView(context, view, null, kot.isIndex);
        }
        /// <summary>
        /// Sets up the interactive part of the dialog. When a list row is given, it first copies
        /// the row's icons, texts, price and layout into the header. It then registers the click
        /// and progress handlers and the save action. Every handler closes over view, seek and the
        /// alert looked up by symbol.
        /// </summary>
        public void initView(Context context, View view, View convertView, bool isIndex)
        {


            // The saved alerts are loaded once here. The save handler edits and writes back this
            // same list instance.
            var kotirovks = UpdateArray(context); //Манагер конфигурации список котировок
            View dialog = view.FindViewById(Resource.Id.dialog);

            if (convertView != null)
            {
                dialog.Tag = convertView.Tag;
                // The row's symbol view carries the currency in its Tag, as AdapterKotirovki sets it.
                currency = ((View)convertView.FindViewById<TextView>(Resource.Id.symbol)).Tag.ToString();
                symbol = convertView.Tag?.ToString() ?? "";
                dialog.FindViewById<AppCompatImageView>(Resource.Id.flag).SetImageDrawable(((AppCompatImageView)convertView.FindViewById<AppCompatImageView>(Resource.Id.icon)).Drawable);
                dialog.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageDrawable(((AppCompatImageView)convertView.FindViewById<AppCompatImageView>(Resource.Id.icon2)).Drawable);
                dialog.FindViewById(Resource.Id.wrapperView).LayoutParameters = convertView.FindViewById(Resource.Id.coverLayout).LayoutParameters;
                dialog.FindViewById<TextView>(Resource.Id.currency).Text = convertView.FindViewById<TextView>(Resource.Id.symbol).Text;
                dialog.FindViewById<TextView>(Resource.Id.daychange).TextFormatted = convertView.FindViewById<TextView>(Resource.Id.change).TextFormatted;
                dialog.PostDelayed(new Action(() =>
                {
                    height = view.FindViewById(Resource.Id.alarmSellHight_cont).Height;
                }), 200);

                // With the overlay short view on and its second option set, the description comes
                // from coverLayout's Tag instead of the row's description text.
                if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[1])
                {
                    dialog.FindViewById<TextView>(Resource.Id.description).Text = convertView.FindViewById(Resource.Id.coverLayout).Tag?.ToString() ?? "";
                }
                else
                    dialog.FindViewById<TextView>(Resource.Id.description).Text = convertView.FindViewById<TextView>(Resource.Id.pairdescription).Text;
                // Parses the row's bid text with the invariant culture after changing commas to
                // the invariant decimal point. For example, "1,25" becomes 1.25.
                Utils.SetTextWithDifferentFontSizes(dialog.FindViewById<TextView>(Resource.Id.price), Manager_Configuration.getFormatString(float.Parse(convertView.FindViewById<TextView>(Resource.Id.bid).Text.Replace(",", System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)), 16, 18);
                dialog.FindViewById<TextView>(Resource.Id.minmax).Text = convertView.FindViewById<TextView>(Resource.Id.minmax).Text;
            }

            AppCompatSeekBar seek = view.FindViewById<AppCompatSeekBar>(Resource.Id.seekBar);
            (seek).ProgressChanged += Seek_ProgressChanged;
            // Toggles the price-level alert. When it is on, the section expands to the measured
            // height and the edit field becomes editable. When it is off, the field is locked and
            // the section collapses. ShowAnimation receives false for the opening case and true
            // for the closing case.
            view.FindViewById(Resource.Id.highBut).Click += (s, e) =>
            {
                view.FindViewById<SwitchCompat>(Resource.Id.highSwich).Checked = !view.FindViewById<SwitchCompat>(Resource.Id.highSwich).Checked;
                if (view.FindViewById<SwitchCompat>(Resource.Id.highSwich).Checked)
                {
                    var animation = new ShowAnimation(view.FindViewById(Resource.Id.alarmSellHight_cont), height, false, true)
                    {
                        Duration = 200
                    };
                    animation.Interpolator = new AccelerateDecelerateInterpolator();
                    animation.view.StartAnimation(animation);
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).Clickable = true;
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).FocusableInTouchMode = true;
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).Focusable = true;
                }
                else
                {
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).Clickable = false;
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).FocusableInTouchMode = false;
                    view.FindViewById(Resource.Id.alarmBuyHigh_et).Focusable = false;
                    var animation = new ShowAnimation(view.FindViewById(Resource.Id.alarmSellHight_cont), height, true, true)
                    {
                        Duration = 200
                    };
                    animation.Interpolator = new AccelerateDecelerateInterpolator();
                    animation.view.StartAnimation(animation);
                }

            };
            // Toggles the change-percentage alert. While it is on, the info text is hidden and the
            // seek label is filled once the expand animation ends. Turning it off shows the info
            // text again and clears the label.
            view.FindViewById(Resource.Id.alarmSellHigh_but).Click += (s, e) =>
            {
                view.FindViewById<SwitchCompat>(Resource.Id.alarmSellHigh_swich).Checked = !view.FindViewById<SwitchCompat>(Resource.Id.alarmSellHigh_swich).Checked;
                if (view.FindViewById<SwitchCompat>(Resource.Id.alarmSellHigh_swich).Checked)
                {
                    view.FindViewById(Resource.Id.textInfoAlarmHight).Visibility = ViewStates.Gone;
                    var animation = new ShowAnimation(view.FindViewById(Resource.Id.alarmHight), context.Resources.GetDimension(Resource.Dimension.double_marge_to_buttom), false, true)
                    {
                        Duration = 200
                    };
                    animation.Interpolator = new AccelerateDecelerateInterpolator();
                    animation.view.StartAnimation(animation);
                    animation.AnimationEnd += delegate (object sender, Animation.AnimationEndEventArgs args)
                    {
                        view.FindViewById<TextView>(Resource.Id.fromtitle_with).Text = (seek.Progress + min).ToString() ?? "";
                    };
                }
                else
                {
                    view.FindViewById(Resource.Id.textInfoAlarmHight).Visibility = ViewStates.Visible;
                    var animation = new ShowAnimation(view.FindViewById(Resource.Id.alarmHight), context.Resources.GetDimension(Resource.Dimension.double_marge_to_buttom), true, true)
                    {
                        Duration = 200
                    };
                    animation.Interpolator = new AccelerateDecelerateInterpolator();
                    animation.view.StartAnimation(animation);
                    view.FindViewById<TextView>(Resource.Id.fromtitle_with).Text = "";
                }
            };
            
            // The saved alert for this symbol, if any. When it is null, saving creates a new
            // record.
            Kotirovka current_kotirovka = null;
            if (kotirovks.Count != 0) //Вытаскиваем существующую котирвку
                current_kotirovka = kotirovks.Find(t => t.symbol == symbol);

            // tabLayout1 picks buy or sell, which decides the field the seek value goes into.
            // tabLayout picks low or high, which decides the sign.
            TabLayout tabLayout1 = view.FindViewById<TabLayout>(Resource.Id.tabLayout1);
            tabLayout1.AddTab(tabLayout1.NewTab().SetText(context.Resources.GetString(Resource.String.buy)));
            tabLayout1.AddTab(tabLayout1.NewTab().SetText(context.Resources.GetString(Resource.String.sell)));
            TabLayout tabLayout = view.FindViewById<TabLayout>(Resource.Id.tabLayout);
            tabLayout.AddTab(tabLayout.NewTab().SetText(context.Resources.GetString(Resource.String.low)));
            tabLayout.AddTab(tabLayout.NewTab().SetText(context.Resources.GetString(Resource.String.high)));
            /// Сохранение котировки в манаджере конфигурации

            view.FindViewById(Resource.Id.save_stear_but).Click += (s, e) =>
            {
                
                // Edits the existing record in place when one exists. Otherwise a new record is
                // built from the dialog's symbol, currency and index flag.
                Kotirovka kot = current_kotirovka ?? new Kotirovka() { symbol = symbol,
                    currency = currency ,
                    isIndex = isIndex };
                if (view.FindViewById<SwitchCompat>(Resource.Id.alarmSellHigh_swich).Checked)
                {
                    if (view.FindViewById<TabLayout>(Resource.Id.tabLayout1).SelectedTabPosition == 0)
                    {
                        // The selected low tab stores progress+min as a positive value and the
                        // high tab stores it negated. Example: progress 5 with min 0 gives goalbuy
                        // 5 on low and −5 on high.
                        if (view.FindViewById<TabLayout>(Resource.Id.tabLayout).SelectedTabPosition == 0)
                            kot.goalbuy = seek.Progress + min;
                        else
                            kot.goalbuy = -(seek.Progress + min);

                    }
                    else
                    {
                        if (view.FindViewById<TabLayout>(Resource.Id.tabLayout).SelectedTabPosition == 0)
                            kot.goalsell = seek.Progress + min;
                        else
                            kot.goalsell = -(seek.Progress + min);
                    }
                }

                if (view.FindViewById<SwitchCompat>(Resource.Id.highSwich).Checked)
                {
                    // Reads the current price back from the price text, using the same
                    // comma-to-point parsing as the row price.
                    float last = float.Parse(view.FindViewById<TextView>(Resource.Id.price).Text.Replace(",", System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                    if (view.FindViewById<EditText>(Resource.Id.alarmBuyHigh_et).Text != "")
                    {
                        try
                        {
                            float cur = float.Parse(view.FindViewById<EditText>(Resource.Id.alarmBuyHigh_et).Text.Replace(",", System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
                            // The entered level is classified against the current price. Example:
                            // a price of 1.10 and an input of 1.20 set goalhight, while 1.05 sets
                            // goallow. Input that cannot be parsed throws FormatException, which
                            // is swallowed and leaves both goals unchanged.
                            if (last < cur)
                                kot.goalhight = (decimal)cur;
                            else
                                kot.goallow = (decimal)cur;
                        }
                        catch (FormatException) { }
                    }
                }
                else
                {
                    kot.goalhight = 0;
                    kot.goallow = 0;
                }

                // A switch that is off always clears its own goals before saving, even on an
                // existing record.
                if (!view.FindViewById<SwitchCompat>(Resource.Id.alarmSellHigh_swich).Checked)
                {
                    kot.goalbuy = 0;
                    kot.goalsell = 0;
                }

                if (!view.FindViewById<SwitchCompat>(Resource.Id.highSwich).Checked)
                {
                    kot.goallow = 0;
                    kot.goalhight = 0;
                }

                // An existing record replaces its entry in the list, or is appended if it is no
                // longer found. A new record is stored only if at least one goal is non-zero, so
                // an empty alert is never added.
                if (current_kotirovka != null)
                {
                    int replace = kotirovks.IndexOf(current_kotirovka);
                    if (replace >= 0)
                    {
                        kotirovks[replace] = kot;
                    }
                    else
                    {
                        kotirovks.Add(kot);
                    }
                }
                else if (kot.goalbuy != 0 || kot.goalhight != 0 || kot.goallow != 0 || kot.goalsell != 0)
                    kotirovks.Add(kot);

                // The whole list is written back as a JSON array. Apply commits the change
                // asynchronously.
                ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);
                ISharedPreferencesEditor c = prefs.Edit();
                c.PutString("alarm_kotirovki", JArray.FromObject(kotirovks)?.ToString() ?? "");
                c.Apply();
                // Saved alerts are also checked in the background (AlarmReceiver, which stops when none are left).
                if (kotirovks.Count > 0) new ReminderService(context);

                // When alerts exist and the host activity has a toolbar, the first menu item's
                // icon changes to the alert-set icon.
                if ((context as Android.App.Activity)?.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar) is not null &&
                    kotirovks.Count > 0)
                    (context as Android.App.Activity)?.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar).Menu.GetItem(0).SetIcon(Resource.Drawable.quote_alert_icon_set);
                (context as SwipeDismissBaseActivity).closeModalView();
            };
        }

        /// <summary>
        /// Refreshes the dialog's price and change from a list row, but only for updates whose pair
        /// matches the dialog's symbol. A NullReferenceException from missing views is ignored.
        /// </summary>
        public void UpdateQuote(String pair, View convertView, View quote)
        {
            if (symbol != pair)
                return;
            try
            {
                quote.FindViewById<TextView>(Resource.Id.daychange).TextFormatted = convertView.FindViewById<TextView>(Resource.Id.change).TextFormatted;
                Utils.SetTextWithDifferentFontSizes(quote.FindViewById<TextView>(Resource.Id.price), Manager_Configuration.getFormatString(float.Parse(convertView.FindViewById<TextView>(Resource.Id.bid).Text.Replace(",", System.Globalization.CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator), System.Globalization.CultureInfo.InvariantCulture.NumberFormat)), 16, 18);
            }
            catch (NullReferenceException) { }
        }
        /// <summary>
        /// Reads the saved alerts. A missing key falls back to "[]", so the result is an empty list
        /// rather than a null list.
        /// </summary>
        public List<Kotirovka> UpdateArray(Context context)
        {

            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(context);
            JArray a = JArray.Parse(prefs.GetString("alarm_kotirovki", "[]"));
            return a.ToObject<List<Kotirovka>>();
        }

        /// <summary>
        /// Moves the value label along the seek bar and updates its text to progress+min. The
        /// label's view is found three parents above the seek bar. X is the label width plus 11dp
        /// plus the per-step width times progress, where the per-step width is the seek bar width
        /// less 31.3dp, divided by Max. Example: density 2, label 40, seek width 500, Max 100 and
        /// progress 50 give 40 + 22 + 4.374·50 ≈ 280.7.
        /// </summary>
        private void Seek_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            SeekBar seek = (SeekBar)sender;
            View view = (View)seek.Parent.Parent.Parent;


            var fromtitle = view.FindViewById(Resource.Id.fromtitle_with);
            fromtitle.SetX(fromtitle.Width + (11) * view.Context.Resources.DisplayMetrics.Density + ((seek.Width - 31.3f * view.Context.Resources.DisplayMetrics.Density) / seek.Max) * e.Progress);
            var progress = e.Progress;
            view.FindViewById<TextView>(Resource.Id.fromtitle_with).Text = (progress + min).ToString() ?? "";
        }
    }
}
