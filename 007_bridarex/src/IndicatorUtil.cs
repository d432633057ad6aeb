/*
 * Computes technical indicators from a list of CandleEntry candles and packs the results as
 * MikePhil.Charting data sets for drawing. Most public methods walk the candles, build a
 * List<Entry> of indicator points keyed by candle X, then either create a new styled data set or,
 * when an existing one is passed, replace its values so its styling is kept. The two culculate_SMA
 * overloads, the private culculate_EMA and getFloatForStohastic each work on the tail of a growing
 * list and return NaN until enough items exist, so callers add items one at a time and several of
 * them drop NaN results. Many smoothed series are kept in lists where index i - length holds the
 * previous value. Highlight colours come from Manager_Configuration.user_Settings.tema.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Android.Graphics;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Components;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces.Datasets;

namespace bridarex
{
    /// <summary>
    /// Has no fields, so every method depends only on its arguments plus the theme setting read for
    /// highlight colours; calls share no state and may run in any order.
    /// </summary>
    static class IndicatorUtil
    {
        // ADX
        public static LineDataSet culculate_ADX(IList data, int length, int color, float Width, LineDataSet set1)
        {
            // Expects data to hold CandleEntry items ordered by X, at least length of them, since
            // the seed loop indexes data[1] to data[length - 1] directly. ADX points appear only
            // from candle 2 * length - 2 onward, so shorter data gives an empty line.
            int size = data.Count;
            CandleEntry candle = null;
            CandleEntry pre_candle;
            // CTR, DM_POS and DM_NEG are parallel histories that grow by one value per candle;
            // ADX_set collects the plotted points.
            List<Entry> ADX_set = new List<Entry>();
            List<float> CTR = new List<float>();
            List<float> DM_POS = new List<float>();
            List<float> DM_NEG = new List<float>();
            float ctr = 0, dmpos = 0, dmneg = 0;

            // A length of 1 becomes 2; otherwise the seed loop would not run and every (length -
            // 1) weight below would be zero.
            if (length == 1)
            {
                length += 1;
            }
            // Seed pass: sums up movement, down movement and true range for the candle pairs (0,1)
            // through (length - 2, length - 1).
            for (int i = 1; i < length; i++)
            {
                candle = (CandleEntry)data[i];
                pre_candle = (CandleEntry)data[i - 1];
                float h = candle.High, l = candle.Low, preH = pre_candle.High, preL = pre_candle.Low, preC = pre_candle.Close;
                float dmplus = 0, dmmin = 0, hmh_lmld = 0, lmpc = 0;
                // Up move is the rise in high from the previous candle; lmpc is the fall in low
                // from the previous candle.
                hmh_lmld = (h - preH);
                lmpc = (preL - l);

                // Only the larger of the two moves counts, and only when positive. Example: high
                // 100 to 105 and low 98 to 97 give up 5 and down 1, so dmplus = 5 and dmmin = 0.
                // The else-if branches assign the zero each variable already holds.
                if (hmh_lmld > 0 && hmh_lmld > lmpc)
                {
                    dmplus = hmh_lmld;
                }
                else if (hmh_lmld < 0 || hmh_lmld < lmpc)
                {
                    dmplus = 0.0f;
                }
                if (lmpc > 0 && hmh_lmld < lmpc)
                {
                    dmmin = lmpc;
                }
                else if (lmpc < 0 || hmh_lmld > lmpc)
                {
                    dmmin = 0.0f;
                }
                // True range is the largest of high - low, |high - previous close| and |low -
                // previous close|. Example: high 105, low 97, previous close 99 gives max(8, 6, 2)
                // = 8.
                float tr = Math.Max(h - l, Math.Max(Math.Abs(h - preC), Math.Abs(l - preC)));
                dmpos += dmplus; dmneg += dmmin; ctr += tr;

            }
            // Writes the three seed sums to the console; nothing below reads that output.
            System.Console.WriteLine(dmpos);
            System.Console.WriteLine(dmneg);
            System.Console.WriteLine(ctr);
            // Each history starts with one seed value: CTR gets the averaged up movement, DM_POS
            // the averaged down movement and DM_NEG the averaged true range. Because each list
            // holds exactly one value when i = length, index i - length in the main loop is always
            // the previous smoothed value.
            CTR.Add(dmpos / length);
            DM_POS.Add(dmneg / length);
            DM_NEG.Add(ctr / length);

            // Main pass: from candle length onward each candle appends one smoothed value to each
            // of the three histories.
            for (int i = length; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                pre_candle = (CandleEntry)data[i - 1];

                float h = candle.High, l = candle.Low, preH = pre_candle.High, preL = pre_candle.Low, preC = pre_candle.Close;
                float dmplus = 0.0f, dmmin = 0.0f, hmh_lmld = 0, lmpc = 0;
                hmh_lmld = h - preH;
                lmpc = preL - l;

                if (hmh_lmld > 0 && hmh_lmld > lmpc)
                {
                    dmplus = hmh_lmld;
                }
                else if (hmh_lmld < 0 || hmh_lmld < lmpc)
                {
                    dmplus = 0.0f;
                }
                if (lmpc > 0 && hmh_lmld < lmpc)
                {
                    dmmin = lmpc;
                }
                else if (lmpc < 0 || hmh_lmld > lmpc)
                {
                    dmmin = 0.0f;
                }
                float TR = Math.Max(h - l, Math.Max(Math.Abs(h - preC), Math.Abs(l - preC)));

                // Wilder smoothing: new = (today + (length - 1) * previous) / length. Example with
                // length 14, previous 2 and today 5: (5 + 13 * 2) / 14 = 31 / 14, about 2.21.
                float DMpos1 = (dmplus + (length - 1) * CTR[i - length]) / length;
                float DMneg1 = (dmmin + (length - 1) * DM_POS[i - length]) / length;
                CTR.Add(DMpos1);
                DM_POS.Add(DMneg1);
                DM_NEG.Add((TR + (length - 1) * DM_NEG[i - length]) / length);
                // After the adds above CTR holds i - length + 2 values, so this branch fires once,
                // at i = 2 * length - 2, and seeds ADX as the plain mean of the first length DX
                // values.
                if (CTR.Count == length)
                {
                    float suma = 0;

                    for (int s = CTR.Count - length; s < CTR.Count; s++)
                    {

                        // Each directional index is smoothed movement over smoothed true range, in
                        // percent; DX is their absolute difference over their sum, in percent.
                        // Example: 30 and 10 give 20 / 40 * 100 = 50.
                        float Adimovpos = CTR[s] / DM_NEG[s] * 100;
                        float Adimovneg = DM_POS[s] / DM_NEG[s] * 100;
                        suma += Math.Abs(Adimovpos - Adimovneg) / (Adimovpos + Adimovneg) * 100;
                    }
                    // The point is plotted at the X of the current candle.
                    ADX_set.Add(new Entry(((Entry)candle).GetX(), suma / length));
                }

                // Later candles smooth ADX itself. ADX_set holds CTR.Count - length entries here,
                // so CTR.Count - 1 - length is its last entry, the previous ADX, which is
                // Wilder-smoothed with the current DX.
                if (CTR.Count > length)
                {
                    float mean = 0;
                    int index = CTR.Count - 1;
                    float Adimovpos = CTR[index] / DM_NEG[index] * 100;
                    float Adimovneg = DM_POS[index] / DM_NEG[index] * 100;
                    mean = Math.Abs(Adimovpos - Adimovneg) / (Adimovpos + Adimovneg) * 100;

                    ADX_set.Add(new Entry(((Entry)candle).GetX(), (float)((mean + (length - 1) * ((BaseEntry)ADX_set[CTR.Count - 1 - length]).GetY()) / length)));
                }
            }

            // With no existing set a new styled line is created; otherwise the passed set keeps
            // its styling, gets the new entries and is told they changed.
            if (set1 == null)
            {
                // Linear mode with icons, value labels, fill and circles turned off, so only the
                // line and its highlight are drawn.
                set1 = new LineDataSet(ADX_set, "ADX");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                // Highlight colour follows the user theme setting: black when it equals
                // Resource.Style.AppTheme, white for any other value. Every data set built in this
                // class uses this same rule.
                if(Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = ADX_set;
                set1.NotifyDataSetChanged();
            }
            return set1;
        }
        //DMI
        public static List<ILineDataSet> culculate_DMI(IList data, int length, int color, float Width, int color2, float Width2, int color3, float Width3, IList set)
        {
            // Repeats the culculate_ADX calculation and also keeps the two smoothed movement
            // series as plotted lines, so three sets come back together.
            int size = data.Count;
            CandleEntry candle = null;
            CandleEntry pre_candle;
            List<Entry> ADX_set = new List<Entry>();
            List<float> CTR = new List<float>();
            List<float> DM_POS = new List<float>();
            List<float> DM_NEG = new List<float>();
            List<Entry> DM_POS_set = new List<Entry>();
            List<Entry> DM_NEG_set = new List<Entry>();

            float ctr = 0, dmpos = 0, dmneg = 0;
            // As in culculate_ADX, a length of 1 is raised to 2 so the seed loop runs and the
            // (length - 1) weights stay non-zero.
            if (length == 1)
            {
                length += 1;
            }
            // After this loop candle is data[length - 1], whose X is used for the seed points of
            // both movement lines.
            for (int i = 1; i < length; i++)
            {
                candle = (CandleEntry)data[i];
                pre_candle = (CandleEntry)data[i - 1];
                float h = candle.High, l = candle.Low, preH = pre_candle.High, preL = pre_candle.Low, preC = pre_candle.Close;
                float dmplus = 0, dmmin = 0, hmh_lmld = 0, lmpc = 0;
                hmh_lmld = (h - preH);
                lmpc = (preL - l);

                if (hmh_lmld > 0 && hmh_lmld > lmpc)
                {
                    dmplus = hmh_lmld;
                }
                else if (hmh_lmld < 0 || hmh_lmld < lmpc)
                {
                    dmplus = 0.0f;
                }
                if (lmpc > 0 && hmh_lmld < lmpc)
                {
                    dmmin = lmpc;
                }
                else if (lmpc < 0 || hmh_lmld > lmpc)
                {
                    dmmin = 0.0f;
                }
                float tr = Math.Max(h - l, Math.Max(Math.Abs(h - preC), Math.Abs(l - preC)));

                dmpos += dmplus;
                dmneg += dmmin;
                ctr += tr;

            }

            // Seeds are stored as in culculate_ADX. DM_POS_set is fed the averaged down movement
            // and DM_NEG_set the averaged up movement, each multiplied by the constant 235000
            // before plotting; ADX values are not scaled.
            CTR.Add(dmpos / length);
            DM_POS.Add(dmneg / length);
            DM_POS_set.Add(new Entry(((Entry)candle).GetX(), (float)(dmneg / length * 235000)));
            DM_NEG_set.Add(new Entry(((Entry)candle).GetX(), (float)(dmpos / length * 235000)));
            DM_NEG.Add(ctr / length);
            // Main pass mirrors culculate_ADX: per candle from length on, one smoothed value per
            // history and one point per movement line.
            for (int i = length; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                pre_candle = (CandleEntry)data[i - 1];
                float h = candle.High, l = candle.Low, preH = pre_candle.High, preL = pre_candle.Low, preC = pre_candle.Close;
                float dmplus = 0.0f, dmmin = 0.0f, hmh_lmld = 0, lmpc = 0;
                hmh_lmld = h - preH;
                lmpc = preL - l;

                if (hmh_lmld > 0 && hmh_lmld > lmpc)
                {
                    dmplus = hmh_lmld;
                }
                else if (hmh_lmld < 0 || hmh_lmld < lmpc)
                {
                    dmplus = 0.0f;
                }
                if (lmpc > 0 && hmh_lmld < lmpc)
                {
                    dmmin = lmpc;
                }
                else if (lmpc < 0 || hmh_lmld > lmpc)
                {
                    dmmin = 0.0f;
                }
                float TR = Math.Max(h - l, Math.Max(Math.Abs(h - preC), Math.Abs(l - preC)));

                // Same Wilder smoothing as in culculate_ADX; the new movement values go into the
                // histories and, scaled by 235000, into the two line series at the current
                // candle's X.
                float DMpos1 = (dmplus + (length - 1) * CTR[i - length]) / length;
                float DMneg1 = (dmmin + (length - 1) * DM_POS[i - length]) / length;
                CTR.Add(DMpos1);
                DM_POS.Add(DMneg1);
                DM_POS_set.Add(new Entry(((Entry)candle).GetX(), (float)(DMneg1 * 235000)));
                DM_NEG_set.Add(new Entry(((Entry)candle).GetX(), (float)(DMpos1 * 235000)));
                DM_NEG.Add((TR + (length - 1) * DM_NEG[i - length]) / length);
                // ADX starts at i = 2 * length - 2 as the plain mean of length DX values; each
                // later value Wilder-smooths the previous ADX with the current DX.
                if (CTR.Count == length)
                {
                    float suma = 0;

                    for (int s = CTR.Count - length; s < CTR.Count; s++)
                    {

                        float Adimovpos = CTR[s] / DM_NEG[s] * 100;
                        float Adimovneg = DM_POS[s] / DM_NEG[s] * 100;
                        suma += Math.Abs(Adimovpos - Adimovneg) / (Adimovpos + Adimovneg) * 100;
                    }
                    ADX_set.Add(new Entry(((Entry)candle).GetX(), (float)suma / (float)length));
                }

                if (CTR.Count > length)
                {
                    float mean = 0;
                    int index = CTR.Count - 1;
                    float Adimovpos = CTR[index] / DM_NEG[index] * 100;
                    float Adimovneg = DM_POS[index] / DM_NEG[index] * 100;
                    mean = Math.Abs(Adimovpos - Adimovneg) / (Adimovpos + Adimovneg) * 100;

                    ADX_set.Add(new Entry(((Entry)candle).GetX(), (float)((mean + (length - 1) * ((BaseEntry)ADX_set[CTR.Count - 1 - length]).GetY()) / (float)length)));
                }
            }

            // Without a passed list, three styled lines are built: ADX with color/Width, the
            // DM_NEG_set line with color2/Width2 and the DM_POS_set line with color3/Width3, all
            // labelled ADX.
            if (set == null)
            {
                LineDataSet set1 = new LineDataSet(ADX_set, "ADX");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;

                LineDataSet set2 = new LineDataSet(DM_NEG_set, "ADX");
                set2.SetMode(LineDataSet.Mode.Linear);
                set2.SetDrawIcons(false);
                set2.Color = color2;
                set2.LineWidth = Width2;
                set2.SetDrawValues(false);
                set2.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set2.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set2.HighLightColor = (int)Color.White;
                }
                set2.SetDrawCircles(false);
                set2.HighlightEnabled = true;

                LineDataSet set3 = new LineDataSet(DM_POS_set, "ADX");
                set3.SetMode(LineDataSet.Mode.Linear);
                set3.SetDrawIcons(false);
                set3.Color = color3;
                set3.LineWidth = Width3;
                set3.SetDrawValues(false);
                set3.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set3.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set3.HighLightColor = (int)Color.White;
                }
                set3.SetDrawCircles(false);
                set3.HighlightEnabled = true;

                // The order ADX, DM_NEG_set line, DM_POS_set line is the order the update branch
                // relies on when it writes set[0], set[1] and set[2].
                List<ILineDataSet> sets = new List<ILineDataSet>(3);
                sets.Add(set1);
                sets.Add(set2);
                sets.Add(set3);

                return sets;
            }
            else
            {
                ((LineDataSet)set[0]).Values = ADX_set;
                ((LineDataSet)set[1]).Values = DM_NEG_set;
                ((LineDataSet)set[2]).Values = DM_POS_set;
            }
            // When a list was passed its three sets were updated in place and null is returned, so
            // callers must keep their own reference to that list.
            return null;
        }
        // AO
        public static BarData culculate_AO(IList data, int colorup, int colordown, float widthBar, bool visible_line, BarData set)
        {
            // bestPrice grows by one median price, (high + low) / 2, per candle; each bar is the
            // 5-value SMA of it minus the 34-value SMA.
            List<BarEntry> candleEntries = new List<BarEntry>();
            List<int> barcolors = new List<int>();
            List<float> bestPrice = new List<float>();
            int size = data.Count;
            // Requires at least one candle. The first bar is computed outside the loop and always
            // gets colorup.
            CandleEntry c = (CandleEntry)data[0];
            bestPrice.Add((c.High + c.Low) / 2);
            // culculate_SMA returns NaN until it has enough values, so chola is NaN for the first
            // 33 candles; the long average needs 34 values.
            float prima = IndicatorUtil.culculate_SMA(bestPrice, 5);
            float prima2 = IndicatorUtil.culculate_SMA(bestPrice, 34);
            float chola = prima - prima2;
            candleEntries.Add(new BarEntry(((Entry)c).GetX(), chola));
            barcolors.Add(colorup);
            for (int i = 1; i < size; i++)
            {
                c = (CandleEntry)data[i];
                bestPrice.Add((c.Low + c.High) / 2);
                prima = IndicatorUtil.culculate_SMA(bestPrice, 5);
                prima2 = IndicatorUtil.culculate_SMA(bestPrice, 34);
                chola = prima - prima2;
                // A bar higher than the previous one gets colorup, otherwise colordown. Any
                // comparison with NaN is false, so bars where either value is NaN get colordown.
                if (chola > ((BaseEntry)candleEntries[i - 1]).GetY())
                {
                    barcolors.Add(colorup);
                }
                else
                {
                    barcolors.Add(colordown);
                }
                candleEntries.Add(new BarEntry(((Entry)c).GetX(), chola));
            }
            // set1 is styled here but only placed into a chart when no BarData was passed; an
            // existing BarData instead gets the new values and colours on its first data set.
            BarDataSet set1 = new BarDataSet(candleEntries, "AO");
            set1.SetDrawIcons(false);
            barcolors.Remove(barcolors.Count - 1);
            set1.SetColors(barcolors.ToArray());
            set1.Visible = visible_line;
            set1.SetDrawIcons(false);
            set1.SetDrawValues(false);
            if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
            {
                set1.HighLightColor = (int)Color.Black;
            }
            else
            {
                set1.HighLightColor = (int)Color.White;
            }
            set1.HighlightEnabled = true;

            if (set == null)
            {
                set = new BarData(set1);
                // Bar width is widthBar scaled by 0.1.
                set.BarWidth = (widthBar) * 0.1f;
            }
            else
            {
                ((BarDataSet)set.GetDataSetByIndex(0)).Values = candleEntries;
                ((BarDataSet)set.GetDataSetByIndex(0)).SetColors(barcolors.ToArray());
            }
            return set;
        }
        // ATR
        public static LineDataSet culculate_ATR(IList data, int length, int color, float Width, LineDataSet set1)
        {
            // Seeds with the simple average of the first length true ranges, then Wilder-smooths
            // one true range per later candle. Needs at least length candles; the seed point sits
            // at the X of data[length - 1].
            CandleEntry c = null;
            List<float> candleEntries = new List<float>();
            int size = data.Count;
            List<Entry> ATR_set = new List<Entry>();
            float chola;
            for (int i = 0; i < length; i++)
            {
                c = (CandleEntry)data[i];
                float high = c.High, low = c.Low, close = i > 0 ? ((CandleEntry)data[i - 1]).Close : c.Close;
                // This true range uses the previous candle's close; the first candle uses its own.
                float tr = Math.Max(high - low, Math.Max(Math.Abs(high - close), Math.Abs(low - close)));
                candleEntries.Add(tr);

            }
            // The float SMA overload averages exactly the length true ranges just added.
            chola = IndicatorUtil.culculate_SMA(candleEntries, length);
            ATR_set.Add(new Entry(((Entry)c).GetX(), chola));
            for (int i = length; i < size; i++)
            {
                c = (CandleEntry)data[i];
                float high = c.High, low = c.Low, close = i > 0 ? ((CandleEntry)data[i - 1]).Close : c.Close;
                float tr = Math.Max(high - low, Math.Max(Math.Abs(high - close), Math.Abs(low - close)));
                // ATR_set holds i - length + 1 points here, so index i - length is the previous
                // ATR. Example with length 14, previous 2.0 and TR 3.4: (2.0 * 13 + 3.4) / 14 =
                // 2.1.
                float chola2 = ((((BaseEntry)ATR_set[i - length]).GetY()) * (length - 1) + tr) / length;
                ATR_set.Add(new Entry(((Entry)c).GetX(), chola2));
            }

            if (set1 == null)
            {
                set1 = new LineDataSet(ATR_set, "ATR");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                // Only the values of the existing set are replaced; its styling stays as it was.
                set1.Values = ATR_set;

            }
            return set1;

        }
        //ALLIGATOR
        public static List<Entry>[] culculate_Alligator(IList data, float period, float longperiod, float shortperiod)
        {
            // Returns three series of median-price averages in the order wide, long, short, each
            // plotted with a forward X offset of 8, 5 and 3 respectively.
            List<float> candleEntries = new List<float>();
            List<Entry> averageWideSet = new List<Entry>();
            List<Entry> averageLongSet = new List<Entry>();
            List<Entry> averageShortSet = new List<Entry>();

            // Each period is halved and may become fractional. Loop bounds and indexes use the
            // truncated value while the smoothing weights use the exact one: 13 becomes 6.5, six
            // candles feed the seed, and later values are (previous * 5.5 + median) / 6.5.
            period = period / 2;
            longperiod = longperiod / 2;
            shortperiod = shortperiod / 2;


            CandleEntry candle = null;
            int size = data.Count;
            // Seed: the SMA of the first (int)period median prices. With period 6.5 and six
            // values, culculate_SMA computes first = (int)(5 - 5.5) = 0 and divides by (int)6.5 =
            // 6.
            for (int i = 0; i < (int)period; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add((candle.High + candle.Low) / 2);

            }
            // candle is data[(int)period - 1] here, so the seed sits at that candle's X plus 8.
            averageWideSet.Add(new Entry(((Entry)candle).GetX() + 8f, IndicatorUtil.culculate_SMA(candleEntries, period)));
            // The list is replaced before each seed so each average only sees its own candles.
            candleEntries = new List<float>();
            for (int i = 0; i < (int)longperiod; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add((candle.High + candle.Low) / 2);
            }
            averageLongSet.Add(new Entry(((Entry)candle).GetX() + 5f, IndicatorUtil.culculate_SMA(candleEntries, longperiod)));
            candleEntries = new List<float>();
            for (int i = 0; i < (int)shortperiod; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add((candle.High + candle.Low) / 2);
            }
            averageShortSet.Add(new Entry(((Entry)candle).GetX() + 3f, IndicatorUtil.culculate_SMA(candleEntries, shortperiod)));
            // Each series grows by one value per candle; index i - (int)period is the last value
            // added, so each step smooths the previous value with the current median price.
            for (int i = (int)period; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                float ema = ((((BaseEntry)averageWideSet[i - (int)period]).GetY()) * (period - 1) + (candle.High + candle.Low) / 2) / period;
                averageWideSet.Add(new Entry(((Entry)candle).GetX() + 8f, (float)(ema)));
            }
            for (int i = (int)longperiod; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                float ema = ((((BaseEntry)averageLongSet[i - (int)longperiod]).GetY()) * (longperiod - 1) + (candle.High + candle.Low) / 2) / longperiod;
                averageLongSet.Add(new Entry(((Entry)candle).GetX() + 5f, (float)(ema)));
            }
            for (int i = (int)shortperiod; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                float ema = ((((BaseEntry)averageShortSet[i - (int)shortperiod]).GetY()) * (shortperiod - 1) + (candle.High + candle.Low) / 2) / shortperiod;
                averageShortSet.Add(new Entry(((Entry)candle).GetX() + 3f, (float)(ema)));
            }

            return new List<Entry>[] { averageWideSet, averageLongSet, averageShortSet };
        }
        //CCI
        public static LineDataSet culculate_CCI(IList data, int length, int color, float Width, LineDataSet set1)
        {
            // A point is added once at least length typical prices exist, so the first one lands
            // on data[length - 1].
            List<Entry> CCI_set = new List<Entry>();
            int size = data.Count;
            CandleEntry candle;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            List<float> candleVals = new List<float>();
            for (int i = 0; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add(candle);
                int last = candleEntries.Count - 1;
                float mean = 0, dif = 0, index = 0;
                // Typical price is (high + low + close) / 3 of the newest candle.
                float best_price = (candleEntries[last].High + candleEntries[last].Low + candleEntries[last].Close) / 3;
                candleVals.Add(best_price);

                int lastcandlev = candleVals.Count;
                if (lastcandlev >= length)
                {
                    // Mean and then mean absolute deviation over the last length typical prices.
                    for (int s = lastcandlev - length; s < lastcandlev; s++)
                    {
                        mean += candleVals[s];
                    }
                    mean /= length;
                    for (int s = lastcandlev - length; s < lastcandlev; s++)
                    {
                        dif += Math.Abs(candleVals[s] - mean);
                    }
                    dif /= length;

                    // 66.666... equals 1 / 0.015, so this is (price - mean) / (0.015 * deviation).
                    // Example with prices 10, 12, 14: mean 12, deviation 4 / 3, result 66.67 * 2 /
                    // 1.333 = 100. If every price in the window is equal, 0 / 0 gives NaN.
                    index = (float)(66.66666666666667 * (best_price - mean) / dif);

                    CCI_set.Add(new Entry(((Entry)candle).GetX(), index));
                }
            }
            if (set1 == null)
            {
                set1 = new LineDataSet(CCI_set, "CCI");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = CCI_set;

            }
            return set1;
        }

        //EMA CROSS
        public static List<Entry>[] culculate_EMA_Cross(IList data, int longperiod, int shortperiod)
        {
            // Builds long and short EMAs of closes, returned in that order. Each is seeded with
            // the simple average of its first period closes, and both seed points are placed at
            // the X of data[0].
            int size = data.Count;
            CandleEntry candle = (CandleEntry)data[0];
            // Smoothing factor 2 / (period + 1); period 9 gives 0.2.
            float longkoff = 2f / (longperiod + 1f);
            float shortkoff = 2f / (shortperiod + 1f);
            List<Entry> ema_long_set = new List<Entry>();
            List<Entry> ema_short_set = new List<Entry>();

            float total = 0;
            for (int i = 0; i < longperiod; i++)
            {
                total += ((CandleEntry)data[i]).Close;

            }
            ema_long_set.Add(new Entry(((Entry)candle).GetX(), total / longperiod));
            total = 0;
            for (int i = 0; i < shortperiod; i++)
            {
                total += ((CandleEntry)data[i]).Close;

            }
            ema_short_set.Add(new Entry(((Entry)candle).GetX(), total / shortperiod));
            // ema_long_set holds i - longperiod + 1 values, so index i - longperiod is the
            // previous EMA. Example with factor 0.2, close 110 and previous 100: 22 + 80 = 102.
            for (int i = longperiod; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                ema_long_set.Add(new Entry(((Entry)candle).GetX(), candle.Close * longkoff + (1 - longkoff) * ((BaseEntry)ema_long_set[i - longperiod]).GetY()));
            }
            for (int i = shortperiod; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                ema_short_set.Add(new Entry(((Entry)candle).GetX(), candle.Close * shortkoff + (1 - shortkoff) * ((BaseEntry)ema_short_set[i - shortperiod]).GetY()));
            }

            return new List<Entry>[] { ema_long_set, ema_short_set };
        }
        //EMA
        private static float culculate_EMA(List<CandleEntry> candleEntries, int length, DataTypeIndicator type)
        {
            // Factor 2 / (length + 1); length 12 gives about 0.154.
            float koff = 2.0f / (length + 1);
            int last = candleEntries.Count - 1;
            // Only the last 2 * length candles are used; with fewer, index is negative and NaN is
            // returned, so length 12 needs 24 candles. Starting from the oldest of them, each
            // value moves the average by koff of the gap; the first step adds zero because ema
            // starts at that same value.
            int index = last - 2 * length + 1;
            if (last < 0 || index >= candleEntries.Count || index < 0)
            {
                return float.NaN;
            }
            float ema = 0;
            // Close, High and Open read those fields; any other type reads Low.
            if (type == DataTypeIndicator.Close)
            {
                ema = candleEntries[index].Close;
                for (int i = index; i <= last; i++)
                {
                    float close = candleEntries[i].Close;
                    ema += (close - ema) * koff;
                }
            }
            else if (type == DataTypeIndicator.High)
            {
                ema = candleEntries[index].High;
                for (int i = index; i <= last; i++)
                {
                    float high = candleEntries[i].High;
                    ema += (high - ema) * koff;
                }
            }
            else if (type == DataTypeIndicator.Open)
            {
                ema = candleEntries[index].Open;
                for (int i = index; i <= last; i++)
                {
                    float open = candleEntries[i].Open;
                    ema += (open - ema) * koff;
                }
            }
            else
            {
                ema = candleEntries[index].Low;
                for (int i = index; i <= last; i++)
                {
                    float low = candleEntries[i].Low;
                    ema += (low - ema) * koff;
                }
            }

            return ema;
        }
        //MACD
        public static CombinedData culculate_MACD(IList data, int length, int longperiod, int shortperiod, int colorBar, float widthBar, int colorFLine, float widthFLine, int colorSLine, float widthSLine, DataTypeIndicator type, bool visibleline, bool visibleFLine, bool visibleSLine, CombinedData set)
        {
            // setFLine is the difference of two EMAs, setSLine its moving average, and setBar the
            // gap between them.
            List<Entry> setSLine = new List<Entry>();
            List<Entry> setFLine = new List<Entry>();
            List<CandleEntry> setCandleSLine = new List<CandleEntry>();
            List<BarEntry> setBar = new List<BarEntry>();
            int size = data.Count;

            List<CandleEntry> all = new List<CandleEntry>();
            // The list grows by one candle per step and both EMAs are recomputed over its tail;
            // macd is the longperiod EMA minus the shortperiod EMA and stays NaN until both have
            // enough candles.
            for (int i = 0; i < size; i++)
            {
                CandleEntry c = (CandleEntry)data[i];
                all.Add(c);
                float ema1 = IndicatorUtil.culculate_EMA(all, longperiod, type);
                float ema2 = IndicatorUtil.culculate_EMA(all, shortperiod, type);
                float macd = ema1 - ema2;
                // float.Equals treats NaN as equal to NaN, unlike ==, so this test drops the NaN
                // values.
                if (!macd.Equals(float.NaN))
                {
                    setFLine.Add(new Entry(((Entry)c).GetX(), macd));
                    // Wrapping macd as a candle with all four prices equal lets the candle SMA
                    // overload read it whatever type is.
                    setCandleSLine.Add(new CandleEntry(((Entry)c).GetX(), macd, macd, macd, macd));
                }
            }
            all = new List<CandleEntry>();
            // all is rebuilt from the macd candles only, so the signal line averages macd values.
            for (int i = 0; i < setCandleSLine.Count; i++)
            {
                all.Add(setCandleSLine[i]);
                // Signal value: SMA of the last length macd values, NaN until there are length of
                // them.
                float prima = culculate_SMA(all, length, type);
                if (!prima.Equals(float.NaN))
                {
                    setSLine.Add(new Entry(((Entry)setCandleSLine[i]).GetX(), prima));
                }
            }
            // diff counts the leading macd points with no signal value, so bar i pairs setFLine[i]
            // with setSLine[i - diff]. Example: 100 macd points and length 9 give 92 signal points
            // and diff 8, so the first bar uses setFLine[8] and setSLine[0].
            int diff = setFLine.Count - setSLine.Count;
            for (int i = diff; i < setFLine.Count; i++)
            {
                setBar.Add(new BarEntry(setFLine[i].GetX(), ((BaseEntry)setFLine[i]).GetY() - ((BaseEntry)setSLine[i - diff]).GetY()));
            }
            if (set == null)
            {

                BarDataSet setB = new BarDataSet(setBar, "Bar");
                setB.SetDrawIcons(false);
                // Bars use colorBar with alpha 255.
                setB.SetColor(colorBar, 255);
                setB.SetDrawValues(false);
                setB.HighlightEnabled = true;
                setB.Visible = visibleline;

                BarData barData = new BarData(setB);
                // Bar width is widthBar scaled by 0.1, as in culculate_AO.
                barData.BarWidth = (widthBar) * 0.1f;
                LineDataSet setFL = new LineDataSet(setFLine, "KLIST");
                setFL.SetMode(LineDataSet.Mode.Linear);
                setFL.SetDrawIcons(false);
                setFL.Color = colorFLine;
                setFL.LineWidth = widthFLine;
                setFL.Visible = visibleFLine;
                setFL.SetDrawValues(false);
                setFL.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    setFL.HighLightColor = (int)Color.Black;
                }
                else
                {
                    setFL.HighLightColor = (int)Color.White;
                }
                setFL.SetDrawCircles(false);
                setFL.HighlightEnabled = true;

                LineDataSet setSL = new LineDataSet(setSLine, "DLIST");
                setSL.SetMode(LineDataSet.Mode.Linear);
                setSL.SetDrawIcons(false);
                setSL.Color = colorSLine;
                setSL.LineWidth = widthSLine;
                setSL.Visible = visibleSLine;
                setSL.SetDrawValues(false);
                setSL.SetDrawFilled(false);
                setSL.SetDrawCircles(false);
                setSL.HighlightEnabled = true;
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    setSL.HighLightColor = (int)Color.Black;
                }
                else
                {
                    setSL.HighLightColor = (int)Color.White;
                }

                // Both lines share one LineData; the update branch expects the macd line at index
                // 0 and the signal line at index 1, and the bars as the first BarData set.
                LineData avarage = new LineData(setFL, setSL);
                set = new CombinedData();

                set.SetData(barData);
                set.SetData(avarage);
            }
            else
            {
                ((BarDataSet)set.BarData.GetDataSetByIndex(0)).Values = setBar;
                ((LineDataSet)set.LineData.GetDataSetByIndex(0)).Values = setFLine;
                ((LineDataSet)set.LineData.GetDataSetByIndex(1)).Values = setSLine;

            }
            return set;
        }
        //ROC
        public static LineDataSet culculate_ROC(IList data, int length, int color, float Width, LineDataSet set1)
        {
            // Rate of change in percent between the newest close and the close length candles
            // earlier.
            int size = data.Count;
            CandleEntry c;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            List<Entry> ROC_set = new List<Entry>();
            // The loop starts at i = 2, so data[0] and data[1] are never read and the first point
            // lands on data[length + 2].
            for (int i = 2; i < size; i++)
            {
                c = (CandleEntry)data[i];
                candleEntries.Add(c);

                int last = candleEntries.Count;
                if (last >= length + 1)
                {
                    float roc = candleEntries[last - 1].Close;
                    float roc_1 = candleEntries[last - 1 - length].Close;

                    // Example: close 110 against 100 length candles back gives 100 * 10 / 100 =
                    // 10.
                    ROC_set.Add(new Entry(((Entry)c).GetX(), (100 * (roc - roc_1)) / roc_1));
                }
            }
            if (set1 == null)
            {
                set1 = new LineDataSet(ROC_set, "ROC");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = ROC_set;

            }
            return set1;
        }
        //RSI
        public static LineDataSet culculate_RSI(IList data, int periodLength, int color, float Width, LineDataSet set1)
        {
            // The stack holds at most one Averages pair between iterations; it is popped, smoothed
            // and pushed again, so it carries the previous average gain and loss.
            Stack<Averages> stacks = new Stack<Averages>();
            int size = data.Count;
            CandleEntry c;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            List<Entry> RSI_set = new List<Entry>();
            // Starts at i = 2, so data[0] and data[1] are skipped.
            for (int i = 2; i < size; i++)
            {
                c = (CandleEntry)data[i];
                candleEntries.Add(c);

                float maxCur = 0;
                float minCur = 0;

                int last = candleEntries.Count;
                int lastIndex = last - 1;
                // firstIndex > 0 needs at least periodLength + 1 candles in the list, enough for
                // periodLength close-to-close changes.
                int firstIndex = lastIndex - periodLength + 1;

                if (lastIndex > 0 && firstIndex < candleEntries.Count && firstIndex > 0)
                {
                    float avgUp = 0;
                    float avgDown = 0;
                    // maxCur and minCur start as the gain and loss of the newest change; at most
                    // one of them is non-zero.
                    float changePrice = candleEntries[lastIndex].Close - candleEntries[lastIndex - 1].Close;
                    maxCur = Math.Max(0, changePrice);
                    minCur = Math.Max(0, -changePrice);

                    if (stacks.Count == 0)
                    {
                        // The seed averages the periodLength changes up to lastIndex; the last one
                        // is already in maxCur/minCur.
                        for (int j = firstIndex; j < lastIndex; j++)
                        {
                            float cP = candleEntries[j].Close - candleEntries[j - 1].Close;
                            maxCur += Math.Max(0, cP);
                            minCur += Math.Max(0, -cP);
                        }
                        avgUp = (float)(maxCur / periodLength);
                        avgDown = (float)(minCur / periodLength);
                        stacks.Push(new Averages(avgUp, avgDown));
                    }
                    else
                    {
                        Averages av = stacks.Pop();
                        avgUp = av.getAvgUp();
                        avgDown = av.getAvgDown();
                        // Wilder smoothing of gain and loss. Example with periodLength 14,
                        // previous gain 1.0 and new gain 2.4: (13 + 2.4) / 14 = 1.1.
                        avgUp = ((avgUp * (periodLength - 1)) + maxCur) / periodLength;
                        avgDown = ((avgDown * (periodLength - 1)) + minCur) / periodLength;
                        stacks.Push(new Averages(avgUp, avgDown));
                    }

                    // RSI = 100 - 100 / (1 + gain / loss). Example: gain 1 and loss 0.5 give 100 -
                    // 100 / 3, about 66.67. A zero loss with positive gain gives 100; zero gain
                    // and zero loss give NaN.
                    RSI_set.Add(new Entry(((Entry)c).GetX(), (100 - (100 / (1 + (avgUp / avgDown))))));
                }
            }
            if (set1 == null)
            {
                set1 = new LineDataSet(RSI_set, "RSI");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = RSI_set;

            }
            return set1;
        }

        //SMA
        public static float culculate_SMA(List<float> entries, float length)
        {
            //check size
            int index = entries.Count - 1;
            // The window runs from first = (int)(index - length + 1) through index. With too few
            // values, or a length of 0 or less, first falls outside the list and NaN is returned.
            // Example: 2, 4, 6, 8 with length 3 gives first 1 and (4 + 6 + 8) / 3 = 6.
            int first = (int)(index - length + 1);
            if (index < 0 || first >= entries.Count || first < 0)
            {
                return float.NaN;
            }
            float sma = 0;
            for (int i = first; i <= index; i++)
            {
                sma += entries[i];
            }
            // Divides by (int)length, which equals the window size for whole-number lengths.
            return sma / (int)length;
        }
        //SMA sobrecarga de la funcion principal
        public static float culculate_SMA(List<CandleEntry> candleEntries, float length, DataTypeIndicator type)
        {
            //check size
            int index = candleEntries.Count - 1;
            // Same window and NaN rule as the float overload; type picks Close, Open or High, and
            // any other type reads Low.
            int first = (int)(index - length + 1);
            if (index < 0 || first >= candleEntries.Count || first < 0)
            {
                return float.NaN;
            }
            float sma = 0;
            //el tipo de dato por el que queremos el SMA
            if (type == DataTypeIndicator.Close)
            {
                for (int i = first; i <= index; i++)
                {
                    sma += candleEntries[i].Close;
                }
            }
            else if (type == DataTypeIndicator.Open)
            {
                for (int i = first; i <= index; i++)
                {
                    sma += candleEntries[i].Open;
                }
            }
            else if (type == DataTypeIndicator.High)
            {
                for (int i = first; i <= index; i++)
                {
                    sma += candleEntries[i].High;
                }
            }
            else
            {
                for (int i = first; i <= index; i++)
                {
                    sma += candleEntries[i].Low;
                }
            }
            return sma / (int)length;
        }
        //SMMA
        public static List<Entry> culculate_SMMA(IList data, int length, DataTypeIndicator type)
        {
            // Seeds with the SMA of the first length candles, then smooths one candle at a time.
            // Needs at least length candles; the seed sits at the X of data[length - 1].
            CandleEntry candle = null;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            List<Entry> SSMEntry = new List<Entry>();

            for (int i = 0; i < length; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add(candle);
            }
            float sma = IndicatorUtil.culculate_SMA(candleEntries, length, type);
            SSMEntry.Add(new Entry(((Entry)candle).GetX(), sma));
            int size = data.Count;
            // The loops read Close, High or Low for those types and Open for any other type.
            if (type == DataTypeIndicator.Close)
            {

                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    // SSMEntry holds i - length + 1 values here, so index i - length is the
                    // previous value. Example with length 5, previous 10 and close 15: (10 * 4 +
                    // 15) / 5 = 11.
                    float ssm = ((((BaseEntry)SSMEntry[i - length]).GetY()) * (length - 1) + candle.Close) / length;
                    SSMEntry.Add(new Entry(((Entry)candle).GetX(), ssm));
                }
            }
            else if (type == DataTypeIndicator.High)
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    float ssm = ((((BaseEntry)SSMEntry[i - length]).GetY()) * (length - 1) + candle.High) / length;
                    SSMEntry.Add(new Entry(((Entry)candle).GetX(), ssm));
                }
            }
            else if (type == DataTypeIndicator.Low)
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    float ssm = ((((BaseEntry)SSMEntry[i - length]).GetY()) * (length - 1) + candle.Low) / length;
                    SSMEntry.Add(new Entry(((Entry)candle).GetX(), ssm));
                }
            }
            else
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    float ssm = ((((BaseEntry)SSMEntry[i - length]).GetY()) * (length - 1) + candle.Open) / length;
                    SSMEntry.Add(new Entry(((Entry)candle).GetX(), ssm));
                }
            }


            return SSMEntry;
        }
        //STOC
        public static CombinedData culculate_Stochastic(IList data, int length, int smoothK, int smoothD, int colorD, int colorK, float Widthk, float Widthd, float limittop, float limitbottom, bool visible_lineK, bool visible_lineD, CombinedData set)
        {
            //KLIST
            List<CandleEntry> KLIST = new List<CandleEntry>();
            //DLIST
            List<CandleEntry> DLIST = new List<CandleEntry>();
            //KLIST-
            List<Entry> setStoch3 = new List<Entry>();
            //DLIST-
            List<Entry> setStoch4 = new List<Entry>();
            // %K is computed for every candle, averaged over smoothK for the K line, and that line
            // is averaged over smoothD for the D line.
            int size = data.Count;
            List<CandleEntry> all = new List<CandleEntry>();

            for (int i = 0; i < size; i++)
            {
                CandleEntry c = (CandleEntry)data[i];
                all.Add(c);
                // getFloatForStohastic returns NaN until enough candles exist; those NaN values
                // stay in KLIST, and any later SMA whose window includes one is NaN too, because
                // NaN carries through the sum.
                float f2 = IndicatorUtil.getFloatForStohastic(all, length);
                KLIST.Add(new CandleEntry(((Entry)c).GetX(), f2, f2, f2, f2));
            }
            // all is cleared and reused as the growing input of each SMA pass.
            all.Clear();
            for (int i = 0; i < KLIST.Count; i++)
            {
                CandleEntry s1 = KLIST[i];
                all.Add(s1);
                float s2 = IndicatorUtil.culculate_SMA(all, length, DataTypeIndicator.Close);


                if (!s2.Equals(float.NaN))
                {
                    DLIST.Add(new CandleEntry(((Entry)s1).GetX(), s2, s2, s2, s2));
                }

            }
            all.Clear();
            for (int i = 0; i < KLIST.Count; i++)
            {
                CandleEntry s1 = KLIST[i];
                all.Add(s1);
                // K line: SMA of the last smoothK %K values, keeping only the non-NaN results.
                float fl = IndicatorUtil.culculate_SMA(all, smoothK, DataTypeIndicator.Close);
                if (!fl.Equals(float.NaN))
                {
                    setStoch3.Add(new Entry(((Entry)s1).GetX(), fl));
                }
            }
            all.Clear();
            for (int i = 0; i < setStoch3.Count; i++)
            {
                float p2 = ((BaseEntry)setStoch3[i]).GetY();
                // Each K value is rewrapped as a candle with four equal prices so the candle SMA
                // overload can average it for the D line.
                CandleEntry s2 = new CandleEntry(setStoch3[i].GetX(), p2, p2, p2, p2);
                all.Add(s2);
                float s21 = IndicatorUtil.culculate_SMA(all, smoothD, DataTypeIndicator.Close);
                if (!s21.Equals(float.NaN))
                {
                    setStoch4.Add(new Entry(((Entry)s2).GetX(), s21));
                }
            }
            // The update branch expects K at index 0 and D at index 1 of the existing LineData,
            // the order used when it is created here.
            if (set == null)
            {
                LineDataSet setk = new LineDataSet(setStoch3, "KLIST");
                setk.SetMode(LineDataSet.Mode.Linear);
                setk.SetDrawIcons(false);
                setk.Color = colorK;
                setk.LineWidth = Widthk;
                setk.SetDrawValues(false);
                setk.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    setk.HighLightColor = (int)Color.Black;
                }
                else
                {
                    setk.HighLightColor = (int)Color.White;
                }
                setk.SetDrawCircles(false);
                setk.HighlightEnabled = true;
                setk.Visible = visible_lineK;
                LineDataSet setd = new LineDataSet(setStoch4, "DLIST");
                setd.SetMode(LineDataSet.Mode.Linear);
                setd.SetDrawIcons(false);
                setd.Color = colorD;
                setd.LineWidth = Widthd;
                setd.SetDrawValues(false);
                setd.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    setd.HighLightColor = (int)Color.Black;
                }
                else
                {
                    setd.HighLightColor = (int)Color.White;
                }
                setd.SetDrawCircles(false);
                setd.HighlightEnabled = true;
                setd.Visible = visible_lineD;
                // The D line carries limit lines built from limittop and limitbottom, coloured
                // white with alpha 20.
                setd.LimitLines = new LimitLines(limittop, limitbottom);
                setd.ColorLimitLines = (int)new Color(255, 255, 255, 20);

                LineData data1 = new LineData(setk, setd);
                set = new CombinedData();
                set.SetData(data1);
            }
            else
            {
                ((LineDataSet)set.LineData.GetDataSetByIndex(0)).Values = setStoch3;
                ((LineDataSet)set.LineData.GetDataSetByIndex(1)).Values = setStoch4;
            }
            return set;
        }
        /// <summary>
        /// Returns %K for the newest candle over candles first through index, length + 1 of them;
        /// first &gt; 0 needs at least length + 2 candles, otherwise NaN. Example: highest high
        /// 120, lowest low 100, close 115 gives 15 / 20 * 100 = 75. A window whose highs and lows
        /// are all equal gives 0 / 0, which is NaN.
        /// </summary>
        private static float getFloatForStohastic(List<CandleEntry> candleEntries, int length)
        {
            int index = candleEntries.Count - 1;
            int first = index - length;
            if (index > 0 && first < candleEntries.Count && first > 0)
            {
                // maxim starts at 0 and minim at the oldest low, then both widen over the window.
                float maxim = 0;
                float minim = candleEntries[first].Low;
                for (int i = first; i <= index; i++)
                {
                    maxim = Math.Max(candleEntries[i].High, maxim);
                    minim = Math.Min(candleEntries[i].Low, minim);
                }
                float close = candleEntries[index].Close;
                return ((close - minim) / (maxim - minim) * 100);
            }
            else
            {
                return float.NaN;
            }
        }
        /// <summary>
        /// For each candle from index periodLong on, three ratios of summed buying pressure to
        /// summed true range, over period, periodMid and periodLong candles, are combined with
        /// weights 4, 2 and 1. Requires a non-empty data list.
        /// </summary>
        public static LineDataSet culculate_UO(IList data, int period, int periodMid, int periodLong, int color, float width, LineDataSet set1)
        {
            List<Entry> setUltimateOscil = new List<Entry>();
            int size = data.Count;
            CandleEntry candle;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            candleEntries.Add((CandleEntry)data[0]);
            List<float> bpList = new List<float>();
            List<float> trueMinList = new List<float>();

            // An ArgumentOutOfRangeException from the list indexers, such as a negative k when
            // period or periodMid exceeds periodLong, is swallowed: the loop stops and the points
            // already added are kept.
            try
            {
                for (int i = 1; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    candleEntries.Add(candle);

                    int last = candleEntries.Count - 1;
                    // bpList takes the true range and trueMinList the close minus the lower of low
                    // and previous close; both start at candle 1, so bpList.Count equals i.
                    float high = candleEntries[last].High, low = candleEntries[last].Low, close = candleEntries[last].Close, preClose = candleEntries[last - 1].Close;
                    float maxTrueVals = Math.Max(high - low, Math.Max(Math.Abs(high - preClose), Math.Abs(low - preClose)));
                    float truemin = close - Math.Min(low, preClose);

                    trueMinList.Add(truemin);
                    bpList.Add(maxTrueVals);

                    int lastMultList = bpList.Count;
                    if (lastMultList >= periodLong)
                    {
                        double avgFast = 0, avgMid = 0, avgSlow = 0;
                        float sumTrueValues = 0, sumTrueMinValues = 0;
                        // Each window is the last period, periodMid or periodLong entries of both
                        // lists.
                        for (int k = bpList.Count - period; k < bpList.Count; k++)
                        {
                            sumTrueValues += bpList[k];
                            sumTrueMinValues += trueMinList[k];
                        }
                        avgFast = sumTrueMinValues / sumTrueValues;
                        sumTrueValues = 0;
                        sumTrueMinValues = 0;
                        for (int k = bpList.Count - periodMid; k < bpList.Count; k++)
                        {
                            sumTrueValues += bpList[k];
                            sumTrueMinValues += trueMinList[k];
                        }
                        avgMid = sumTrueMinValues / sumTrueValues;
                        sumTrueValues = 0;
                        sumTrueMinValues = 0;
                        for (int k = bpList.Count - periodLong; k < bpList.Count; k++)
                        {
                            sumTrueValues += bpList[k];
                            sumTrueMinValues += trueMinList[k];
                        }
                        avgSlow = sumTrueMinValues / sumTrueValues;
                        // Weighted mean of the three ratios, in percent. Example: 0.6, 0.5 and 0.4
                        // give 100 * (2.4 + 1.0 + 0.4) / 7, about 54.29.
                        setUltimateOscil.Add(new Entry(((Entry)candle).GetX(), (float)(100 * (4 * avgFast + 2 * avgMid + avgSlow) / 7)));
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }

            if (set1 == null)
            {
                set1 = new LineDataSet(setUltimateOscil, "UO");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = setUltimateOscil;

            }
            return set1;
        }
        //% WILLIAMS %R
        public static LineDataSet culculate_WilliamsR(IList data, int length, int color, float Width, LineDataSet set1)
        {
            // The window runs from firstIndex = last - length through last, length + 1 candles;
            // firstIndex > 0 means a point appears only once length + 2 candles are in the list.
            List<Entry> set_williams_set = new List<Entry>();
            int size = data.Count;
            CandleEntry candle;
            List<CandleEntry> candleEntries = new List<CandleEntry>();
            for (int i = 0; i < size; i++)
            {
                candle = (CandleEntry)data[i];
                candleEntries.Add(candle);

                int last = candleEntries.Count - 1;
                int firstIndex = last - length;
                if (last > 0 && firstIndex < candleEntries.Count && firstIndex > 0)
                {

                    float maxCur = 0;
                    float minCur = candleEntries[firstIndex].Low;

                    for (int j = firstIndex; j <= last; j++)
                    {
                        maxCur = Math.Max(candleEntries[j].High, maxCur);
                        minCur = Math.Min(candleEntries[j].Low, minCur);
                    }

                    //% WILLIAMS %R
                    float close = candleEntries[last].Close;
                    // %R = (close - highest) / (highest - lowest) * 100, from -100 at the lowest
                    // low to 0 at the highest high. Example: high 120, low 100, close 115 gives
                    // -25.
                    set_williams_set.Add(new Entry(((Entry)candle).GetX(), (float)(((close - maxCur) / (maxCur - minCur)) * 100)));
                }
            }
            if (set1 == null)
            {
                set1 = new LineDataSet(set_williams_set, "%R");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = set_williams_set;

            }
            return set1;
        }
        //Demarker
        public static LineDataSet culculate_DeMarker(IList data, int length, int color, float Width, LineDataSet set1)
        {
            List<Entry> set_demarker_set = new List<Entry>();

            int size = data.Count;
            CandleEntry current = (CandleEntry)data[0];
            CandleEntry pre = null;
            // candleHigh and candleLow hold, per candle, how far the high rose and the low fell
            // from the previous candle, zero otherwise. Index 0 holds the first candle's raw high
            // and low, but no window reaches it because firstIndex must be above 0.
            float[] candleLow = new float[size];
            float[] candleHigh = new float[size];
            candleHigh[0] = current.High;
            candleLow[0] = current.Low;
            for (int i = 1; i < size; i++)
            {
                current = (CandleEntry)data[i];
                pre = (CandleEntry)data[i - 1];
                candleHigh[i] = current.High > pre.High ? current.High - pre.High : 0.0f;
                candleLow[i] = current.Low < pre.Low ? pre.Low - current.Low : 0.0f;

                // The window covers the length candles ending at the previous one, i - length
                // through i - 1, so the current candle's moves are stored but not yet used; points
                // start at i = length + 1.
                int lastIndex = i - 1;
                int firstIndex = lastIndex - length + 1;
                if (lastIndex > 0 && firstIndex < i && firstIndex > 0)
                {
                    float maxCur = 0;
                    float close = 0;
                    for (int j = firstIndex; j <= lastIndex; j++)
                    {
                        maxCur += candleHigh[j];
                        close += candleLow[j];
                    }
                    maxCur /= length;
                    close /= length;
                    // Value = average rise / (average rise + average fall), between 0 and 1; the
                    // division by length cancels out. Example: sums 3 and 1 give 0.75. A window
                    // with no moves gives 0 / 0, which is NaN.
                    set_demarker_set.Add(new Entry(((Entry)current).GetX(), (float)(maxCur) / (maxCur + close)));

                }
            }
            if (set1 == null)
            {
                set1 = new LineDataSet(set_demarker_set, "Demarker");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = Width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = set_demarker_set;

            }
            return set1;
        }
        //Momentum
        public static LineDataSet culculate_Momentum(IList data, int length, int color, float width, DataTypeIndicator type, LineDataSet set1)
        {
            // Momentum is the current price as a percent of the price length candles earlier, so
            // 100 means unchanged and 110 against 100 gives 110. The first point is at
            // data[length]. Close, Open and High read those fields; any other type reads Low.
            int size = data.Count;
            CandleEntry candle;
            List<Entry> setMomentum = new List<Entry>();
            if (type == DataTypeIndicator.Close)
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    setMomentum.Add(new Entry(((Entry)candle).GetX(), candle.Close / ((CandleEntry)data[i - length]).Close * 100));
                }
            }
            else if (type == DataTypeIndicator.Open)
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    setMomentum.Add(new Entry(((Entry)candle).GetX(), candle.Open / ((CandleEntry)data[i - length]).Open * 100));
                }
            }
            else if (type == DataTypeIndicator.High)
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    setMomentum.Add(new Entry(((Entry)candle).GetX(), candle.High / ((CandleEntry)data[i - length]).High * 100));
                }
            }
            else
            {
                for (int i = length; i < size; i++)
                {
                    candle = (CandleEntry)data[i];
                    setMomentum.Add(new Entry(((Entry)candle).GetX(), candle.Low / ((CandleEntry)data[i - length]).Low * 100));
                }
            }

            if (set1 == null)
            {
                set1 = new LineDataSet(setMomentum, "Momentum");
                set1.SetMode(LineDataSet.Mode.Linear);
                set1.SetDrawIcons(false);
                set1.Color = color;
                set1.LineWidth = width;
                set1.SetDrawValues(false);
                set1.SetDrawFilled(false);
                if (Manager_Configuration.user_Settings.tema == Resource.Style.AppTheme)
                {
                    set1.HighLightColor = (int)Color.Black;
                }
                else
                {
                    set1.HighLightColor = (int)Color.White;
                }
                set1.SetDrawCircles(false);
                set1.HighlightEnabled = true;
            }
            else
            {
                set1.Values = setMomentum;
            }
            return set1;
        }

    }
}
