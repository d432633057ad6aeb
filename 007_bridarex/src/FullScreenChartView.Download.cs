/*
 * Loads price history for the current pair and timeframe and keeps the line chart, candle chart,
 * date list and indicator charts in step with it. Download runs its network calls on a background
 * task. It can first fetch the pair's description, then request up to 400 bars, either building
 * the data sets from scratch or adding an older batch in front of the first known date.
 * checkNewEntry asks for only the latest bar and either appends it or overwrites the last bar,
 * then recomputes the overlay and sub-chart indicators. Both methods share datelist, lineData,
 * candleData, count and current_value, and checkNewEntry needs Download to have filled them first,
 * because it indexes datelist and both data sets by the same position.
 */
namespace bridarex
{
	public partial class FullScreenChartView : global::Android.App.Activity, global::MikePhil.Charting.Interfaces.ICustomGraphicChangeListener,global::bridarex.Services.iGraphicControl ,global::Android.Views.View.IOnClickListener ,global::Android.Views.View.IOnTouchListener ,global::MikePhil.Charting.Listener.IOnChartValueSelectedListenerSupport ,global::MikePhil.Charting.Listener.IOnChartGestureListenerSupport ,global::bridarex.MyAnimatorListener ,global::bridarex.chartCallback
	{
		public void checkNewEntry (object obj)
		{
			try {
				MT5Request request=new MT5Request ();
				// The limit of 1 means the reply carries only the most recent bar for this pair
				// and period.
				string rezult=request.GetSyncMT5Request (this,"https://history-service.example/get-quotes-hloc?_format=json&array&limit="+1.ToString ()+"&pair="+pair.Replace("#","%23")+"&period="+type,"result");
				// A reply of 15 characters or fewer is treated as no data, and the chart is left
				// unchanged.
				if (rezult.Length > 15) {
					// The reply is a JSON array whose first element holds a "ticks" field, which
					// is itself a JSON array; it is parsed a second time, and obj1[0] is the
					// latest bar.
					Newtonsoft.Json.Linq.JArray obj1 = Newtonsoft.Json.Linq.JArray.Parse (Newtonsoft.Json.Linq.JArray.Parse (rezult)[0] ["ticks"]?.ToString () ?? "");
					// The number of points in the main line set is the x position for an appended
					// bar, and entryCount - 1 is the index of the last stored bar, because
					// Download builds entries with x values 0..n-1.
					int entryCount = ((global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (0)).Values.Count ;
					// This assumes datelist has exactly as many items as the main line set, so the
					// last date matches the last point.
					string lastDateDouble = datelist [entryCount - 1];
					global::MikePhil.Charting.Data.Entry data = new global::MikePhil.Charting.Data.Entry ((float)entryCount, (float)obj1 [0] ["Close"]);
					current_value = data.GetY ();
					global::MikePhil.Charting.Data.CandleEntry centry = new global::MikePhil.Charting.Data.CandleEntry ((float)entryCount, (float)obj1 [0] ["High"],(float)obj1 [0] ["Low"],(float)obj1 [0] ["Open"],(float)obj1 [0] ["Close"]);
					// The bar's Date is cast to int and compared as text with the last stored
					// date. For example, with a stored "5000", a reply date of 5000 means the bar
					// is still forming, so the last line point and candle are updated in place. A
					// reply date of 5060 is a new bar and gets appended.
					if (((int)obj1 [0] ["Date"]).ToString () != lastDateDouble) {
						// Arrays have a fixed size, so datelist grows by one through a copy into a
						// larger array.
						string[] old = new string[datelist.Length + 1];
						global::System.Array.Copy (datelist, old, datelist.Length);
						old [old.Length - 1] = obj1 [0] ["Date"]?.ToString () ?? "";
						datelist = old;
						// Both sets receive the new bar at the same x, so the line, the candles
						// and datelist stay aligned by index.
						lineData.GetDataSetByIndex (0).AddEntry (data);
						candleData.GetDataSetByIndex (0).AddEntry (centry);
					} else {
						((global::MikePhil.Charting.Data.Entry)((global::MikePhil.Charting.Data.DataSet)lineData.GetDataSetByIndex (0)).GetEntryForIndex (entryCount - 1)).SetY ((float)obj1 [0] ["Close"]);

						// The existing candle object is changed in place, so the candle set keeps
						// the same entry and only its four prices change.
						global::MikePhil.Charting.Data.CandleEntry value = (global::MikePhil.Charting.Data.CandleEntry)((global::MikePhil.Charting.Data.DataSet)candleData.GetDataSetByIndex (0)).Values [entryCount - 1];
						value.High=(float)obj1[0] ["High"];
						value.Low=(float)obj1[0] ["Low"];
						value.Close = (float)obj1 [0] ["Close"];
						value.Open = (float)obj1 [0] ["Open"];
					}

					// Chart and view changes are posted to the UI thread, because this method
					// calls the network synchronously and may run off it.
					RunOnUiThread (() => {
						if (mChart != null) {
							// count is refreshed to the new datelist length only further down in
							// this block.
							mChart.XAxis.AxisMaximum=count+scaleOffset;
							mChart.Invalidate ();
							FindViewById<global::Android.Widget.TextView> (Resource.Id.ohlctextchart).Text = "O: " + centry.Open.ToString () + "   H: " + centry.High.ToString () + "   L: " + centry.Low.ToString () + "   C: " + centry.Close.ToString ();
							FindViewById<global::Android.Widget.TextView> (Resource.Id.fullchartohlc).Text = FindViewById<global::Android.Widget.TextView> (Resource.Id.ohlctextchart).Text;
							count = datelist.Length;

							// Overlay indicators live in the line data from index 1 onward, and
							// some of them take several neighbouring sets: ema uses two, alligator
							// and envelope use three, sma uses one. The loop moves i past the
							// extra sets. For example, with [main, sma, ema, ema2, alligator x3],
							// i=1 handles sma, i=2 handles ema with set 3, and then i=4 handles
							// the alligator with sets 4 to 6.
							int count_dataset = lineData.DataSetCount;
							if (lineData.DataSetCount > 1) {
								for (int i = 1; i < count_dataset; i++) {
									global::MikePhil.Charting.Data.LineDataSet dataset = (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i);

										// Labels are matched by substring in this order, so a
										// label containing both "sma" and "ema" is treated as sma.
										if (dataset.Label.Contains ("sma")) {
											this.SMMACreate (dataset, dataset.Label);
										} else if (dataset.Label.Contains ("ema")) {
											i++;
											this.EMACreate (dataset, (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i), dataset.Label);
										} else if (dataset.Label.Contains ("alligator")) {
											i++;
											this.AlligatorCreate (dataset, (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i), (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i + 1), dataset.Label);
											i++;
										} else if (dataset.Label.Contains ("envelope")) {
											i++;
											this.EnvelopeCreate (dataset, (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i), (global::MikePhil.Charting.Data.LineDataSet)lineData.GetDataSetByIndex (i + 1), dataset.Label);
											i++;
										}
							
								}
							}

							// The theme's text colour is resolved each time and used for the
							// dashed line drawn at current_value, the latest close.
							global::Android.Util.TypedValue typedValue_marketwatch_headertextview = new global::Android.Util.TypedValue ();
							this.Theme.ResolveAttribute (Resource.Attribute.text, typedValue_marketwatch_headertextview, true);
							global::Android.Graphics.Color defaultColor_value = new global::Android.Graphics.Color (typedValue_marketwatch_headertextview.Data);
							mChart.SetSignalLineData (new global::MikePhil.Charting.Data.SignalLineData[]{ new global::MikePhil.Charting.Data.SignalLineData (current_value, (int)defaultColor_value, new global::Android.Graphics.RectF (0.0f, 0.0f, 10.0f, 10.0f), 1.0f, new global::Android.Graphics.DashPathEffect (new float[]{ 3.0f, 2.0f }, 1.0f), 5f) });
							// Each sub-chart is recomputed according to its Tag string; a chart
							// whose tag matches none of these is left as it is.
							for (int i = 0; i < mass_chart.Count; i++) {
								global::MikePhil.Charting.Charts.BarLineChartBase ChartT = mass_chart [i];
							

								string type = ChartT.Tag?.ToString () ?? "";
								if (type == "adx") {
									ADXCreate (ChartT, true);
								} else if (type == "atr") {
									ATRCreate (ChartT, true);
								} else if (type == "ao") {
									AOCreate (ChartT, true);
								} else if (type == "uo") {
									UOCreate (ChartT, true);
								} else if (type == "rc") {
									ROCCreate (ChartT, true);
								} else if (type == "%R") {
									WRCreate (ChartT, true);
								} else if (type == "rsi") {
									RSICreate (ChartT, true);
								} else if (type == "cci") {
									CCICreate (ChartT, true);
								} else if (type == "macd") {
									MACDCreate (ChartT, true);
								} else if (type == "stochastic") {
									StochasticCreate (ChartT, true);
								} else if (type == "momentum") {
									MomentumCreate (ChartT, true);
								} else if (type == "demarker") {
									DemarkerCreate (ChartT, true);
								}else if (type == "dmi") {
									DMICreate (ChartT, true);
								}
							}

							// Syncing only happens when at least one sub-chart exists.
							if (mass_chart.Count != 0) {
								syncCharts (mChart, -100f);
							}
						}
					});
				}
			} catch (global::System.NullReferenceException) {
			}
		}

		/// <summary>
		/// is_null_dataset builds the data from scratch, while false fetches bars older than
		/// datelist[0] and adds them in front. isreload is passed on to RenderLine, and
		/// withDescription fetches the pair's description first.
		/// </summary>
		void Download (bool is_null_dataset, bool isreload, bool withDescription)
		{

			// While isloaded is false the call does nothing. It is cleared before the task starts,
			// so repeated calls return at once while this download is running.
			if (isloaded) {
				isloaded = false;
				FindViewById (Resource.Id.bubbleLoading).Visibility = global::Android.Views.ViewStates.Visible;
				MT5Request request = new MT5Request ();
				// The task is only created here and is started at the end, once the loading bubble
				// is visible.
				global::System.Threading.Tasks.Task task = new global::System.Threading.Tasks.Task (() => {
					bool downloadflag = false;
					isloaded = false;
					string rezult = "";
					 if (withDescription) {
						int quotesCounter = 0;
						// Up to two attempts are made, and isloaded doubles as the success flag. A
						// JsonReaderException counts as a failed attempt, just like a short reply.
						while (!isloaded && quotesCounter < 2) {
							try {
								rezult = request.GetSyncMT5Request (this, "https://ticker-service.example/api/quotesTick?f=symbol,bid,position,change24h,change,minmax,description&q=" + pair.Replace ("#", "%23"), "");
								if (rezult.Length > 15) {
									isloaded = true;
								} else {
									quotesCounter++;
								}
							} catch (Newtonsoft.Json.JsonReaderException) {
								quotesCounter++;
							}
						}
						// The reply is copied to a local variable because rezult is reset to ""
						// below. A lambda that captured rezult could run after that reset and see
						// an empty string.
						string descriptionRezult = rezult;
						RunOnUiThread (() => {
							// When the description fetch failed, both titles fall back to the raw
							// pair name.
							if (descriptionRezult != null && descriptionRezult.Length > 15) {
								Newtonsoft.Json.Linq.JArray quote = Newtonsoft.Json.Linq.JArray.Parse (descriptionRezult);
								Kotirovka[] convert = quote.ToObject<Kotirovka[]> ();
								FindViewById<global::Android.Widget.TextView> (Resource.Id.actionBarPairTextView).Text = convert [0].description;
								FindViewById<global::Android.Widget.TextView> (Resource.Id.fullchartpair).Text = convert [0].description;
							} else {
								FindViewById<global::Android.Widget.TextView> (Resource.Id.actionBarPairTextView).Text = pair;
								FindViewById<global::Android.Widget.TextView> (Resource.Id.fullchartpair).Text = pair;
							}
						});
						// The description loop set isloaded to true; it is cleared again here
						// before the history fetch below begins.
						isloaded = false;
						rezult = "";
					}

					// i counts failed history attempts, at most two; downloadflag stops the loop
					// after the first usable reply.
					int i = 0;
					// isend is set only when the batch holds exactly one bar.
					isend = false;
					while (!downloadflag && i < 2) {
						if (!is_null_dataset) {
							// datelist[0] is the oldest stored date, passed as the upper bound so
							// the server returns bars that come before it.
							string lastDate = datelist [0];
							rezult = request.GetSyncMT5Request (this, "https://history-service.example/get-quotes-hloc?_format=json&array&limit=400&pair=" + pair.Replace ("#", "%23") + "&period=" + type + "&to=" + lastDate, "result");
						} else {
							rezult = request.GetSyncMT5Request (this, "https://history-service.example/get-quotes-hloc?_format=json&array&limit=400&pair=" + pair.Replace ("#", "%23") + "&period=" + type, "result");
						}

						if (rezult.Length > 15) {
							global::MikePhil.Charting.Data.CandleEntry[] CandleValues = null;
							global::MikePhil.Charting.Data.Entry[] ChartValue = null;
							downloadflag = true;
							Newtonsoft.Json.Linq.JArray obj1 = Newtonsoft.Json.Linq.JArray.Parse (Newtonsoft.Json.Linq.JArray.Parse (rezult) [0] ["ticks"]?.ToString () ?? "");
							// This local count hides the field of the same name; the field is set
							// later through this.count.
							int count = obj1.Count;
							if (count == 1) {
								isend = true;
							}
							// A fresh build gives entries x = 0..count-1. It replaces the values
							// of existing sets, or creates and styles the sets the first time they
							// are needed.
							if (is_null_dataset) {
								datelist = new string[count];
								CandleValues = new global::MikePhil.Charting.Data.CandleEntry[count];
								ChartValue = new global::MikePhil.Charting.Data.Entry[count];
								for (int j = 0; j < count; j++) {
									ChartValue [j] = new global::MikePhil.Charting.Data.Entry (j, (float)obj1 [j] ["Close"]);
									CandleValues [j] = new global::MikePhil.Charting.Data.CandleEntry (j, (float)obj1 [j] ["High"], (float)obj1 [j] ["Low"], (float)obj1 [j] ["Open"], (float)obj1 [j] ["Close"]);

									datelist [j] = obj1 [j] ["Date"]?.ToString () ?? "";

								}

								// The last close in the batch becomes current_value, which is used
								// for the dashed price line.
								current_value = ChartValue [ChartValue.Length - 1].GetY ();
								if (lineData != null) {
									((global::MikePhil.Charting.Data.DataSet)lineData.GetDataSetByIndex (0)).Values = ChartValue;

								} else {
									global::MikePhil.Charting.Data.LineDataSet dataset = new global::MikePhil.Charting.Data.LineDataSet (ChartValue, "Dat");
									dataset.SetMode (global::MikePhil.Charting.Data.LineDataSet.Mode.Linear);

									dataset.SetDrawIcons (false);
									global::Android.Util.TypedValue typedValue_marketwatch_headertextview = new global::Android.Util.TypedValue ();
									this.Theme.ResolveAttribute (Resource.Attribute.text, typedValue_marketwatch_headertextview, true);

									dataset.Color = (int)new global::Android.Graphics.Color (typedValue_marketwatch_headertextview.Data);

									// Highlight colours depend on whether the user's theme is the
									// default one.
									if (Manager_Configuration.user_Settings.tema == Resource.Style.DefaultTheme) {
										dataset.HighLightColor = (int)global::Android.Graphics.Color.Black;
									} else {
										dataset.HighLightColor = (int)global::Android.Graphics.Color.White;
									}
									dataset.SetDrawValues (false);

									dataset.LineWidth = 1.0f;
									dataset.SetDrawCircles (false);
									dataset.HighlightEnabled = true;

									global::System.Collections.Generic.List<global::MikePhil.Charting.Interfaces.Datasets.ILineDataSet> dataSets = new global::System.Collections.Generic.List<global::MikePhil.Charting.Interfaces.Datasets.ILineDataSet> ();

									dataSets.Add (dataset);
									lineData = new global::MikePhil.Charting.Data.LineData (dataSets);
								}

								if (candleData != null) {
									((global::MikePhil.Charting.Data.DataSet)candleData.GetDataSetByIndex (0)).Values = CandleValues;
								} else {
									// Candle colours come from theme attributes: kirmizi for
									// falling candles, yesil for rising ones and text for neutral
									// ones.
									global::MikePhil.Charting.Data.CandleDataSet set1 = new global::MikePhil.Charting.Data.CandleDataSet (CandleValues, "Data Set");
									set1.SetDrawIcons (false);
									set1.AxisDependency = MikePhil.Charting.Components.YAxis.AxisDependency.Left;
									if (Manager_Configuration.user_Settings.tema == Resource.Style.DefaultTheme) {
										set1.ShadowColor = (int)global::Android.Graphics.Color.Black;
										set1.HighLightColor = (int)global::Android.Graphics.Color.Black;
									} else {
										set1.ShadowColor = (int)global::Android.Graphics.Color.White;
										set1.HighLightColor = (int)global::Android.Graphics.Color.White;
									}
									set1.ShadowWidth = 1f;
									global::Android.Util.TypedValue typedValue_marketwatch_valuetextview = new global::Android.Util.TypedValue ();
									this.Theme.ResolveAttribute (Resource.Attribute.kirmizi, typedValue_marketwatch_valuetextview, true);
									global::Android.Graphics.Color valueColor = new global::Android.Graphics.Color (typedValue_marketwatch_valuetextview.Data);

									global::Android.Util.TypedValue typedValue_marketwatch_changeup = new global::Android.Util.TypedValue ();
									this.Theme.ResolveAttribute (Resource.Attribute.yesil, typedValue_marketwatch_changeup, true);
									global::Android.Graphics.Color changeUpColor = new global::Android.Graphics.Color (typedValue_marketwatch_changeup.Data);

									global::Android.Util.TypedValue typedValue_marketwatch_bidtextview = new global::Android.Util.TypedValue ();
									this.Theme.ResolveAttribute (Resource.Attribute.text, typedValue_marketwatch_bidtextview, true);
									global::Android.Graphics.Color defaultColor = new global::Android.Graphics.Color (typedValue_marketwatch_bidtextview.Data);

									set1.DecreasingColor = (int)valueColor;
									set1.HighlightEnabled = false;
									set1.DecreasingPaintStyle = global::Android.Graphics.Paint.Style.Fill;
									set1.IncreasingColor = (int)changeUpColor;
									set1.IncreasingPaintStyle = global::Android.Graphics.Paint.Style.Fill;
									set1.NeutralColor = (int)defaultColor;
									set1.SetDrawValues (false);
									set1.ShadowColorSameAsCandle = true;

									candleData = new global::MikePhil.Charting.Data.CandleData (set1);
								}
								// formated receives the same array reference, so it must be
								// reassigned whenever datelist is replaced.
								formated.datelist = datelist;
							} else {
								// Older bars are merged on the UI thread. Actions posted from one
								// thread run in order, so CandleValues is filled here before the
								// later posted block reads it.
								RunOnUiThread (() => {
								CandleValues = new global::MikePhil.Charting.Data.CandleEntry[count];
								ChartValue = new global::MikePhil.Charting.Data.Entry[count];

								// The new dates go first and the old ones after them. For example,
								// 400 new bars plus 400 stored dates give 800, with the old dates
								// at indices 400..799.
								string[] new_dates = new string[count + datelist.Length];

								for (int j = 0; j < count; j++) {
									ChartValue [j] = new global::MikePhil.Charting.Data.Entry (j, (float)obj1 [j] ["Close"]);
									CandleValues [j] = new global::MikePhil.Charting.Data.CandleEntry (j, (float)obj1 [j] ["High"], (float)obj1 [j] ["Low"], (float)obj1 [j] ["Open"], (float)obj1 [j] ["Close"]);
									new_dates [j] = obj1 [j] ["Date"]?.ToString () ?? "";
								}
								System.Array.Copy (datelist, 0, new_dates, count, datelist.Length);
								datelist = new_dates;
								formated.datelist = datelist;
								candleData.AddEntrys (CandleValues, 0, true);
								candleData.NotifyDataChanged ();
								lineData.AddEntrys (ChartValue, 0, true);
								lineData.NotifyDataChanged ();

								// Coordinates of the user's drawings are stored as x,y pairs.
								// Every even index is shifted right by count so each drawing stays
								// over the same bars; for example, x=10 becomes 410 after 400 bars
								// are added in front.
								global::MikePhil.Charting.Data.CustomGraphic[] objectList = mChart.GetCustomGraphic();
								if (objectList != null) {
									for (int g = 0; g < objectList.Length; g++) {
										global::System.Collections.Generic.IList<float> item_coords = objectList [g].Coordinates;
										for (int k = 0; k < item_coords.Count; k += 2) {
											item_coords [k] += count;
										}

									}
								}
								// The axis maximum is based on the number of bars just added plus
								// scaleOffset.
								mChart.XAxis.AxisMaximum=count+scaleOffset;
								});
							}


							RunOnUiThread (() => {
								// count - 1 is the newest bar of the fetched batch. In the
								// older-bars path that is the bar just before the previously first
								// one, not the overall latest bar.
								global::MikePhil.Charting.Data.CandleEntry last_candle = CandleValues [count - 1]; 
								FindViewById<global::Android.Widget.TextView> (Resource.Id.ohlctextchart).Text = "O: " + last_candle.Open.ToString ( ) + "   H: " + last_candle.High.ToString ( ) + "   L: " + last_candle.Low.ToString ( ) + "   C: " + last_candle.Close.ToString ( );
								FindViewById<global::Android.Widget.TextView> (Resource.Id.fullchartohlc).Text = FindViewById<global::Android.Widget.TextView> (Resource.Id.ohlctextchart).Text;
								// The field count now equals the total number of bars, which
								// matches datelist.
								this.count = datelist.Length;
								RenderLine (last_candle, isreload);
								mChart.NotifyDataSetChanged ();
								mChart.Invalidate ();
								mChart.MoveViewToX (399f);
								FindViewById (Resource.Id.bubbleError).Visibility = global::Android.Views.ViewStates.Gone;

							});

						} else {
							// A short reply counts as a failed attempt. The error bubble shows a
							// specific message for the "nointernet" and "badgateaway" replies and
							// keeps its current text for any other reply.
							i++;
							RunOnUiThread (() => {
								FindViewById (Resource.Id.bubbleChart).Background = new global::Android.Graphics.Drawables.ColorDrawable (new global::Android.Graphics.Color (93, 148, 199));
								FindViewById (Resource.Id.bubbleError).Visibility = global::Android.Views.ViewStates.Visible;
								if (rezult == "nointernet") {
									FindViewById<global::Android.Widget.TextView> (Resource.Id.loadingdatatext).Text = Resources.GetString (Resource.String.nointernet);
								} else if (rezult == "badgateaway") {
									FindViewById<global::Android.Widget.TextView> (Resource.Id.loadingdatatext).Text = Resources.GetString (Resource.String.badGateway);
								}
								FindViewById (Resource.Id.bubbleLoading).Visibility = global::Android.Views.ViewStates.Gone;
							});
						}
					}
				});
				task.Start ();
			}
		}
	}
}
