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
        static JArray Backend(string url) => (JArray)JObject.Parse(new HttpClient().GetStringAsync(url).Result)["result"];

        [Fact]
        public void FullChartShowsTheServedHistoryWithTheSavedIndicatorsComputedFromIt()
        {
            Screen.Start();
            // A user who kept a SMMA(5) overlay and an RSI(14) panel on this pair's chart.
            PreferenceManager.GetDefaultSharedPreferences(Android.App.Host.TopActivity).Edit().PutString("indicators%23Bitcoin",
                "[{id_indocator:'sma0',type:'Close',period_line:5,width_line:1},{id_indocator:'rsi1',period_line:14,width_line:1}]").Apply();
            Phone.Tap("navigation_quote");
            Phone.Tap("symbol:0");
            Phone.Tap("chart_btn");

            var chart = Assert.IsType<CombinedChart>(Phone.Find("chartcandle"));
            var candles = ((CandleDataSet)((CombinedData)chart.Data).CandleData.GetDataSetByIndex(0)).Values.Cast<CandleEntry>().ToList();
            var dates = ((FormattedValueFromSignals)chart.XAxis.ValueFormatter).datelist;
            Assert.Equal(400, candles.Count);
            // The bars the backend serves for the pair at the default period H1, matched by date (the newest still moves).
            var bars = Backend("https://history-service.example/get-quotes-hloc?_format=json&limit=400&pair=%23Bitcoin&period=H1")[0]["ticks"];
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
            Assert.Equal((4f, expected), (smma[0].GetX(), smma[0].GetY()));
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
    }
}
