/*
 * Shows one analytics article inside a pager page, plus a quote pop-up for instrument links found
 * in its text. When the arguments carry an "id", the article is first marked as viewed and
 * downloaded on a background task; otherwise the analitika field set by the creator is used. In
 * both cases initView builds the page, cutting the HTML body at its img tags into text views and
 * images placed in order. Every link in the text is rerouted through myClickableSpan, which opens
 * videos, other articles or a web view, or calls back showQuoteFrame for chart and quote links.
 * showQuoteFrame starts LoadChart and getQuote side by side on one pop-up view, and both read and
 * change the shared symbol field.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.OS;
using Android.Text;
using Android.Text.Method;
using Android.Text.Style;
using Android.Text.Util;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.Core.Text;
using AndroidX.Core.View;
using AndroidX.Preference;
using AndroidX.ViewPager2.Widget;
using Bumptech.Glide;
using Bumptech.Glide.Load;
using Bumptech.Glide.Load.Resource.Bitmap;
using Google.Android.Material.Tabs;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces.Datasets;
using bridarex.AllNewsView;
using bridarex.Models;
using bridarex.OpenAcc;
using bridarex.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using static Android.Widget.TextView;

namespace bridarex
{
    /// <summary>
    /// Implements linkClick so the link spans built in initView can hand chart and quote links back
    /// to showQuoteFrame on this instance.
    /// </summary>
    class AnaliticFragment : BaseViewFragment, linkClick
    {
        /// <summary>
        /// Article being shown. It is set from outside before the view is created, or filled by
        /// getArticleById; initView shows "404 not found" when it is still null.
        /// </summary>
        public Analitika analitika;
        /// <summary>
        /// Teaser for the following page. initView shows it unless it is null or its title is
        /// "end", and a tap on it advances the surrounding ViewPager2 by one page.
        /// </summary>
        public NextArticle next_article;
        /// <summary>
        /// Recomputed by every initView call from first_image containing "base64"; it picks both
        /// the image regex and the decoding branch for body images.
        /// </summary>
        bool isbase64 = false;
        /// <summary>
        /// Instrument code for the quote pop-up. It starts as "-", is replaced by showQuoteFrame
        /// with the code cut from the link, and is replaced again by getQuote with the third item
        /// SetFlag returns. Every request escapes "#" as "%23" before putting it in the URL.
        /// </summary>
        string symbol = "-";
        /// <summary>
        /// Quote description written by getQuote from its background task and passed to the chart
        /// activity; it stays "-" until a quote has loaded.
        /// </summary>
        string desc = "-";
        /// <summary>
        /// Lazy cache of viewed article ids. AddToViewed reads it once from the "ViewedAnalitika1"
        /// preference and keeps it in step with what it writes back.
        /// </summary>
        private string[] viewed;
        public bool from_top = false;

        CancellationTokenSource cancelTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Theme colorPrimary, resolved in OnViewCreated before initView runs, so makeLinkClickable
        /// can paint links with it.
        /// </summary>
        Android.Graphics.Color link_color;
        /// <summary>
        /// Open-account modal controller. It is created lazily on the trade button tap and reset to
        /// null by the modal's dismiss callback, so each showing after a dismissal gets a fresh
        /// instance.
        /// </summary>
        ModalOpenAccount modalAcc;
        /// <summary>
        /// Original link of the tapped quote span; it is opened in the web view when getQuote
        /// cannot load the quote.
        /// </summary>
        private string link;
        /// <summary>
        /// Inflates without attaching. The returned view is the View that initView and the other
        /// methods search for their child views.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.activity_view_new, container, false);
        }
        /// <summary>
        /// Returns the current article's title and URL as a pair, so analitika must already be set
        /// when this is called.
        /// </summary>
        public override (string, string) getSharedData()
        {
            return (analitika.title, analitika.url);
        }
        /// <summary>
        /// Tap feedback for body images. About 90 ms after the call the view turns fully
        /// transparent, and about 300 ms later it turns opaque again, so it blinks between roughly
        /// 90 ms and 390 ms. The sleeps run on thread-pool threads and each alpha change happens
        /// after an await, back in the caller's context, so the UI thread is not blocked.
        /// </summary>
        async void changeAlpha(View selected)
        {
            await Task.Run(() =>
            {
                Thread.Sleep(90);
            });
            selected.Alpha = 0f;
            await Task.Run(() =>
            {
                Thread.Sleep(300);
            });
            selected.Alpha = 1f;
        }
        /// <summary>
        /// The link colour has to be resolved before either branch below builds text, because
        /// makeLinkClickable reads link_color.
        /// </summary>
        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);
            TypedValue typedValue = new TypedValue();
            Activity.Theme.ResolveAttribute(Resource.Attribute.colorPrimary, typedValue, true);
            link_color = new Color(typedValue.Data);


            // An "id" argument means the article still has to be downloaded. Without it, analitika
            // is expected to be set already and the page is built at once, including the base
            // views.
            if (Arguments != null && Arguments.GetString("id") != null)
            {
                getArticleById(Arguments.GetString("id"));
            }
            else
            {
                initView(true);
            }
        }

        /// <summary>
        /// Downloads the article by id on a thread-pool task, then builds the page and swaps the
        /// progress bar for the content. A null or wrong-type result (the as-cast yields null)
        /// counts as failure, and so does a title equal to "badgateaway" or "nointernet". On
        /// failure the "link" argument is opened in FullScreenWebview and this screen is closed
        /// with a back press. A NullReferenceException in these UI steps is swallowed and the
        /// method simply stops.
        /// </summary>
        async void getArticleById(string id)
        {
            // The id is marked before the download starts, so it is recorded even when loading
            // fails. AddToViewed runs on its own task and is not awaited.
            AddToViewed(id, "");
            await Task.Run(() =>
            {
                analitika = DownLoadService.GetNewsById(Activity, id, "get-analytics-by-id") as Analitika;
            });
            try
            {
                if(analitika != null && "badgateaway"!=analitika.title && "nointernet"!=analitika.title)
                {
                    // The months resource string is handed to setDate together with the raw
                    // timestamp to build the shown date text.
                    string mo = Resources.GetString(Resource.String.months);
                    analitika.date = Manager_Configuration.setDate(analitika.timestamp, mo);
                    initView(true);
                    Activity.FindViewById(Resource.Id.progress_bar_lin).Visibility = ViewStates.Gone;
                    Activity.FindViewById(Resource.Id.all_blok).Visibility = ViewStates.Visible;
                }
                else
                {
                    // The fallback opens the "link" argument, not the id, so callers that pass an
                    // id also need to pass a link.
                    Intent browserIntent = new Intent(Activity, typeof(FullScreenWebview));
                    browserIntent.PutExtra("url", Arguments.GetString("link"));
                    Activity.StartActivity(browserIntent);
                    Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
                    Activity.OnBackPressed();
                }
            }
            catch(NullReferenceException)
            {

            }
            
        }
        /// <summary>
        /// Rebuilds the body after a font scale change. The container must be emptied first, since
        /// initView appends text and image views to it and would otherwise show the body twice.
        /// Passing false skips base.initView and the promo block, which live outside this container
        /// and are already in place.
        /// </summary>
        public void notifyFontSizeChange()
        {
            View.FindViewById<LinearLayout>(Resource.Id.container).RemoveAllViews();
            initView(false);
        }

        /// <summary>
        /// Fetches up to 100 price bars for symbol and timeframe into the chart of the given pop-up
        /// view, trying at most four times. A parsed response sets error to true, which ends the
        /// loop. Every failure path bumps err_col and resets rezult to "", which the UI part reads
        /// as no data: the chart is left untouched and the progress bar keeps showing.
        /// showQuoteFrame calls this once with "H1", and again with the tab text on every tab
        /// switch.
        /// </summary>
        async void LoadChart(View View, string timeframe)
        {
            // Serves as the request limit and as the size of both arrays; after a good response it
            // becomes the number of bars actually received.
            int colvo = 100;
            View.FindViewById(Resource.Id.progressBar).Visibility = ViewStates.Visible;
            CombinedChart mChart = View.FindViewById<CombinedChart>(Resource.Id.chartQuotes);
            // Both arrays are filled index for index, so slot k of the dates always belongs to
            // point k of the line.
            string[] datelist = new string[colvo];
            Entry[] LineValues = new Entry[colvo];
            string rezult = "";
            // The formatter receives the parallel date list and becomes the x-axis value
            // formatter, so x index k is labelled with datelist[k].
            FormattedValueFromSignals formated = new FormattedValueFromSignals();
            await Task.Run(() =>
            {
                bool error = false;
                byte err_col = 0;
                rezult = "";
                // Up to four attempts: err_col counts failures from 0, and the loop stops once it
                // passes 3 or a response has been parsed.
                while (err_col <= 3 && !error)
                {
                    try
                    {
                        MT5Request mT5Request = new MT5Request();
                        rezult = mT5Request.GetSyncMT5Request(Activity, "https://data.quotes.example/get-quotes-hloc?_format=json&array&limit=" + colvo + "&pair=" + symbol.Replace("#", "%23") + "&period=" + timeframe, "result");
                        // Responses of 200 characters or fewer, and the two failure markers, count
                        // as a failed attempt without any parsing.
                        if (rezult.Length > 200 && rezult != "nointernet" && rezult != "badgateaway")
                        {

                            // The bars are nested: the response is an array whose first element
                            // holds "ticks" as JSON text, which is parsed a second time. A missing
                            // "ticks" gives an empty string, whose parse throws a JsonException,
                            // and that counts as a failed attempt.
                            JArray array = JArray.Parse(JArray.Parse(rezult)[0]["ticks"]?.ToString() ?? "");
                            if (array != null)
                            {
                                error = true;
                                colvo = array.Count;

                                for (int k = 0; k < colvo; k++)
                                {
                                    // Each bar becomes a point with x equal to its index and y
                                    // equal to its Close value; its Date string goes into the same
                                    // slot of datelist.
                                    LineValues[k] = new Entry(k, (float)array[k]["Close"]);
                                    datelist[k] = array[k]["Date"]?.ToString() ?? "";
                                }
                                formated.datelist = datelist;
                            }
                            else
                            {
                                err_col++;
                            }
                        }
                        else
                        {
                            rezult = "";
                            err_col++;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        err_col++;
                        rezult = "";
                    }
                    catch (JsonException)
                    {
                        err_col++;
                        rezult = "";
                    }


                }

            });
            try
            {
                // Only a successful attempt leaves rezult non-empty, so after four failures
                // nothing below runs.
                if (rezult != "")
                {
                    // The chart is a static preview: touch, drag, zoom, markers, legend and
                    // description are all switched off.
                    mChart.SetDrawGridBackground(false);
                    mChart.SetDrawBorders(false);
                    mChart.Description.Enabled = false;
                    mChart.ExtraTopOffset = 0f;
                    mChart.ExtraLeftOffset = 0f;
                    mChart.ExtraBottomOffset = 8f;
                    mChart.MinOffset = 0f;

                    mChart.SetTouchEnabled(false);
                    mChart.DragEnabled = false;
                    mChart.SetDrawMarkers(false);
                    mChart.ForceRightOffset = true;
                    mChart.SetPinchZoom(false);
                    mChart.DoubleTapToZoomEnabled = false;

                    mChart.Legend.Enabled = false;

                    // X labels sit below the plot with dashed grey grid lines. The left axis is
                    // hidden completely, and the right axis carries six price labels formatted by
                    // YFormattedValue.
                    XAxis mXAxis = mChart.XAxis;
                    mXAxis.Position = XAxis.XAxisPosition.Bottom;
                    mXAxis.TextSize = base.Resources.GetFloat(Resource.Dimension.label_size_axis_chart);
                    mXAxis.MAxisRectPaint = new Android.Graphics.Paint();
                    mXAxis.MAxisRectPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                    mChart.IsDrawCustomMarkers = false;
                    mXAxis.ValueFormatter = formated;
                    mXAxis.YOffset = 4f;

                    mXAxis.EnableGridDashedLine(3f, 2f, 1f);
                    mXAxis.GridColor = new Color(66, 73, 84);
                    mXAxis.SetDrawAxisLine(false);

                    mChart.AxisLeft.SetDrawLabels(false);
                    mChart.AxisLeft.SetDrawAxisLine(false);
                    mChart.AxisLeft.SetDrawGridLines(false);
                    YAxis mRightAxis = mChart.AxisRight;

                    mChart.AxisLeft.Position = YAxis.YAxisLabelPosition.OutsideChart;
                    mRightAxis.Position = YAxis.YAxisLabelPosition.OutsideChart;
                    mRightAxis.EnableGridDashedLine(3f, 2f, 1f);
                    mRightAxis.GridColor = new Color(66, 73, 84);
                    mRightAxis.TextSize = base.Resources.GetFloat(Resource.Dimension.label_size_axis_chart);

                   

                    mRightAxis.Enabled = true;
                    mRightAxis.ValueFormatter = new YFormattedValue();
                    mRightAxis.LabelCount = 6;
                    mRightAxis.SetDrawAxisLine(false);
                    mRightAxis.MAxisRectPaint = new Android.Graphics.Paint();
                    mRightAxis.MAxisRectPaint.SetStyle(Android.Graphics.Paint.Style.Fill);
                    mXAxis.MAxisRectSize = new RectF(0, 0, 12, 12);
                    // The x axis shows four date labels, picked by the chart from the index range
                    // and mapped to text through formated.
                    mXAxis.LabelCount = 4;
                    mRightAxis.MAxisRectSize = new RectF(0, 0, 12, 12);
                    mChart.RoundCorner = 8;

                    // Drops the unused tail of the 100-slot array so only received bars reach the
                    // data set; with 60 bars, slots 60 to 99 are cut off.
                    LineValues = LineValues.Take(colvo).ToArray();
                    LineDataSet set1 = new LineDataSet(LineValues, "Dat");
                    set1.SetMode(LineDataSet.Mode.Linear);
                    set1.SetDrawIcons(false);
                    set1.SetDrawValues(false);

                    set1.LineWidth = 1f;
                    set1.SetDrawFilled(true);
                    set1.SetDrawCircles(false);

                    // The green gradient is the default fill; it is swapped for the red one below
                    // when the change is negative.
                    Drawable drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.gradient_bg_item_graphic);
                    // создаем объект данных для графика
                    LineData lineData = new LineData(set1);
                    CombinedData combinedData = new CombinedData();
                    combinedData.SetData(lineData);
                    mChart.Data = combinedData;

                    // The Y of the last slot in the array becomes the level of the dashed signal
                    // line. It is the latest close the server returned.
                    float l = ((Entry)LineValues[LineValues.Length - 1]).GetY();
                    TypedValue typedValue = new TypedValue();
                    Activity.Theme.ResolveAttribute(Resource.Attribute.graphquote, typedValue, true);
                    Android.Graphics.Color green = new Android.Graphics.Color(typedValue.Data);
                    // Line colour, fill gradient and signal line follow the sign shown in
                    // val_changes, which getQuote fills. If this runs before getQuote has
                    // finished, getQuote repaints the chart later from the same text, so both
                    // orders end with the same colour. A change of exactly zero shows no "-" and
                    // stays green.
                    if (View.FindViewById<TextView>(Resource.Id.val_changes).Text.Contains("-"))
                    {
                        Activity.Theme.ResolveAttribute(Resource.Attribute.color_red, typedValue, true);
                        green = new Android.Graphics.Color(typedValue.Data);
                        drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.gradient_bg_item_graphic_red);
                    }
                    set1.Color = green;

                    set1.FillDrawable = drawable;

                    // Both axes use the theme hint colour for their labels.
                    Activity.Theme.ResolveAttribute(Resource.Attribute.color_text_hint, typedValue, true);
                    mRightAxis.TextColor = new Color(typedValue.Data);

                    Activity.Theme.ResolveAttribute(Resource.Attribute.color_text_hint, typedValue, true);
                    mXAxis.TextColor = new Color(typedValue.Data);

                    // The dashed signal line is drawn at the last close and takes the same colour
                    // as the line.
                    mChart.SetSignalLineData(new[] { new SignalLineData(l, green, new RectF(0, 0, 10, 10), 1, new DashPathEffect(new float[] { 3, 2 }, 1), 5) });
                    Activity.Theme.ResolveAttribute(Resource.Attribute.quoteheader, typedValue, true);
                    mChart.FillColorofSignalLebel = new Color(typedValue.Data);

                    mChart.Invalidate();

                    // The spinner is hidden only after a successful draw.
                    View.FindViewById(Resource.Id.progressBar).Visibility = ViewStates.Gone;
                }
            }
            catch (NullReferenceException)
            {

            }catch(Java.Lang.IllegalStateException)
            {

            }
            catch (Java.Lang.IllegalArgumentException)
            {

            }
            
        }

        /// <summary>
        /// Loads the quote summary for symbol on a thread-pool task and fills the pop-up with it.
        /// Only the first element of the returned array is used. Its isIndex flag is copied from
        /// the first entry with the same symbol in the "pairs_kotirovki" preference list. If no
        /// quote arrives (short response, failure marker or bad JSON), the modal is closed and the
        /// original link opens in FullScreenWebview instead.
        /// </summary>
        async void getQuote(View convertView)
        {
            Kotirovka kot = null;
            await Task.Run(() =>
            {
                ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(Activity);
                string rezult = new MT5Request().GetSyncMT5Request(Activity, "https://data.quotes.example/get-quotes-info?_format=json&cols=bid,change24h,rate_open,description,symbol,minmax,position&array&pair=" + symbol.Replace("#", "%23"), "result");
                // Responses of 30 characters or fewer count as no quote.
                if (rezult.Length > 30 && rezult != "badgateaway" && rezult != "nointernet")
                {
                  

                    try
                    {
                        kot = JArray.Parse(rezult).ToObject<Kotirovka[]>()[0];
                    }
                    catch (JsonException)
                    {
                        // Leaves only the lambda. kot stays null because the exception fires
                        // before the assignment, and the check after the await then takes the web
                        // view path.
                        return;
                    }

                    desc = kot.description;
                    // The saved instrument list is optional: an empty preference skips the isIndex
                    // lookup and keeps the value from the response.
                    string kotirovki_json = settings.GetString("pairs_kotirovki", "");
                    if (kotirovki_json != "")
                    {
                        Instrument[] pairs = JArray.Parse(kotirovki_json).ToObject<Instrument[]>();
                        if (pairs != null)
                        {
                            foreach (Instrument instrument in pairs)
                            {
                                if (instrument.symbol == kot.symbol)
                                {
                                    kot.isIndex = instrument.isIndex;
                                    break;
                                }
                            }
                        }
                    }
                }

            });
            if (kot != null && kot.symbol != "badgateaway" && kot.symbol != "nointernet")
            {
                try
                {
                    convertView.FindViewById<TextView>(Resource.Id.text_smol_view).Text = kot.description;
                    TypedValue typedValue = new TypedValue();
                    Activity.Theme.ResolveAttribute(Resource.Attribute.graphquote, typedValue, true);

                    Android.Graphics.Color green = new Android.Graphics.Color(typedValue.Data);

                    Activity.Theme.ResolveAttribute(Resource.Attribute.color_red, typedValue, true);
                    Android.Graphics.Color red = new Android.Graphics.Color(typedValue.Data);

                    // SetFlag returns three items: the first flag image; the second flag, where 0
                    // means none and shows the blank flag, and -1 means a single image, so the
                    // image block is made square and the instrument is treated as an index; and
                    // the symbol text stored in the symbol field. Each flag view's Tag keeps its
                    // resource id, or -1, for the intents built on tap.
                    var res = Manager_Configuration.SetFlag(kot.symbol, kot.description, Activity, kot.currency);

                    // Prices under 10 get four decimals and others two: a bid of 1.08543 shows
                    // "1.0854", one of 1950.3 shows "1950.30". String.Format uses the current
                    // culture, so the separator may be a comma; the tap handler converts it back
                    // before parsing.
                    string zpt = "{0:0.00}";
                    if (kot.bid < 10)
                    {
                        zpt = "{0:0.0000}";
                    }

                    convertView.FindViewById<AppCompatImageView>(Resource.Id.flag1).SetImageResource(res.Item1);
                    convertView.FindViewById<AppCompatImageView>(Resource.Id.flag1).Tag = res.Item1;
                    // The buy position is kept in the description view's Tag and forwarded as
                    // "buy" when the block is tapped.
                    convertView.FindViewById<TextView>(Resource.Id.text_smol_view).Tag = kot.position.buy;
                    convertView.FindViewById<TextView>(Resource.Id.val_open).Text = String.Format(zpt, kot.rate_open.open);
                    convertView.FindViewById<TextView>(Resource.Id.day_min_max).Text = String.Format(zpt, kot.minmax.min) + " - " + String.Format(zpt, kot.minmax.max);
                    // Making the block visible is what arms its tap handler in showQuoteFrame.
                    convertView.FindViewById(Resource.Id.all_block_quote).Visibility = ViewStates.Visible;
                    if (res.Item2 == 0)
                    {
                        convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(Resource.Drawable.noflagwhite);
                        convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = Resource.Drawable.noflagwhite;
                    }
                    else if (res.Item2 == -1)
                    {
                        kot.isIndex = true;
                        var lpft = convertView.FindViewById(Resource.Id.l_block_imgs).LayoutParameters;
                        lpft.Width = lpft.Height;
                        convertView.FindViewById(Resource.Id.l_block_imgs).LayoutParameters = lpft;
                        convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = -1;
                    }
                    else
                    {
                        convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(res.Item2);
                        convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = res.Item2;
                    }

                    symbol = res.Item3;


                    // The percent is derived from the current bid and the 24-hour change. Bid 110
                    // with change 10 gives 110/100 - 1 = 0.1, shown as "+10.00 (+10.00%)"; bid 90
                    // with change -10 gives "-10.00 (-10.00%)". Only the bracketed percent is
                    // coloured, from the end of the first label to the end of the text. A change
                    // of exactly zero takes the red branch and shows "0.00 (0.00%)".
                    if (kot.change24h > 0)
                    {
                        String label = "+" + String.Format(zpt, kot.change24h);
                        String label2 = " (+" + String.Format("{0:0.00}", (((kot.bid / (kot.bid - (kot.change24h))) - 1) * 100f)) + "%)";


                        SpannableString s = new SpannableString(label + label2);
                        s.SetSpan(new ForegroundColorSpan(green), label.Length, (label + label2).Length, 0);
                        convertView.FindViewById<TextView>(Resource.Id.val_changes).SetText(s, TextView.BufferType.Normal);
                    }
                    else
                    {
                        String label = String.Format(zpt, kot.change24h);
                        String label2 = " (" + String.Format("{0:0.00}", (((kot.bid / (kot.bid - (kot.change24h))) - 1) * 100f)) + "%)";

                        SpannableString s = new SpannableString(label + label2);
                        s.SetSpan(new ForegroundColorSpan(red), label.Length, (label + label2).Length, 0);
                        convertView.FindViewById<TextView>(Resource.Id.val_changes).SetText(s, TextView.BufferType.Normal);
                    }

                    convertView.FindViewById<TextView>(Resource.Id.main_quote_price).Text = String.Format(zpt, kot.bid);
                    string[] parts = null;

                    // The formatted price is split at every non-digit into whole and fraction
                    // parts, and these become Tags that the tap handler joins into the "1st"
                    // extra. "1.0854" gives "1" + sep + "0" on the price view and "854" on
                    // val_changes; "1950.30" gives "1950" + sep and "30". If the split yields only
                    // one part, the catch puts the whole number on main_quote_changes and clears
                    // the val_changes tag.
                    parts = Regex.Split(String.Format(zpt, kot.bid), "\\D");

                    try
                    {
                        if (parts[1].Length > 2)
                        {
                            convertView.FindViewById<TextView>(Resource.Id.main_quote_price).Tag = parts[0] + Manager_Configuration.sep + parts[1][0].ToString();
                            convertView.FindViewById<TextView>(Resource.Id.val_changes).Tag = parts[1].Substring(1);
                        }
                        else
                        {
                            convertView.FindViewById<TextView>(Resource.Id.main_quote_price).Tag = parts[0] + Manager_Configuration.sep;
                            convertView.FindViewById<TextView>(Resource.Id.val_changes).Tag = parts[1];
                        }
                    }
                    catch (IndexOutOfRangeException)
                    {
                        convertView.FindViewById<TextView>(Resource.Id.main_quote_changes).Tag = parts[0];
                        convertView.FindViewById<TextView>(Resource.Id.val_changes).Tag = "";
                    }

                    // Repaints the chart only if LoadChart has already set its data. Otherwise
                    // LoadChart picks the colour itself when it finishes, reading the change text
                    // set above.
                    if (convertView.FindViewById<CombinedChart>(Resource.Id.chartQuotes).CombinedData != null)
                    {
                        CombinedChart chartQuotes = convertView.FindViewById<CombinedChart>(Resource.Id.chartQuotes);

                        LineDataSet dataset = chartQuotes.CombinedData.LineData.DataSets[0] as LineDataSet;
                        Activity.Theme.ResolveAttribute(Resource.Attribute.graphquote, typedValue, true);
                        Android.Graphics.Color vl1 = new Android.Graphics.Color(typedValue.Data);
                        Drawable dr1 = ContextCompat.GetDrawable(Activity, Resource.Drawable.gradient_bg_item_graphic);
                        // The signal line is placed at the last point of the data set already in
                        // the chart.
                        float i = ((Entry)dataset.GetEntryForIndex(dataset.EntryCount - 1)).GetY();
                        if (convertView.FindViewById<TextView>(Resource.Id.val_changes).Text.Contains("-"))
                        {
                            Activity.Theme.ResolveAttribute(Resource.Attribute.color_red, typedValue, true);
                            vl1 = new Android.Graphics.Color(typedValue.Data);
                            dr1 = ContextCompat.GetDrawable(Activity, Resource.Drawable.gradient_bg_item_graphic_red);
                        }


                        chartQuotes.SetSignalLineData(new[] { new SignalLineData(i, vl1, new RectF(0, 0, 10, 10), 1, new DashPathEffect(new float[] { 3, 2 }, 1), 5) });

                        dataset.Color = vl1;
                        dataset.FillDrawable = dr1;

                        chartQuotes.Invalidate();

                    }
                }
                catch (NullReferenceException)
                {

                }
            }
            else
            {
                (Activity as SwipeDismissBaseActivity).closeModalView();
                // Reached when no quote was parsed: the pop-up is closed and the stored link opens
                // in the web view instead.
                Intent browserIntent = new Intent(Activity, typeof(FullScreenWebview));
                browserIntent.PutExtra("url", link);
                Activity.StartActivity(browserIntent);
                Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
            }


        }

        /// <summary>
        /// Entry point from a quote or chart link. It stores symbol and link, inflates the pop-up
        /// and opens it as a modal, and fills in the symbol and its flags at once. It then starts
        /// LoadChart with "H1" and getQuote without awaiting either. getQuote may replace
        /// this.symbol once its quote arrives, so later tab switches and the button intents use the
        /// replaced value.
        /// </summary>
        public void showQuoteFrame(string symbol, string link)
        {
            this.symbol = symbol;
            this.link = link;
            TypedValue typedValue = new TypedValue();
            View convertView = LayoutInflater.From(Activity).Inflate(Resource.Layout.smol_quote_item, null);
            (Activity as SwipeDismissBaseActivity).createModalView(convertView as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout);
            Activity.Theme.ResolveAttribute(Resource.Attribute.graphquote, typedValue, true);

            convertView.FindViewById<TextView>(Resource.Id.text_smol_view).Text = symbol;
            
            // With an empty description and currency, SetFlag gives the provisional flags shown
            // until getQuote calls it again with the full quote.
            var res = Manager_Configuration.SetFlag(symbol, "", Activity, "");

            convertView.FindViewById<AppCompatImageView>(Resource.Id.flag1).SetImageResource(res.Item1);
            convertView.FindViewById<AppCompatImageView>(Resource.Id.flag1).Tag = res.Item1;

            if (res.Item2 == 0)
            {
                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(Resource.Drawable.noflagwhite);
                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = Resource.Drawable.noflagwhite;
            }
            else if (res.Item2 == -1)
            {
                var lpft = convertView.FindViewById(Resource.Id.l_block_imgs).LayoutParameters;
                lpft.Width = lpft.Height;
                convertView.FindViewById(Resource.Id.l_block_imgs).LayoutParameters = lpft;

                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = -1;
            }
            else
            {
                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).SetImageResource(res.Item2);
                convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag = res.Item2;
            }
            LoadChart(convertView, "H1");
            getQuote(convertView);

            // Trade button. With fast trading on, isTerminalfastTradingPlatform picks the target:
            // 0 calls Utils.GoToGooglePlay, 1 opens the web terminal, and 2 opens it only when
            // is_euro is false. Any other case (2 with is_euro, or another value) launches the
            // installed terminal app or, if it is missing, its store page. Without fast trading,
            // the pop-up closes and the open-account modal is shown 200 ms later.
            convertView.FindViewById(Resource.Id.click_btn).Click += delegate
            {
                if (Manager_Configuration.user_Settings.fastTrading)
                {
                    if (Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 0)
                    {
                        try
                        {
                            Utils.GoToGooglePlay(Activity, "");
                        }
                        catch (ActivityNotFoundException)
                        {
                        }
                    }
                    else
                    {
                        // && binds tighter than ||, so this reads as 1 || (2 && !is_euro).
                        if (Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 1
                           || Manager_Configuration.user_Settings.isTerminalfastTradingPlatform == 2 && !Manager_Configuration.is_euro)
                        {
                            Intent intentt = new Intent(Intent.ActionView);
                            intentt.AddFlags(ActivityFlags.NewTask);
                            // The web terminal address is built from the configured domain, the
                            // user's language and the stored referrer.
                            intentt.SetData(Android.Net.Uri.Parse("https://webtrader."
                                + Manager_Configuration.brirara_domen
                                + "/" + Manager_Configuration.user_Settings.language
                                + "/login?x=" + Manager_Configuration.getReferrer(PreferenceManager.GetDefaultSharedPreferences(Activity))));
                            StartActivity(intentt);
                        }
                        else
                        {
                            // GetLaunchIntentForPackage returns null when the app is not
                            // installed, which falls through to the store listing.
                            Intent appIntent = Android.App.Application.Context.PackageManager.GetLaunchIntentForPackage("net.metaquotes.metatrader");
                            if (appIntent != null)
                            {
                                appIntent.AddFlags(ActivityFlags.NewTask);
                                StartActivity(appIntent);
                            }
                            else
                            {
                                appIntent = new Intent(Intent.ActionView);
                                appIntent.AddFlags(ActivityFlags.NewTask);
                                appIntent.SetData(Android.Net.Uri.Parse(
                                   "market://details?id=net.metaquotes.metatrader&referrer=utm_source%3Dapp_forex_portal"));
                                StartActivity(appIntent);
                            }
                        }
                    }
                }
                else
                {
                    (Activity as SwipeDismissBaseActivity).closeModalView();
                    // Delayed by 200 ms through all_blok's handler, so the new modal is created
                    // after the call that closes the quote pop-up has run.
                    Activity.FindViewById(Resource.Id.all_blok).PostDelayed(() =>
                    {
                        if (modalAcc == null)
                        {
                            modalAcc = new ModalOpenAccount();
                        }
                        var view = LayoutInflater.From(Activity).Inflate(Resource.Layout.open_acc_mini_block, null);
                        (Activity as SwipeDismissBaseActivity).createModalView(view as AndroidX.CoordinatorLayout.Widget.CoordinatorLayout, null, () =>
                        {
                            modalAcc = null;
                        });
                        // The controller fills the freshly inflated view; the dismiss callback
                        // above clears modalAcc so it is rebuilt the next time.
                        modalAcc.initModalView(Activity, view);
                    }, 200);
                }
            };

            // One tab is made per rates_labels entry. The tab text itself is sent as the period
            // parameter, so these labels must be values the quotes endpoint accepts.
            string[] quotlabels = Resources.GetStringArray(Resource.Array.rates_labels);

            TabLayout mTabLayoutCommon = convertView.FindViewById<TabLayout>(Resource.Id.tabLayoutCommon);

            foreach (string i in quotlabels)
            {
                TabLayout.Tab newTab = mTabLayoutCommon.NewTab().SetText(i);
                newTab.View.SetMinimumWidth(0);
                mTabLayoutCommon.AddTab(newTab);
            }
            // Tab 3 is selected before the TabSelected handler is attached, so this preselection
            // does not start a second load next to the direct "H1" call above.
            mTabLayoutCommon.SelectTab(mTabLayoutCommon.GetTabAt(3));
            mTabLayoutCommon.TabSelected += delegate (object s, TabLayout.TabSelectedEventArgs e)
            {
                LoadChart(convertView, e.Tab.Text);
            };



            // Opens the full chart. "/" is dropped from the symbol and "#" is escaped, and the
            // flag2 Tag, set to a resource id or -1 in every branch above, is passed as an int.
            convertView.FindViewById(Resource.Id.chart_btn).Click += delegate (object v, EventArgs y)
            {
                try
                {
                    Intent i = new Intent(Activity, typeof(ChartViewActivity));
                    i.PutExtra("pair", this.symbol.Replace("/", "").Replace("#", "%23"));
                    i.PutExtra("desc", desc);
                    i.PutExtra("bar", true);
                    i.PutExtra("flag2", (int)convertView.FindViewById<AppCompatImageView>(Resource.Id.flag2).Tag);
                    StartActivity(i);
                    Activity.OverridePendingTransition(Resource.Animation.right_in, Resource.Animation.left_out);
                }
                catch (NullReferenceException)
                {

                }
            };

            // Active only once getQuote has made the block visible, because the price text and
            // Tags read here are filled there.
            convertView.FindViewById(Resource.Id.all_block_quote).Click += delegate
            {
                if (convertView.FindViewById(Resource.Id.all_block_quote).Visibility == ViewStates.Visible)
                {
                    (Activity as SwipeDismissBaseActivity).closeModalView();
                    HomeWindow.block_open_view_activity = true;
                    Intent browserIntent = new Intent(Activity, typeof(SelectedQuoteDetail));
                    browserIntent.PutExtra("star", true);
                    browserIntent.PutExtra("symbol", this.symbol.Replace("/", "").Replace("#", "%23"));
                    browserIntent.PutExtra("buy", convertView.FindViewById(Resource.Id.text_smol_view).Tag.ToString());
                    browserIntent.PutExtra("desc", convertView.FindViewById<TextView>(Resource.Id.text_smol_view).Text);
                    // The displayed price may use a comma from the current culture, so it is
                    // swapped for the invariant "." before invariant parsing: "1,0854" becomes
                    // 1.0854.
                    browserIntent.PutExtra("price", float.Parse(convertView.FindViewById<TextView>(Resource.Id.main_quote_price).Text.Replace(",",NumberFormatInfo.InvariantInfo.NumberDecimalSeparator),NumberFormatInfo.InvariantInfo));
                    browserIntent.PutExtra("name", this.symbol);
                    browserIntent.PutExtra("flag1", (int)convertView.FindViewById(Resource.Id.flag1).Tag);
                    browserIntent.PutExtra("color", convertView.FindViewById<TextView>(Resource.Id.val_changes).TextColors.DefaultColor);
                    browserIntent.PutExtra("change", convertView.FindViewById<TextView>(Resource.Id.val_changes).Text);
                    View flag2 = convertView.FindViewById(Resource.Id.flag2);
                    if (flag2.Tag != null)
                    {
                        browserIntent.PutExtra("flag2", (int)flag2.Tag);
                    }
                    // Joins the two Tags set by getQuote, for example "1" + sep + "0" and "854". A
                    // missing Tag adds nothing, because null concatenates as empty.
                    browserIntent.PutExtra("1st", convertView.FindViewById(Resource.Id.main_quote_price).Tag?.ToString() + convertView.FindViewById(Resource.Id.val_changes).Tag?.ToString());

                    ((SwipeDismissBaseActivity)Activity).StartActivity(browserIntent);
                    Activity.OverridePendingTransition(Resource.Animation.right_in, 0);

                }

            };

            // An empty no-data text keeps the chart blank, with no message, while LoadChart is
            // still fetching.
            convertView.FindViewById<CombinedChart>(Resource.Id.chartQuotes).SetNoDataText("");

        }
        /// <summary>
        /// Builds or rebuilds the article page from analitika. withbase true also runs
        /// base.initView and may add the promo block; notifyFontSizeChange passes false after
        /// clearing the body container. Every text size is a resource dimension times the user's
        /// scale_font. Any NullReferenceException stops the build at that point with no further
        /// handling.
        /// </summary>
        public void initView(bool withbase)
        {

            try
            {
                if (withbase)
                {
                    base.initView();
                }

                Typeface regularFont = ResourcesCompat.GetFont(Activity, Resource.Font.gothampro_medium);
                TypedValue typedValue = new TypedValue();
                Activity.Theme.ResolveAttribute(Resource.Attribute.text_color1, typedValue, true);
                Android.Graphics.Color col1 = new Android.Graphics.Color(typedValue.Data);
                if (analitika == null)
                {
                    View.FindViewById<TextView>(Resource.Id.header_text).Text = "404 not found";
                }
                else
                {
                    // Extra line spacing in pixels, scaled like the text: a lineheight of 4 px at
                    // scale 1.3 gives 5.2 px extra per line.
                    float px = Resources.GetDimension(Resource.Dimension.lineheight) * Manager_Configuration.user_Settings.scale_font;

                    var beta = View.FindViewById<TextView>(Resource.Id.header_text);
                    beta.TextFormatted = HtmlCompat.FromHtml(analitika.title, 0);
                    beta.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.item_size_header) * Manager_Configuration.user_Settings.scale_font);
                    beta.SetLineSpacing(px, 0);

                    // Only the exact scale 1.3 pulls the date and author lines together with a
                    // negative margin. Any other scale resets both margins to 0, which matters
                    // when the page is rebuilt after a scale change.
                    if (Manager_Configuration.user_Settings.scale_font == 1.3f)
                    {
                        ((ViewGroup.MarginLayoutParams)View.FindViewById(Resource.Id.txt_data).LayoutParameters).BottomMargin = -(int)(Resources.GetDimension(Resource.Dimension.content_margin_negativ_xsmall));
                        ((ViewGroup.MarginLayoutParams)View.FindViewById(Resource.Id.name_avtor).LayoutParameters).TopMargin = -(int)(Resources.GetDimension(Resource.Dimension.content_margin_negativ_xsmall));
                    }
                    else
                    {
                        ((ViewGroup.MarginLayoutParams)View.FindViewById(Resource.Id.txt_data).LayoutParameters).BottomMargin = 0;
                        ((ViewGroup.MarginLayoutParams)View.FindViewById(Resource.Id.name_avtor).LayoutParameters).TopMargin = 0;
                    }


                    var llMain = View.FindViewById<LinearLayout>(Resource.Id.container);
                    LayoutInflater ltInflater = LayoutInflater.From(Activity);
                    ActionBar.LayoutParams param = new ActionBar.LayoutParams(ActionBar.LayoutParams.MatchParent, ActionBar.LayoutParams.WrapContent);
                    var txtdata = View.FindViewById<TextView>(Resource.Id.txt_data);
                    txtdata.Text = analitika.date;
                    txtdata.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.label_size_data) * Manager_Configuration.user_Settings.scale_font);
                    var txt_chap = View.FindViewById<TextView>(Resource.Id.txt_chap);
                    // The chapter label prefers name_type, then type_name; when both are empty the
                    // label keeps its earlier text.
                    if (analitika.name_type != "")
                    {
                        txt_chap.Text = analitika.name_type;
                    }
                    else if (analitika.type_name != "")
                    {
                        txt_chap.Text = analitika.type_name;
                    }
                    txt_chap.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.label_size_data) * Manager_Configuration.user_Settings.scale_font);

                    ActionBar.LayoutParams p = new ActionBar.LayoutParams(ActionBar.LayoutParams.MatchParent, ActionBar.LayoutParams.WrapContent);
                    // 14 dp in pixels, rounded by adding 0.5 before truncating: at density 2.0
                    // this is 28.5, which becomes 28.
                    int DPtoPX = (int)(14 * Resources.DisplayMetrics.Density + 0.5f);
                    MatchCollection collection = null;
                    // A base64 first image means the body embeds images as inline PNG data, so the
                    // regex captures the data after the PNG prefix. Otherwise it captures https
                    // URLs whose host starts with a fixed prefix, skipping those right after f=",
                    // the end of an href attribute, so linked URLs are not taken as images.
                    isbase64 = analitika.first_image != null && analitika.first_image.Contains("base64");
                    if (isbase64)
                    {
                        collection = Regex.Matches(analitika.body, "(?<=<img src=\\\"data:image\\/png;base64,)[^>]*(?=\\\">)");
                    }
                    else
                    {
                        collection = Regex.Matches(analitika.body, "(?<!f=\\\")https:\\/\\/(?=forex-images)[^\\\">]*");
                    }
                    // The body is cut at every img tag, so k images give k + 1 text pieces. Images
                    // are paired with pieces by the order of their regex matches, not by the tags:
                    // piece n is followed by match n. For "A<img>B<img>C" the loop adds A, image
                    // 0, B, image 1 and C, and the image attempt after C finds no match and is
                    // skipped.
                    string[] words = Regex.Split(analitika.body, "<img [^>]*>");
                    int i = 0;

                    // A youtube video becomes a thumbnail of first_image at the top of the body,
                    // with a centred 60 dp play button over it. A tap on the thumbnail opens the
                    // video through Img_ClickVideo.
                    if (analitika.video != null && analitika.video.Contains("youtube"))
                    {
                        RelativeLayout rel = new RelativeLayout(Activity);
                        rel.LayoutParameters = new ActionBar.LayoutParams(ActionBar.LayoutParams.MatchParent, ActionBar.LayoutParams.WrapContent);
                        var img = new myImageClass(Activity);
                        img.LayoutParameters = p;
                        // The first child of the body gets no top padding, and the container's own
                        // top and side padding are set to 0. Later children get 14 dp above and
                        // below.
                        if (llMain.ChildCount == 0)
                        {
                            img.SetPadding(0, 0, 0, DPtoPX);
                            llMain.SetPadding(0, 0, 0, llMain.PaddingBottom);
                        }
                        else
                        {
                            img.SetPadding(0, DPtoPX, 0, DPtoPX);
                        }
                        img.Click += Img_ClickVideo;
                        img.SetAdjustViewBounds(true);
                        llMain.AddView(rel);
                        rel.AddView(img);

                        // Glide shows the placeholder until the thumbnail arrives and fits it
                        // inside the view.
                        Glide.With(this).Load(analitika.first_image).Placeholder(Resource.Drawable.placeholder).FitCenter().Into(img);

                        // кнопка поверх
                        try
                        {
                            AppCompatImageView buttonImg = new AppCompatImageView(Activity);
                            buttonImg.SetImageResource(Resource.Drawable.videoman_button);
                            RelativeLayout.LayoutParams layoutParams = new RelativeLayout.LayoutParams((int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 60, Activity.Resources.DisplayMetrics),
                                (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 60, Activity.Resources.DisplayMetrics));
                            layoutParams.AddRule(LayoutRules.CenterInParent);
                            buttonImg.LayoutParameters = layoutParams;

                            rel.AddView(buttonImg);
                        }
                        catch (Java.Lang.NullPointerException)
                        {
                            Dispose();
                        }
                    }

                    foreach (string s in words)
                    {

                        var txt = new TextView(Activity);
                        string temp = "";

                        // Pieces that are only a paragraph or strong tag produce no text view.
                        // temp then stays empty, and the image for this position is still added
                        // below.
                        if (s != "</p>" && s != "<p>" && s != "<p><strong>")
                        {

                            txt.Typeface = regularFont;
                            txt.LayoutParameters = param;
                            txt.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.item_size_header) * Manager_Configuration.user_Settings.scale_font);
                            txt.LinksClickable = true;
                            txt.AutoLinkMask = MatchOptions.WebUrls;
                            txt.SetLineSpacing(px, 0);
                            txt.MovementMethod = LinkMovementMethod.Instance;

                            // Three clean-up passes make the HTML fit a TextView. The first
                            // removes empty paragraphs, a br right before </p>, a trailing <p>,
                            // every </p> and all strong tags. The second removes a leftover
                            // trailing <p> or br, <br></b>, and doubled <p> or br. The third turns
                            // what remains of <p>, <p><br> and any br not at the very end into an
                            // empty "<p></p>", which FromHtml renders as a paragraph break.
                            temp = Regex.Replace(s, "<p> ?(<br>)? ?<\\/p>|<br>(?=<\\/p>)|<p> ?$|<\\/p>|<\\/?strong>", "");
                            temp = Regex.Replace(temp, "<p>$|<br></b>|(<br> ?)$|<p> ?<p>|<br> ?<br>", "");
                            temp = Regex.Replace(temp, "<p><\\/p>$|<p><br>|<p>|<br>(?! ?$)", "<p></p>");


                            Android.Text.ISpanned val = HtmlCompat.FromHtml(temp, 0);
                            SpannableStringBuilder strBuilder = new SpannableStringBuilder(val);
                            // Every URLSpan created by FromHtml is swapped for the custom
                            // clickable span, so taps go through myClickableSpan rather than
                            // opening the URL directly.
                            Java.Lang.Object[] urls = strBuilder.GetSpans(0, val.Length(), Java.Lang.Class.FromType(typeof(Android.Text.Style.URLSpan)));

                            foreach (Java.Lang.Object _span in urls)
                            {
                                makeLinkClickable(strBuilder, (Android.Text.Style.URLSpan)_span);
                            }
                            txt.SetTextColor(col1);

                            // Text pieces get side padding from view_margin_start_normal on both
                            // sides; images get none.
                            txt.SetPadding((int)Resources.GetDimension(Resource.Dimension.view_margin_start_normal), 0, (int)Resources.GetDimension(Resource.Dimension.view_margin_start_normal), 0);

                            txt.TextFormatted = strBuilder;
                            // Pieces that end up empty after clean-up add no view, so stray tags
                            // between two images leave no blank row.
                            if (txt.Text != "")
                            {
                                llMain.AddView(txt);
                            }
                            
                        }

                        try
                        {
                            // Checks whether the piece ends in a heading tag. If it does, the
                            // image gets no top padding and is moved up by one padding step. A
                            // piece shorter than 7 characters counts as not ending in a heading
                            // tag.
                            bool endsWithHeading = temp.Length >= 7 && Regex.IsMatch(temp.Substring(temp.Length - 7, 7), @"<.?h.>");
                            var img = new myImageClass(Activity);
                            img.LayoutParameters = p;
                            img.SetAdjustViewBounds(true);

                            if (llMain.ChildCount == 0)
                            {
                                img.SetPadding(0, 0, 0, DPtoPX);
                                llMain.SetPadding(0, 0, 0, llMain.PaddingBottom);
                            }
                            else
                            {
                                img.SetPadding(0, (endsWithHeading) ? 0 : DPtoPX, 0, DPtoPX);
                            }

                            if (endsWithHeading)
                            {
                                img.SetY(-DPtoPX);
                            }

                            int length;
                            // Reading the match throws ArgumentOutOfRangeException once the pieces
                            // outnumber the matches. The catch below then leaves this piece
                            // without an image and leaves i unchanged.
                            length = collection[i].Value.Length;


                            if (isbase64 && collection.Count > i)
                            {
                                // Inline data is decoded into a bitmap, which is then scaled to
                                // the screen width.
                                byte[] decodedString = Android.Util.Base64.Decode(collection[i].Value, Android.Util.Base64Flags.Default);
                                Bitmap bitmap = BitmapFactory.DecodeByteArray(decodedString, 0, decodedString.Length);

                                try
                                {
                                    int width = bitmap.Width;
                                    int height = bitmap.Height;
                                    int screenWidth = Manager_Configuration.getScreenWidth(Activity);
                                    // Scales the image so its width fills the screen. The height
                                    // is scaled by the same factor to keep the aspect ratio, and a
                                    // failure here falls back to the bitmap as it was decoded.
                                    float scaleWidth = (float)screenWidth / width;
                                    float scaleHeight = scaleWidth;

                                    // For a 400 x 300 bitmap on a 1080 px wide screen both factors
                                    // are 2.7, giving a 1080 x 810 copy. The decoded original is
                                    // recycled once the copy is made.
                                    Matrix matrix = new Matrix();
                                    matrix.PostScale(scaleWidth, scaleHeight);

                                    img.SetImageBitmap(Bitmap.CreateBitmap(bitmap, 0, 0, width, height, matrix, false));
                                    bitmap.Recycle();
                                }
                                catch (Exception)
                                {
                                    img.SetImageBitmap(bitmap);
                                }

                            }
                            else if (collection[i].Value.Contains("charts.mql5") || collection[i].Value.Contains("api.chartimages.example"))
                            {
                                img.url = collection[i].Value;
                                Glide.With(Activity).Load(collection[i].Value.Replace("https", "http")).Placeholder(Resource.Drawable.placeholder).FitCenter().Into(img);
                                img.Click += delegate (object v, EventArgs e)
                                {
                                    if (img.Drawable != null)
                                    {
                                        int[] vl = new int[2];
                                        img.GetLocationInWindow(vl);
                                        this.changeAlpha(img);
                                        // The drawable is handed over through a static field of
                                        // FullScreenImageView before the activity starts.
                                        FullScreenImageView.bitmap = img.Drawable;
                                        Intent browserIntent = new Intent(Activity, typeof(FullScreenImageView));
                                        // The y extra is the image's top in the window minus the
                                        // top it would have if centred on screen: top 900, screen
                                        // height 2000 and image height 600 give 900 - 700 = 200.
                                        browserIntent.PutExtra("y", vl[1] - ((Manager_Configuration.getScreenHeight(Activity) - img.Height) / 2));
                                        browserIntent.PutExtra("url", img.url??"");
                                        browserIntent.PutExtra("from_servise", true);
                                        Activity.StartActivity(browserIntent);
                                        Activity.OverridePendingTransition(0, 0);
                                    }
                                };
                            }
                            else
                            {
                                if (collection.Count > i)
                                {
                                    // Other images are loaded from a variant URL with "_source!"
                                    // inserted before the last four characters, so ".../pic.png"
                                    // becomes ".../pic_source!.png". The same URL goes to the
                                    // full-screen view on tap.
                                    string url = collection[i].Value.Substring(0, length - 4) + "_source!" + collection[i].Value.Substring(length - 4, 4);

                                    img.url = url;
                                    Glide.With(this).Load(url).Placeholder(Resource.Drawable.placeholder).FitCenter().Into(img);

                                    img.Click += delegate (object v, EventArgs e)
                                    {
                                        if (img.Drawable != null)
                                        {
                                            FullScreenImageView.bitmap = img.Drawable;

                                            int[] vl = new int[2];
                                            img.GetLocationInWindow(vl);
                                            Intent intent = new Intent(Activity, typeof(FullScreenImageView));
                                            intent.PutExtra("url", img.url??"");
                                            intent.PutExtra("y", vl[1] - ((Manager_Configuration.getScreenHeight(Activity) - img.Height) / 2));
                                            intent.PutExtra("from_servise", false);
                                            Activity.StartActivity(intent);
                                            Activity.OverridePendingTransition(0, 0);
                                            this.changeAlpha(img);
                                        }
                                    };
                                }
                            }

                            // The image view is added and i advanced only when no exception came
                            // first, so the next piece takes the next match.
                            llMain.AddView(img);
                            i++;
                        }
                        catch (ArgumentOutOfRangeException)
                        {

                        }
                    }

                    // The author block is shown only when author is neither an Author object nor a
                    // bool and its text is not empty. That text is then parsed as a JSON object
                    // for name, photo_big and id.
                    if (analitika.author != null && analitika.author.GetType() != typeof(Author)
                        && (analitika.author?.ToString() ?? "") != ""
                        && analitika.author.GetType() != typeof(bool))
                    {
                        JObject jsonObject = JObject.Parse(analitika.author?.ToString() ?? "");
                        string strg = jsonObject["name"]?.ToString() ?? "";
                        View.FindViewById(Resource.Id.foto_wth_name).Visibility = ViewStates.Visible;
                        View.FindViewById(Resource.Id.acc_empl).Visibility = ViewStates.Gone;
                        
                       
                        var name_avtor = View.FindViewById<TextView>(Resource.Id.name_avtor);
                        name_avtor.Text = strg;
                        name_avtor.SetTextSize(ComplexUnitType.Px, Resources.GetDimension(Resource.Dimension.normal_text) * Manager_Configuration.user_Settings.scale_font);

                        // The chapter label gets the item type's icon and tint, or, without an
                        // item type, no icon and the theme quote_color.
                        if (analitika.item_type!= null)
                        {
                            View.FindViewById<TextView>(Resource.Id.txt_chap).SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(analitika.item_type.img, Activity.Theme), null, null, null);
                            ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.txt_chap), ColorStateList.ValueOf(new Color(analitika.item_type.color)));
                        }
                        else
                        {
                            Activity.Theme.ResolveAttribute(Resource.Attribute.quote_color, typedValue, true);
                            View.FindViewById<TextView>(Resource.Id.txt_chap).SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                            ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.txt_chap), ColorStateList.ValueOf(new Color(typedValue.Data)));
                        }
                        // The author photo is loaded round through a circle crop, with an empty
                        // image as placeholder.
                        Glide.With(Activity).Load(jsonObject["photo_big"].ToString()).Transform(new CircleCrop()).Placeholder(Resource.Drawable.emptyimg).Into(View.FindViewById<AppCompatImageView>(Resource.Id.foto));
                        // A tap on the photo is forwarded to the name's click handler.
                        View.FindViewById<AppCompatImageView>(Resource.Id.foto).Click += delegate
                        {
                            View.FindViewById<TextView>(Resource.Id.name_avtor).CallOnClick();
                        };

                        View.FindViewById<TextView>(Resource.Id.name_avtor).Click += delegate
                        {
                            // The "block" extra counts how many author or tag lists have been
                            // opened in a chain. A new list opens only while the current count is
                            // below 2, and it receives the count plus one.
                            if (Activity.Intent.GetIntExtra("block", 0) < 2)
                            {
                                Intent browserIntent = new Intent(Activity, typeof(ListOfNewByAvtorOrTag));
                                browserIntent.PutExtra("id", jsonObject["id"]?.ToString() ?? "");
                                browserIntent.PutExtra("name", strg);
                                browserIntent.PutExtra("photo", jsonObject["photo_big"]?.ToString() ?? "");
                                browserIntent.PutExtra("block", Activity.Intent.GetIntExtra("block", 0) + 1);
                                Activity.StartActivity(browserIntent);
                                Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
                            }
                        };
                        // Only an article with an item type gets a tap handler on its chapter
                        // label, which opens the list for analitika.type.
                        if(analitika.item_type!= null)
                        {
                            View.FindViewById<TextView>(Resource.Id.txt_chap).Click += delegate
                            {
                                if (Activity.Intent.GetIntExtra("block", 0) < 2)
                                {
                                    Intent browserIntent = new Intent(Activity, typeof(ListOfNewByAvtorOrTag));
                                    browserIntent.PutExtra("id", analitika.type);
                                    browserIntent.PutExtra("name", View.FindViewById<TextView>(Resource.Id.txt_chap).Text);
                                    browserIntent.PutExtra("img", analitika.item_type.img_big);
                                    browserIntent.PutExtra("block", Activity.Intent.GetIntExtra("block", 0) + 1);
                                    Activity.StartActivity(browserIntent);
                                    Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
                                }
                            };
                        }
                    }
                    else
                    {
                        // Without a usable author, the employee line is shown with the date in
                        // place of the photo and name.
                        View.FindViewById(Resource.Id.foto_wth_name).Visibility = ViewStates.Gone;
                        View.FindViewById(Resource.Id.acc_empl).Visibility = ViewStates.Visible;
                        View.FindViewById<TextView>(Resource.Id.acc_empl).Text = analitika.date;
                    }

                    if (next_article != null && next_article.title!= "end")
                    {
                        View.FindViewById(Resource.Id.end_block_show).Visibility = ViewStates.Visible;
                        // A null or empty next type hides the second chapter label completely.
                        if (next_article.type != null && next_article.type != "")
                        {
                            View.FindViewById(Resource.Id.txt_chap2).Visibility = ViewStates.Visible;
                            View.FindViewById<TextView>(Resource.Id.txt_chap2).Text = next_article.type;
                            // typecoloor -1 means no type colour: the label then gets no icon and
                            // the theme quote_color.
                            if (next_article.typecoloor != -1)
                            {
                                View.FindViewById<TextView>(Resource.Id.txt_chap2).SetCompoundDrawablesWithIntrinsicBounds(Resources.GetDrawable(next_article.img, Activity.Theme), null, null, null);
                                ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.txt_chap2), ColorStateList.ValueOf(new Color(next_article.typecoloor)));
                            }
                            else
                            {
                                Activity.Theme.ResolveAttribute(Resource.Attribute.quote_color, typedValue, true);
                                View.FindViewById<TextView>(Resource.Id.txt_chap2).SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
                                ViewCompat.SetBackgroundTintList(View.FindViewById<TextView>(Resource.Id.txt_chap2), ColorStateList.ValueOf(new Color(typedValue.Data)));
                            }
                        }
                        else
                        {
                            View.FindViewById(Resource.Id.txt_chap2).Visibility = ViewStates.Gone;
                        }




                        // The teaser shows the next article's author name, round image, date and
                        // title, with the same line spacing as the body.
                        View.FindViewById<TextView>(Resource.Id.name_avtor2).Text = next_article.author_name;
                        Glide.With(Activity).Load(next_article.first_image).Transform(new CircleCrop()).Placeholder(Resource.Drawable.emptyimg).Into(View.FindViewById<AppCompatImageView>(Resource.Id.foto2));

                        View.FindViewById<TextView>(Resource.Id.txt_data2).Text = next_article.date;
                        View.FindViewById<TextView>(Resource.Id.header).Text = next_article.title;
                        View.FindViewById<TextView>(Resource.Id.header).SetLineSpacing(px, 0);


                        View.FindViewById(Resource.Id.end_block_show).Click += delegate
                        {
                            // The page's root view sits three levels below the ViewPager2, so
                            // walking up three parents reaches it; the tap then scrolls smoothly
                            // to the next page.
                            var cf = (View.Parent.Parent.Parent as ViewPager2);
                            cf.SetCurrentItem(cf.CurrentItem + 1, true);
                        };

                    }
                    else
                    {
                        View.FindViewById(Resource.Id.end_block_show).Visibility = ViewStates.Gone;
                    }

                    // The promo block is added only on a full build. notifyFontSizeChange does not
                    // clear container_analityc, so adding it again there would show a second
                    // block.
                    if (withbase && Manager_Configuration.with_promo_open_block_in_news)
                    {
                        var promo_open_view = LayoutInflater.From(Activity).Inflate(Resource.Layout.promotion_open_count, null, false);
                        View.FindViewById<LinearLayout>(Resource.Id.container_analityc).AddView(promo_open_view);

                        if (Manager_Configuration.is_euro)
                        {
                            promo_open_view.FindViewById<TextView>(Resource.Id.txt_desc).SetText(Resource.String.idp_show_login_promo);
                        }
                        // On Android versions below 6.0 (API 23) the second promo title uses an
                        // alternative string.
                        if ((int)Android.OS.Build.VERSION.SdkInt < 23)
                        {
                            promo_open_view.FindViewById<TextView>(Resource.Id.promo_not_title2).Text = Resources.GetString(Resource.String.promo_not_title2v2);
                        }

                        // Two-step dismissal. The first tap reveals a "not now" label, growing it
                        // to 1.2 times its text width (120 px for 100 px of text) over 200 ms;
                        // after a 4 s pause it shrinks and hides again. A tap while the label is
                        // visible stores the time, turns the promo flag off and makes the pager
                        // adapter rebind its pages.
                        promo_open_view.FindViewById(Resource.Id.rem_block).Click += delegate
                        {
                            TextView txt = promo_open_view.FindViewById<TextView>(Resource.Id.not_now);
                            if (txt.Visibility == ViewStates.Gone)
                            {
                                Rect bounds = new Rect();
                                Paint paint = txt.Paint;
                                string notNow = Resources.GetText(Resource.String.not_now);
                                txt.Visibility = ViewStates.Visible;
                                paint.GetTextBounds(notNow, 0, notNow.Length, bounds);
                                int width = (int)(bounds.Width() * 1.2f);
                                var anidelta = new ShowAnimationWidth(txt, width, false, true);
                                anidelta.Duration = 200;
                                anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                                anidelta.FillBefore = true;
                                txt.StartAnimation(anidelta);
                                // The hide animation is chained on the end of the show animation.
                                // Its StartOffset of 4000 ms is how long the label stays readable.
                                anidelta.AnimationEnd += delegate
                                {
                                    try
                                    {
                                        anidelta = new ShowAnimationWidth(txt, width, true, false);
                                        anidelta.StartOffset = 4000;
                                        anidelta.Duration = 200;
                                        anidelta.RepeatMode = RepeatMode.Reverse;
                                        anidelta.Interpolator = new AccelerateDecelerateInterpolator();
                                        anidelta.FillBefore = true;
                                        txt.StartAnimation(anidelta);
                                        anidelta.AnimationEnd += delegate
                                        {
                                            try
                                            {
                                                txt.Visibility = ViewStates.Gone;
                                            }
                                            catch (NullReferenceException) { }
                                        };
                                    }
                                    catch (NullReferenceException) { }

                                };
                                txt.Text = notNow;
                                txt.RequestLayout();
                            }
                            else
                            {
                                ISharedPreferences settings1 = PreferenceManager.GetDefaultSharedPreferences(Activity);
                                ISharedPreferencesEditor editor = settings1.Edit();
                                // Stored as whole seconds since the Unix epoch in UTC, cast to
                                // int.
                                editor.PutInt("checkPromoOpenInNews", (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
                                editor.Apply();
                                Manager_Configuration.with_promo_open_block_in_news = false;
                                (View.Parent.Parent.Parent as ViewPager2)?.Adapter.NotifyDataSetChanged();
                            }

                        };

                        // Opens the account dialog. If the host activity is not a
                        // SwipeDismissBaseActivity, the cast fails and the tap does nothing.
                        promo_open_view.FindViewById(Resource.Id.txt_desc).Click += delegate
                        {
                            try
                            {
                                ((SwipeDismissBaseActivity)Activity).initDialogOpenSchet();
                            }
                            catch (InvalidCastException){}
                        };
                    }
                }
            }
            catch (NullReferenceException)
            {
            }

        }
        // функция клика по ссылкам (определение, что откуда)
        protected void makeLinkClickable(SpannableStringBuilder strBuilder, Android.Text.Style.URLSpan span)
        {
            // The range and flags are read before anything changes, because RemoveSpan at the end
            // would lose them. The new clickable span reuses the original flags, the colour span
            // covers the same range, and the URLSpan is removed so only the custom span reacts to
            // taps.
            int start = strBuilder.GetSpanStart(span);
            int end = strBuilder.GetSpanEnd(span);
            var flags = strBuilder.GetSpanFlags(span);


            Android.Text.Style.ClickableSpan clickable = new myClickableSpan(span.URL, this);
            strBuilder.SetSpan(clickable, start, end, flags);
            strBuilder.SetSpan(new ForegroundColorSpan(link_color), start, end, 0);
            strBuilder.RemoveSpan(span);
        }
        public override void OnStop()
        {
            base.OnStop();
            cancelTokenSource.Cancel();
        }

        /// <summary>
        /// Replaces a URLSpan and routes a tapped link by its text, checking in this order:
        /// youtube; then "chart" or "quote" anywhere in the URL; then "analysi" or "analyti"; and
        /// otherwise the in-app web view. The order settles mixed URLs: one holding both "quote"
        /// and "analytics" opens the quote pop-up.
        /// </summary>
        private class myClickableSpan : Android.Text.Style.ClickableSpan
        {
            string url;
            linkClick mlinkClick;
            public myClickableSpan(string url, linkClick mlinkClick)
            {
                this.url = url;
                this.mlinkClick = mlinkClick;
            }
            public override void OnClick(View widget)
            {
                if (url.Contains("youtube"))
                {
                    Intent browserIntent = new Intent(widget.Context, typeof(ActivityFullScreenVideo));
                    // The video id is everything after "v=": "watch?v=abc123" gives "abc123", and
                    // "watch?v=abc&t=5" gives "abc&t=5".
                    browserIntent.PutExtra("id_video", Regex.Match(url, "(?<=v=).*").Value);
                    widget.Context.StartActivity(browserIntent);
                    (widget.Context as Activity).OverridePendingTransition(Resource.Animation.right_in, 0);
                }
                else if (Regex.IsMatch(url, "chart|quote"))
                {
                    // Spaces are removed. The symbol is the last path segment, optionally starting
                    // with "#", or the segment before "#overview", or the word after "chart/":
                    // ".../quotes/EURUSD" and ".../quotes/EURUSD#overview" both give "EURUSD".
                    mlinkClick.showQuoteFrame(Regex.Match(url.Replace(" ", ""), "(?<=\\/)#?\\w*$|(?<=\\/)#?\\w*(?=#overview)|(?<=chart\\/)\\w*").Value, url);
                }
                else if (Regex.IsMatch(url, "analy(s|t)i"))
                {
                    Intent browserIntent = new Intent(widget.Context, typeof(SelectedArticleViewByAvtorOrTag));
                    // The article id is the first run of digits in the URL, so
                    // ".../analytics/12345-title" gives "12345". The link goes along for the
                    // fallback web view.
                    browserIntent.PutExtra("id", Regex.Match(url.Replace(" ", ""), "\\d+").Value);
                    browserIntent.PutExtra("link", url);
                    widget.Context.StartActivity(browserIntent);
                    (widget.Context as Activity).OverridePendingTransition(Resource.Animation.right_in, 0);
                }
                else
                {
                    // Every other link opens in FullScreenWebview, with the view's context used as
                    // the starting activity.
                    Intent browserIntent = new Intent((Activity)widget.Context, typeof(FullScreenWebview));
                    browserIntent.PutExtra("url", url);
                    ((Activity)widget.Context).StartActivity(browserIntent);
                    (widget.Context as Activity).OverridePendingTransition(Resource.Animation.right_in, 0);
                }
            }
        }
        /// <summary>
        /// Opens the article's video full screen; for ".../watch?v=abc-12" the id becomes "abc-12".
        /// </summary>
        private void Img_ClickVideo(object sender, EventArgs e)
        {
            Intent browserIntent = new Intent(Activity, typeof(ActivityFullScreenVideo));
            // The video id is taken as the last run of word characters and hyphens in the video URL.
            browserIntent.PutExtra("id_video", Regex.Match(analitika.video, "[\\w-]+$").Value);
            StartActivity(browserIntent);
            Activity.OverridePendingTransition(Resource.Animation.right_in, 0);
        }

        /// <summary>
        /// Records an article id in the "ViewedAnalitika1" preference as a colon-separated list.
        /// The list is read once into viewed, the id is appended only if it is absent, and the
        /// whole list is written back. Stored "10:11" plus id "12" becomes "10:11:12", a repeated
        /// "11" writes nothing, and an empty preference gives just "12".
        /// </summary>
        private void AddToViewed(string id, string types)
        {
            // The Task is created and started here and never awaited, so getArticleById begins its
            // download without waiting for this bookkeeping.
            Task myNewTask = new Task(new Action(() =>
            {
                ISharedPreferences settings = PreferenceManager.GetDefaultSharedPreferences(Activity);
                if (viewed == null)
                {
                    string viewedNews = settings.GetString("ViewedAnalitika1", "");
                    if (viewedNews == "")
                    {
                        viewed = new string[0];
                    }
                    else
                    {
                        viewed = viewedNews.Split(":");
                    }
                }


                int start_count_of_add_item = viewed.Length;
                bool signal = false;
                for (int i = 0; i < start_count_of_add_item; i++)
                {
                    if (viewed[i] == id)
                    {
                        signal = true;
                        break;
                    }
                }
                if (!signal)
                {
                    // The array is copied into one a slot larger and the id goes last; viewed is
                    // swapped for the copy after the write is queued.
                    string[] result = new string[start_count_of_add_item + 1];

                    Array.Copy(viewed, result, start_count_of_add_item);

                    result[start_count_of_add_item] = id;
                    ISharedPreferencesEditor editor = settings.Edit();
                    // Joining starts from result[0]; result holds at least one element here,
                    // because the new id was just added.
                    string temp = result[0];
                    if (result.Length > 1)
                    {
                        for (int i = 1; i < result.Length; i++)
                        {
                            temp += ":" + result[i];
                        }
                    }
                    editor.PutString("ViewedAnalitika1", temp);
                    editor.Apply();

                    viewed = result;
                }
            }));
            myNewTask.Start();
        }
    }
}
