using System.Collections;
using System.Collections.Generic;
using System.Linq;
using bridarex;
using MikePhil.Charting.Data;
using Xunit;

namespace Tests
{
    /// <summary>The rules the quote and chart jobs rest on, checked against values worked out by hand.</summary>
    public class QuotesRuleTests
    {
        // x: high, low, open, close
        static readonly float[][] Bars =
        {
            new float[] { 11, 9, 10, 10 }, new float[] { 12, 10, 10, 11 }, new float[] { 13, 11, 11, 12 },
            new float[] { 12, 10, 12, 11 }, new float[] { 14, 11, 11, 13 }, new float[] { 15, 12, 13, 14 },
        };
        static IList Candles() => Bars.Select((b, x) => new CandleEntry(x, b[0], b[1], b[2], b[3])).ToList();
        static float[] Ys(IList entries) => entries.Cast<Entry>().Select(e => e.GetY()).ToArray();
        static float[] Xs(IList entries) => entries.Cast<Entry>().Select(e => e.GetX()).ToArray();
        static void Equal(double[] expected, float[] actual)
        {
            Assert.Equal(expected.Length, actual.Length);
            for (int i = 0; i < expected.Length; i++) Assert.Equal(expected[i], actual[i], 3);
        }

        [Fact]
        public void MovingAveragesSmaSmmaAndEma()
        {
            Assert.Equal(3f, IndicatorUtil.culculate_SMA(new List<float> { 1, 2, 3, 4 }, 3));
            Assert.True(float.IsNaN(IndicatorUtil.culculate_SMA(new List<float> { 1, 2, 3, 4 }, 5)));
            Assert.Equal(12f, IndicatorUtil.culculate_SMA(Candles().Cast<CandleEntry>().Take(3).ToList(), 3, DataTypeIndicator.High));
            // SMMA 3 of the closes: seed (10+11+12)/3 = 11, then (prev·2 + close)/3.
            var smma = IndicatorUtil.culculate_SMMA(Candles(), 3, DataTypeIndicator.Close);
            Equal(new[] { 11, 11, 35 / 3.0, 112 / 9.0 }, Ys(smma));
            Assert.Equal(new float[] { 2, 3, 4, 5 }, Xs(smma));
            // EMA 3 (k = 0.5) seeded with the SMA of the first three closes; EMA 2 (k = 2/3).
            var ema = IndicatorUtil.culculate_EMA_Cross(Candles(), 3, 2);
            Equal(new[] { 11.0, 11, 12, 13 }, Ys(ema[0]));
            Equal(new[] { 10.5, 11.5, 67 / 6.0, 223 / 18.0, 727 / 54.0 }, Ys(ema[1]));
        }

        [Fact]
        public void OscillatorsRsiCciAndStochastic()
        {
            // RSI 2 (from the third bar): changes −1, +2 → 100 − 100/(1 + 1/0.5); then +1 → avgUp 1, avgDown 0.25.
            var rsi = IndicatorUtil.culculate_RSI(Candles(), 2, 0, 1, null);
            Equal(new[] { 200 / 3.0, 80 }, Ys(rsi.Values));
            // CCI 3: typical prices 10, 11, 12, 11, 38/3 → (tp − mean) / (0.015 · mean deviation).
            var cci = IndicatorUtil.culculate_CCI(Candles(), 3, 0, 1, null);
            Equal(new[] { 100.0, -50, 87.5 }, Ys(cci.Values).Take(3).ToArray());
            // %K over 3 bars: (11−10)/(13−10), (13−10)/(14−10), (14−10)/(15−10); %D = SMA 2 of %K.
            var st = IndicatorUtil.culculate_Stochastic(Candles(), 2, 1, 2, 0, 0, 1, 1, 80, 20, true, true, null);
            Equal(new[] { 100 / 3.0, 75, 80 }, Ys(((LineDataSet)st.LineData.GetDataSetByIndex(0)).Values));
            Equal(new[] { 325 / 6.0, 77.5 }, Ys(((LineDataSet)st.LineData.GetDataSetByIndex(1)).Values));
        }

        [Fact]
        public void TrendIndicatorsAtrAdxAndMacd()
        {
            // ATR 3 with the previous bar's close: true ranges 2, 2, 2, 2, 3, 3.
            var atr = IndicatorUtil.culculate_ATR(Candles(), 3, 0, 1, null);
            Equal(new[] { 2.0, 2, 7 / 3.0, 23 / 9.0 }, Ys(atr.Values));
            // ADX 2: +DM/−DM/TR seeds 0.5/0/1; DX 100, 100 → ADX 100; then DX 100/7 and 1500/23, Wilder-smoothed.
            var adx = IndicatorUtil.culculate_ADX(Candles(), 2, 0, 1, null);
            Equal(new[] { 100, 400 / 7.0, (1500 / 23.0 + 400 / 7.0) / 2 }, Ys(adx.Values).Take(3).ToArray());
            // MACD = EMA 2 over the last 4 closes − EMA 1 (the close): 5/27, −16/27, −14/27; signal SMA 2; bars the difference.
            var macd = IndicatorUtil.culculate_MACD(Candles(), 2, 2, 1, 0, 1, 0, 1, 0, 1, DataTypeIndicator.Close, true, true, true, null);
            Equal(new[] { 5 / 27.0, -16 / 27.0, -14 / 27.0 }, Ys(((LineDataSet)macd.LineData.GetDataSetByIndex(0)).Values));
            Equal(new[] { -11 / 54.0, -30 / 54.0 }, Ys(((LineDataSet)macd.LineData.GetDataSetByIndex(1)).Values));
            Equal(new[] { -21 / 54.0, 2 / 54.0 }, Ys(((BarDataSet)macd.BarData.GetDataSetByIndex(0)).Values));
        }

        [Fact]
        public void InstrumentSearchMatchesSymbolOrDescriptionIgnoringCase()
        {
            var all = new[]
            {
                new Instrument { symbol = "EURUSD", description = "Euro vs US Dollar" },
                new Instrument { symbol = "#Bitcoin", description = "Bitcoin vs US Dollar" },
                new Instrument { symbol = "GOLD", description = "Gold vs US Dollar" },
            };
            Assert.Equal(new[] { "EURUSD" }, Manager_Configuration.Search(all, "euro").Select(i => i.symbol));
            Assert.Equal(new[] { "#Bitcoin" }, Manager_Configuration.Search(all, "#BIT").Select(i => i.symbol));
            Assert.Equal(3, Manager_Configuration.Search(all, "us dollar").Length);
            Assert.Empty(Manager_Configuration.Search(all, "yen"));
        }
    }
}
