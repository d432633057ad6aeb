using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using AndroidX.Preference;
using bridarex;
using Device;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class QuotesLaterJobTests
    {
        static JToken Backend(string url) => JObject.Parse(new HttpClient().GetStringAsync(url).Result)["result"];

        /// <summary>From HomeWindow to the quote detail of the favourites' row N (the list comes from the network).</summary>
        static void OpenDetail(int row)
        {
            Screen.Start();
            Phone.Tap("navigation_quote");
            for (int i = 0; i < 50 && Phone.Find("symbol:" + row) == null; i++) Phone.Settle(200);
            Phone.Tap("symbol:" + row);
            Assert.IsType<SelectedQuoteDetail>(Android.App.Host.TopActivity);
        }

        static double Num(string text) => double.Parse(text.Split('\n')[0], System.Globalization.CultureInfo.InvariantCulture);

        [Fact]
        public void QuoteDetailShowsTheDaysInfoAveragesPivotsAndAnalyticsOfTheInstrument()
        {
            const string indicators = "https://quotes-list.example/get-indicators?symbol=EURUSD&period=H1&_format=json";
            var before = Backend(indicators);
            OpenDetail(1);
            Assert.Equal("EURUSD", Screen.Texts("toolbartitle").Single());
            var info = Backend("https://api.quotes.example/get-quotes-info?_format=json&array&pair=EURUSD")[0];
            Assert.Equal(((double)info["rate_open"]["open"]).ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture), Screen.Texts("dayOpen").Single());

            // Averages for the saved timeframe H1: SMMA, EMA and SMA per period (the newest bar still moves the values a little).
            var ind = Backend(indicators);
            Assert.Equal(new[] { "MA5", "MA10", "MA20", "MA50", "MA100", "MA200" }, Screen.Texts("averageTitle"));
            var ma = ind["moving_averages"];
            string[] p = { "5", "10", "20", "50", "100", "200" };
            for (int i = 0; i < p.Length; i++)
            {
                Assert.InRange(Num(Screen.Texts("hourAverage")[i]), (double)ma["SMMA" + p[i]] - 0.0003, (double)ma["SMMA" + p[i]] + 0.0003);
                Assert.InRange(Num(Screen.Texts("dayAverage")[i]), (double)ma["EMA" + p[i]] - 0.0003, (double)ma["EMA" + p[i]] + 0.0003);
                Assert.InRange(Num(Screen.Texts("weekAverage")[i]), (double)ma["SMA" + p[i]] - 0.0003, (double)ma["SMA" + p[i]] + 0.0003);
            }

            // Pivot points come from the previous (closed) bar, so they are exact (from the answer before or after the app's, should an hour begin).
            Phone.Tap("tabLayout2/2");
            Assert.Equal(new[] { "R4", "R3", "R2", "R1", "PP", "S1", "S2", "S3", "S4" }, Screen.Texts("pivotName"));
            string[] keys = { "r4", "r3", "r2", "r1", "pivotPoints", "s1", "s2", "s3", "s4" };
            string F(JToken v) => v == null ? "-" : ((float)v).ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
            string Shown() => string.Join(" ", Screen.Texts("classic").Concat(Screen.Texts("fibo")).Concat(Screen.Texts("woody")));
            string Pivots(JToken r) => string.Join(" ", new[] { "classic", "fibonacci", "woodie" }.SelectMany(m => keys.Select(k => F(r["pivot_points"][m][k]))));
            Assert.Contains(Shown(), new[] { Pivots(before), Pivots(ind) });

            // The analytics page: the articles tagged with the instrument (EURUSD), newest first.
            Phone.Tap("tablayout/1");
            var analytics = new[] { "EURUSD holds above 1.08 support", "Central banks keep rates on hold", "Dollar index near resistance" };
            Assert.Equal(analytics, Screen.Texts("mainname"));
            // A pull reloads them: offline it shows the error card, back online the articles again.
            Android.Net.ConnectivityManager.Connected = false;
            Phone.Tap("swiperefreshinst1");
            Assert.Equal(new[] { "No internet connection. Check it and try again." }, Screen.Texts("no_connection_textview").Where(t => t != ""));
            Android.Net.ConnectivityManager.Connected = true;
            Phone.Tap("swiperefreshinst1");
            Assert.Equal(analytics, Screen.Texts("mainname"));
            // Its patterns (one in the backend's data) and its signals.
            Phone.Tap("tablayout/2");
            Assert.Equal(new[] { "Bullish triangle breakout" }, Screen.Texts("title"));
            Phone.Tap("tablayout/3");
            Assert.Equal("EURUSD", Screen.Texts("NamePair").First(pair => pair != ""));   // the list's later pages are not filtered
        }

        [Fact]
        public void WithoutANetworkTheFullChartShowsItsErrorBubble()
        {
            OpenDetail(1);
            Android.Net.ConnectivityManager.Connected = false;
            Phone.Tap("chart_btn");
            Assert.IsType<FullScreenChartView>(Android.App.Host.TopActivity);
            Assert.NotNull(Phone.Find("bubbleError"));
            Assert.Equal(Android.App.Host.TopActivity.Resources.GetString(Resource.String.nointernet), Screen.Texts("loadingdatatext").Single());
            Assert.Null(((CombinedChart)Phone.Find("chartcandle")).Data);
        }

        [Fact]
        public void WebChartOpensTheLightChartsPageForTheInstrumentAndTheChosenTimeframe()
        {
            OpenDetail(1);
            Phone.Tap("tabLayout/2");   // M30
            Phone.Tap("dataquote");
            Assert.IsType<ChartViewActivity>(Android.App.Host.TopActivity);
            var url = ((Android.Webkit.WebView)Phone.Find("chart_web_view")).Loads.Last().Content;
            Assert.StartsWith("https://lightcharts.ifxdb.com/?symbol=EURUSD&language=", url);
            Assert.Contains("&timeframe=30&type=2&", url);
            // The trade button opens the open-account sheet, whose button opens the account form.
            Phone.Tap("go_to_trade_button");
            Android.App.Host.Advance(System.TimeSpan.FromMilliseconds(200));
            Assert.Equal(new[] { "Open account" }, Screen.Texts("open_account"));
            Phone.Tap("open_account");
            Assert.IsType<bridarex.OpenAcc.PersonalDataInputForOpenAccount>(Android.App.Host.TopActivity);
        }

        [Fact]
        public void FullChartShowsTheServedHistoryWithTheSavedIndicatorsComputedFromIt()
        {
            OpenDetail(0);
            // A user who kept a SMMA(5) overlay and an RSI(14) panel on this pair's chart.
            PreferenceManager.GetDefaultSharedPreferences(Android.App.Host.TopActivity).Edit().PutString("indicators%23Bitcoin",
                "[{id_indocator:'sma0',type:'Close',period_line:5,width_line:1},{id_indocator:'rsi1',period_line:14,width_line:1}]").Apply();
            Phone.Tap("tabLayout/2");   // the timeframe M30, kept for the full chart too
            Phone.Tap("chart_btn");

            var chart = Assert.IsType<CombinedChart>(Phone.Find("chartcandle"));
            var candles = ((CandleDataSet)((CombinedData)chart.Data).CandleData.GetDataSetByIndex(0)).Values.Cast<CandleEntry>().ToList();
            var dates = ((FormattedValueFromSignals)chart.XAxis.ValueFormatter).datelist;
            Assert.Equal(400, candles.Count);
            // The bars the backend serves for the pair at the chosen period M30, matched by date (the newest still moves).
            var bars = Backend("https://history-service.example/get-quotes-hloc?_format=json&limit=400&pair=%23Bitcoin&period=M30")[0]["ticks"];
            int matched = 0;
            foreach (var bar in bars)
            {
                int i = System.Array.IndexOf(dates, (string)bar["Date"]);
                if (i < 0 || i == 399) continue;
                matched++;
                Assert.Equal(((float)bar["Open"], (float)bar["High"], (float)bar["Low"], (float)bar["Close"]), (candles[i].Open, candles[i].High, candles[i].Low, candles[i].Close));
            }
            Assert.True(matched >= 398);
            var last = candles[399];
            Assert.Equal("O: " + last.Open + "   H: " + last.High + "   L: " + last.Low + "   C: " + last.Close, Screen.Texts("ohlctextchart").Single());

            // SMMA(5) over the closes: the mean of the first five, then (previous × 4 + close) / 5.
            var smma = ((LineDataSet)((CombinedData)chart.Data).LineData.DataSets.Single(s => s.Label == "sma0")).Values.Cast<Entry>().ToList();
            float expected = candles.Take(5).Sum(c => c.Close) / 5;
            Assert.Equal(4f, smma[0].GetX());
            Assert.Equal(expected, smma[0].GetY(), 2f);
            for (int i = 5; i < 400; i++)
            {
                expected = (expected * 4 + candles[i].Close) / 5;
                Assert.Equal(expected, smma[i - 4].GetY(), 2f);
            }
            // The RSI panel under the chart, with its values in 0..100 up to the newest bar.
            Assert.Contains("RSI (14)", Screen.Texts("name"));
            var rsi = ((CombinedData)Assert.IsType<CombinedChart>(Phone.Find("chart_sma")).Data).LineData.GetDataSetByIndex(0);
            var rsiValues = ((LineDataSet)rsi).Values.Cast<Entry>().ToList();
            Assert.Equal(399f, rsiValues.Last().GetX());
            Assert.All(rsiValues, e => Assert.InRange(e.GetY(), 0f, 100f));
        }

        [Fact]
        public void ChartSheetsChangeThePeriodTheTypeAndAddIndicatorsAndDrawingsThatAreKept()
        {
            OpenDetail(1);
            Phone.Tap("chart_btn");
            var chart = Assert.IsType<CombinedChart>(Phone.Find("chartcandle"));
            List<CandleEntry> Candles() => ((CandleDataSet)((CombinedData)chart.Data).CandleData.GetDataSetByIndex(0)).Values.Cast<CandleEntry>().ToList();

            // The period sheet: 1 Hour reloads the bars the backend serves at H1.
            Phone.Tap("tx_timer1");
            Phone.Tap("chart_sheet_periods/3");
            Assert.Equal("1 Hour", Screen.Texts("periodname").Single());
            var dates = ((FormattedValueFromSignals)chart.XAxis.ValueFormatter).datelist;
            var bar = Backend("https://history-service.example/get-quotes-hloc?_format=json&limit=400&pair=EURUSD&period=H1")[0]["ticks"][^2];
            var candle = Candles()[System.Array.IndexOf(dates, (string)bar["Date"])];
            Assert.Equal(((float)bar["Open"], (float)bar["Close"]), (candle.Open, candle.Close));

            // Candles ↔ line.
            var candleSet = ((CombinedData)chart.Data).CandleData.GetDataSetByIndex(0);
            Phone.Tap("type_chart");
            Assert.False(candleSet.Visible);
            Phone.Tap("type_chart");
            Assert.True(candleSet.Visible);

            // The indicator sheet: Stochastic gets its panel, %K over the last 15 bars of the chart.
            Phone.Tap("custom_indicators");
            Phone.Tap("chart_sheet_list2/7");
            Assert.Contains("Stochastic (14, 1, 3)", Screen.Texts("name"));
            var k = ((LineDataSet)((CombinedData)((CombinedChart)Phone.Find("chart_sma")).Data).LineData.GetDataSetByIndex(0)).Values.Cast<Entry>().ToList();
            var window = Candles().Skip(384).Take(15).ToList();
            float low = window.Min(c => c.Low), high = window.Max(c => c.High);
            Assert.Equal(398f, k[^2].GetX());
            Assert.Equal((window[^1].Close - low) / (high - low) * 100, k[^2].GetY(), 2f);

            // An RSI panel: its legend opens its settings (colour, width, period), and a changed period redraws it; its cross removes it.
            Phone.Tap("chart_sheet_list2/6");   // the indicator sheet stays open
            var rsiChart = (CombinedChart)Screen.All().OfType<CombinedChart>().Last(c => c.Id == Resource.Id.chart_sma);
            var rsi14 = ((LineDataSet)rsiChart.CombinedData.LineData.GetDataSetByIndex(0)).Values.Cast<Entry>().Last().GetY();
            Phone.Tap("legend:2");
            Assert.Equal(("rsi:", "Length:", "14"), (Screen.Texts("titleBox").Single(), Screen.Texts("titleLine").Single(), Screen.Texts("value").Single()));
            ((Android.Widget.SeekBar)Phone.Find("size_line:0")).Progress = 4;   // the period row: 5
            Phone.Tap("Back");
            Assert.Contains("RSI (5)", Screen.Texts("name"));
            Assert.NotEqual(rsi14, ((LineDataSet)rsiChart.CombinedData.LineData.GetDataSetByIndex(0)).Values.Cast<Entry>().Last().GetY());
            Phone.Tap("close_ind:1");
            Assert.DoesNotContain(rsiChart, Screen.All());
            Assert.DoesNotContain("RSI (5)", Screen.Texts("name"));

            // A SMMA overlay: its settings show its period and source, and its cross takes its line off the chart.
            Phone.Tap("chart_sheet_list1/4");
            Assert.Contains("SMMA (14, Close)", Screen.Texts("name"));
            Phone.Tap("legend:2");
            Assert.Equal(new[] { "Length:", "Source:" }, Screen.Texts("titleLine"));
            Phone.Tap("Back");
            Phone.Tap("close_ind:1");
            Assert.DoesNotContain(((CombinedData)chart.Data).LineData.DataSets, d => d.Label.StartsWith("sma"));
            Assert.DoesNotContain("SMMA (14, Close)", Screen.Texts("name"));

            // The drawing sheet (a chosen sheet stays open; a second button closes it): the line tool draws on the chart.
            Phone.Tap("custom_figures");
            Phone.Tap("custom_figures");
            Phone.Tap("chart_sheet_list1/0");
            Assert.Equal(Com.Github.Mikephil.Charting.Model.TypeCustomGraphic.Line, chart.GetCustomGraphic().Single().TypeCustomGraphic);
            Assert.Equal("Line", Screen.Texts("tyteName").Single());

            // The options sheet: the pair and the last bar.
            Phone.Tap("custom_land_options_chart");
            Phone.Tap("custom_land_options_chart");
            Assert.Equal("EURUSD", Screen.Texts("txt_currency_pair").Single());
            Assert.StartsWith("O: " + Candles()[^1].Open + "   H: ", Screen.Texts("txt_ochl_candle").Single());

            // Leaving the chart keeps its indicators for the next time.
            Phone.Tap("back");
            var kept = PreferenceManager.GetDefaultSharedPreferences(Android.App.Host.TopActivity).GetString("indicatorsEURUSD", "");
            Assert.Equal(new[] { "stochastic0" }, JArray.Parse(kept).Select(i => (string)i["id_indocator"]));
        }
    }
}
