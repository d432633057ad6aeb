/*
 * Shows one instrument's detail screen in a fragment whose behaviour depends on mPosition.
 * Position 0 builds a quote page with a price header, a price-history line chart, moving-average,
 * indicator and pivot-point panels and a live tick feed. Every other position fills a shared
 * recycler list with analytics, patterns or signals. For position 0, GetInfoKotirovka,
 * GetChartInfo and LoadChart fetch data on thread-pool tasks and then update the views;
 * GetInfoKotirovka fills the averages, indicator, pivot and summary fields that initAverage,
 * initIndicators, initPivotPoints and initResult render, and sets isloaded, which StartSocket
 * waits on before SocketUpdate opens the feed whose ticks rewrite the price, change text and
 * signal line.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.Preference;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using Firebase.Analytics;
using Google.Android.Material.AppBar;
using Google.Android.Material.TextView;
using Google.Android.Material.Tabs;
using bridarex;
using bridarex.Services;
using bridarex.StickyHead;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;
using MikePhil.Charting.Interfaces.Datasets;
using MikePhil.Charting.Renderer;
using bridarex.OpenAcc;
using MikePhil.Charting.Components;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.Json;
using SocketIO.Client;
using AndroidX.CoordinatorLayout.Widget;
using Date = Java.Util.Date;
using Newtonsoft.Json.Serialization;



namespace bridarex
{
	/// <summary>
	/// Registers itself as the app bar's offset listener in initView to animate the header, and
	/// passes itself as the callback to the pattern and analytics list adapters.
	/// </summary>
	public class FragmentAllViewItem : AndroidX.Fragment.App.Fragment, AppBarLayout.IOnOffsetChangedListener, ShowNews, IClose
	{
		/// <summary>
		/// Set before the view is created: 0 selects the quote layout and its live feed; 1, 2 and
		/// any other value load analytics, patterns and signals into the shared list layout.
		/// </summary>
		public int mPosition;
		public string symbol;
		public string desc;
		/// <summary>
		/// Share of buyers in percent, drawn as the buy/sell split bar; the values 0, 50 and 100
		/// hide both percentage rows.
		/// </summary>
		public int buy;
		/// <summary>
		/// Reference price for the chart's dashed signal line; initView overwrites it from the
		/// Intent's "price" extra, which defaults to 0.
		/// </summary>
		public float price;
		/// <summary>
		/// Fallback change text, used when the Intent has no "change" extra; read as two
		/// space-separated tokens, a value and a bracketed percent.
		/// </summary>
		public String change;
		public string priceString;
		/// <summary>
		/// Live tick connection; SocketUpdate replaces it, and StopSocket unsubscribes and
		/// disconnects it.
		/// </summary>
		private Socket socket;
		/// <summary>
		/// Last app-bar offset handled; comparing a new offset with it tells collapsing from
		/// expanding and lets repeated offsets be skipped.
		/// </summary>
		private int oldScrollY = -1;
		/// <summary>
		/// Alpha lost per pixel of offset; set so a fading view reaches 0 at 60% of deltaY.
		/// </summary>
		private float deltaAlpha;
		/// <summary>
		/// Distance in pixels over which the header animates: the max header dimension minus the
		/// min one.
		/// </summary>
		private float deltaY;
		/// <summary>
		/// Start Y of each header view, read shortly after layout; -1 means not yet captured.
		/// </summary>
		private float positionDesc = -1;
		private float positionTradeNow = -1;
		private float positionTerminals = -1;
		private float positionQuoteValue = -1;
		private float positionChange24 = -1;
		private float positionTablay = -1;
		/// <summary>
		/// Scale lost per pixel of offset for the change text and the price.
		/// </summary>
		private float deltasizeChange24 = -1;
		private float deltasizeQuoteValue = -1;
		/// <summary>
		/// Collapsed target Y of each header view: its start minus a fixed dp amount times the
		/// display density.
		/// </summary>
		private float finalpositionDesc = -1;
		private float finalpositionTradeNow = -1;
		private float finalpositionTerminals = -1;
		private float finalpositionQuoteValue = -1;
		private float finalpositionChange24 = -1;
		private float finalpositionTablay = -1;
		/// <summary>
		/// Scale removed at full collapse: the change text ends at 0.85 of its size and the price
		/// at 0.60.
		/// </summary>
		private float finalsizeChange24 = 0.15f;
		private float finalsizeQuoteValue = 0.40f;
		/// <summary>
		/// Pixels moved per pixel of offset, (start − final) / deltaY, so each view reaches its
		/// target exactly at offset −deltaY.
		/// </summary>
		private float deltapositionDesc = -1;
		private float deltapositionTradeNow = -1;
		private float deltapositionTerminals = -1;
		private float deltapositionQuoteValue = -1;
		private float deltapositionChange24 = -1;
		private float deltapositionTablay = -1;
		/// <summary>
		/// Set once the header has snapped to its collapsed values, so the snap runs once per
		/// collapse; expanding clears it.
		/// </summary>
		private bool isMax = false;
		/// <summary>
		/// False until initPivotPoints completes a pass. While false, the panel methods always
		/// inflate new rows; afterwards they reuse existing children unless told to reload.
		/// </summary>
		private bool isreload = false;
		private ModalOpenAccount modalAcc;
		private bool is_open = false;
		/// <summary>
		/// Period sent with the analysis and chart requests; restored from and saved to the
		/// "timeframe" preference.
		/// </summary>
		private String timeframe = "H1";
		/// <summary>
		/// Rows built by GetInfoKotirovka and drawn by initIndicators, initAverage and
		/// initPivotPoints.
		/// </summary>
		private itemIndicator[] inticators_array;
		private itemAverage[] averages;
		private itemPivot[] pivot_array;
		private Kotirovka[] alarm;
		private string loginpass = "";
		/// <summary>
		/// Indicator summary counts and command, set by GetInfoKotirovka and shown by
		/// initIndicators.
		/// </summary>
		private int ind_sell = 0;
		private int ind_buy = 0;
		private string ind_command = "";
		/// <summary>
		/// Moving-average summary counts and command, set by GetInfoKotirovka and shown by
		/// initAverage.
		/// </summary>
		private int aver_sell = 0;
		private int aver_buy = 0;
		private string aver_command = "";
		/// <summary>
		/// Overall summary command shown by initResult.
		/// </summary>
		private string res_command = "";
		/// <summary>
		/// Set by GetInfoKotirovka when its fetch pass ends without a parse failure, and by
		/// OnDestroy; StartSocket spins until this or isstop becomes true.
		/// </summary>
		private bool isloaded = false;
		/// <summary>
		/// Set by StopSocket to end StartSocket's wait and keep it from connecting.
		/// </summary>
		private bool isstop = false;
		/// <summary>
		/// Theme sell and buy colours, resolved in OnViewCreated and used by the tick handler and
		/// the pivot panel.
		/// </summary>
		private Color red;
		private Color green;

		public FragmentAllViewItem(string loginpass)
		{
			this.loginpass = loginpass;
		}

		public FragmentAllViewItem()
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
			Bundle savedInstanceState)
		{
			// Position 0 gets the full quote layout. Every other position shares the analytics
			// layout, whose list, swipe-refresh, progress and reload views getAnalitika,
			// getPatterns and getSignals look up.
			if (mPosition == 0)
				return inflater.Inflate(Resource.Layout.item_chart_full_info, container, false);
			else
				return inflater.Inflate(Resource.Layout.item_chart_analitika, container, false);
		}

		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);
			initView();
			// red and green are resolved after initView; the tick handler and pivot panel that
			// read them run later, once the socket connects or a tab is picked.
			TypedValue typed_value = new TypedValue();
			Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
			red = new Color(typed_value.Data);
			Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
			green = new Color(typed_value.Data);
		}

		private void initView()
		{
			// Any exception during setup is swallowed, which leaves the remaining wiring for that
			// position undone.
			try
			{
				if (mPosition == 0)
				{
					//Firebase analytic
					Bundle bundle = new Bundle();
					// Logs a screen_view event with the same value as both screen name and screen
					// class.
					bundle.PutString(FirebaseAnalytics.Param.ScreenName, "SelectedQuoteDetailReview");
					bundle.PutString(FirebaseAnalytics.Param.ScreenClass, "SelectedQuoteDetailReview");
					FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

					// Marks the panels as not yet built, so the first init* passes inflate fresh
					// rows.
					isreload = false;
					// Both loads run in the background. A successful info load also releases
					// StartSocket's wait.
					GetInfoKotirovka(false);
					GetChartInfo(false);

					// 0, 50 and 100 give no split worth showing, so both percentage rows are
					// hidden.
					if (buy == 50 || buy == 100 || buy == 0)
					{
						View.FindViewById(Resource.Id.llprocent1).Visibility = ViewStates.Gone;
						View.FindViewById(Resource.Id.llprocent).Visibility = ViewStates.Gone;
					}

					((TextView)View.FindViewById(Resource.Id.instrumentName1)).Text = Activity.Intent.GetStringExtra("desc");

					View.FindViewById(Resource.Id.btntorging).Click += (s3, e3) =>
					{
						// With fast trading on, the symbol goes to Utils.GoToGooglePlay and a
						// missing target activity is ignored. Otherwise the open-account modal is
						// inflated and shown through the host SwipeDismissBaseActivity.
						if (Manager_Configuration.user_Settings.fastTrading == true)
						{
							try
							{
								Utils.GoToGooglePlay(Activity, symbol);
								return;
							}
							catch (ActivityNotFoundException)
							{
								return;
							}
						}
						else
						{
							try
							{
								if (modalAcc == null)
									modalAcc = new ModalOpenAccount();

								View view = LayoutInflater.From(Activity).Inflate(Resource.Layout.modal_openaccount, null);
								(Activity as SwipeDismissBaseActivity).createModalView(
									view as CoordinatorLayout, null,
									() =>
									{
										// Clearing modalAcc on close means the next click builds a
										// new modal.
										modalAcc = null;
									}, 0);
								modalAcc.initModalView(Activity, view);

							}
							catch (Exception)
							{

							}
						}
					};

					// The Intent's "change" extra wins over the change field.
					string text1 = Activity.Intent.GetStringExtra("change");
					if (text1 == null)
					{
						text1 = change;
					}
					TypedValue typed_value = new TypedValue();
					// Colours only the text after the first space. For "+0.0012 (+0.11%)", first
					// is "+0.0012 " and second is "(+0.11%)", which gets the buy colour. '+' is
					// checked before '-', and text with neither leaves quoteChangePercent
					// untouched.
					if (text1.Contains("+"))
					{
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
						string first = "";
						if (text1.Split(" ").Length > 0)
							first = text1.Split(" ")[0] + " ";
						string second = "";
						if (text1.Split(" ").Length > 1)
							second = text1.Split(" ")[1];
						SpannableString spannable = new SpannableString(first + second);
						spannable.SetSpan(new ForegroundColorSpan(new Color(typed_value.Data)), first.Length, first.Length + second.Length, 0);
						((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;
					}
					else if (text1.Contains("-"))
					{
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
						string first = "";
						if (text1.Split(" ").Length > 0)
							first = text1.Split(" ")[0] + " ";
						string second = "";
						if (text1.Split(" ").Length > 1)
							second = text1.Split(" ")[1];
						SpannableString spannable = new SpannableString(first + second);
						spannable.SetSpan(new ForegroundColorSpan(new Color(typed_value.Data)), first.Length, first.Length + second.Length, 0);
						((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;
					}


					// An empty "1st" extra falls back to priceString; any other value is shown as
					// is.
					string text2 = "";
					if (Activity.Intent.GetStringExtra("1st") == "")
						text2 = priceString;
					else
						text2 = Activity.Intent.GetStringExtra("1st");
					// The price is taken from the Intent here and later drives the chart's signal
					// line and the pivot label.
					price = Activity.Intent.GetFloatExtra("price", 0);
					Utils.SetTextWithDifferentFontSizes((TextView)View.FindViewById(Resource.Id.quoteValue), text2, 32, 35);//quoteValue
					((AppBarLayout)View.FindViewById(Resource.Id.appbarinstrument)).AddOnOffsetChangedListener(this);
					string[] arrtime = Resources.GetStringArray(Resource.Array.timeframe_array);
					TabLayout tabs = ((TabLayout)View.FindViewById(Resource.Id.tabLayout));
					// One tab per string in timeframe_array; the one equal to the stored timeframe
					// is selected, and with no match the first stays selected. Minimum width 0
					// lets tabs shrink to their text.
					timeframe = PreferenceManager.GetDefaultSharedPreferences(Activity).GetString("timeframe", "H1");
					int i = 0;
					int position = 0;
					foreach (string time in arrtime)
					{
						if (time == timeframe)
							position = i;

						i++;
						TabLayout.Tab tab = tabs.NewTab().SetText(time);
						tab.View.SetMinimumWidth(0);
						tabs.AddTab(tab);
					}
					tabs.SelectTab(tabs.GetTabAt(position));

					// Switching timeframe clears the analysis panel, shows the loading views,
					// saves the choice and refetches both the analysis and the quote data for the
					// new period.
					tabs.TabSelected += (s, e) =>
					{
						if (((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).ChildCount > 0)
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).RemoveViewAt(0);
						View.FindViewById(Resource.Id.pbloadchart).Visibility = ViewStates.Visible;
						View.FindViewById(Resource.Id.llinfoanalitika).Visibility = ViewStates.Visible;
						View.FindViewById(Resource.Id.scrollparamanaliz).Visibility = ViewStates.Gone;
						View.FindViewById(Resource.Id.instrumentChart1).Visibility = ViewStates.Gone;
						timeframe = e.Tab.Text;
						PreferenceManager.GetDefaultSharedPreferences(Activity).Edit().PutString("timeframe", timeframe).Apply();
						GetInfoKotirovka(false);
						GetChartInfo(false);
					};

					((View)View.FindViewById(Resource.Id.appbarinstrument)).PostDelayed(() =>
					{
						// Runs 10 ms after setup so the header views have been laid out and GetY
						// returns real positions. Loads the stored alarm list, then computes each
						// view's start, collapsed target and per-pixel step. Example: deltaY 100
						// px and density 2 move the description 36 px up, 0.36 px per pixel of
						// offset, and fade it out over 60 px.
						try
						{
							String alarm_kotirovki = PreferenceManager.GetDefaultSharedPreferences(Activity).
								GetString("alarm_kotirovki", "[]");
							alarm = JArray.Parse(alarm_kotirovki).ToObject<Kotirovka[]>();

							deltaY = Resources.GetDimension(Resource.Dimension.kotirovka_instrument_max)
									 - Resources.GetDimension(Resource.Dimension.kotirovka_instrument_min);



							positionQuoteValue = View.FindViewById(Resource.Id.quoteValue).GetY();
							positionChange24 = View.FindViewById(Resource.Id.quoteChangePercent).GetY();
							deltasizeChange24 = finalsizeChange24 / deltaY;
							deltasizeQuoteValue = finalsizeQuoteValue / deltaY;

							positionDesc = View.FindViewById(Resource.Id.instrumentName1).GetY();
							positionTablay = View.FindViewById(Resource.Id.tablayoutparent).GetY();
							positionTerminals = View.FindViewById(Resource.Id.chartTerminal).GetY();
							positionTradeNow = View.FindViewById(Resource.Id.btntorging).GetY();

							finalpositionDesc = positionDesc - 18 * Resources.DisplayMetrics.Density;
							finalpositionTerminals = positionTerminals - 18 * Resources.DisplayMetrics.Density;
							finalpositionTablay = positionTablay - 46 * Resources.DisplayMetrics.Density;
							finalpositionTradeNow = positionTradeNow - Resources.GetInteger(Resource.Integer.torging_margintop) * Resources.DisplayMetrics.Density;
							finalpositionQuoteValue = positionQuoteValue - 30 * Resources.DisplayMetrics.Density;
							finalpositionChange24 = positionChange24 - 39 * Resources.DisplayMetrics.Density;
							deltaAlpha = 1f / (deltaY * 0.6f);

							deltapositionDesc = (positionDesc - finalpositionDesc) / deltaY;
							deltapositionTradeNow = (positionTradeNow - finalpositionTradeNow) / deltaY;
							deltapositionQuoteValue = (positionQuoteValue - finalpositionQuoteValue) / deltaY;
							deltapositionChange24 = (positionChange24 - finalpositionChange24) / deltaY;
							deltapositionTablay = (positionTablay - finalpositionTablay) / deltaY;
							deltapositionTerminals = (positionTerminals - finalpositionTerminals) / deltaY;
						}
						catch (NullReferenceException)
						{

						}

					}, 10);

					// The bar shows distance from an even split: buy 70 gives (70 − 50) × 2 = 40,
					// and buy 30 gives (50 − 30) × 2 = 40 in the red branch, which also swaps in
					// the red progress drawable.
					if (buy > 50)
					{
						TypedValue typed_value2 = new TypedValue();
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value2, true);
						View.FindViewById<TextView>(Resource.Id.chartProcentBuy).SetTextColor(new Color(typed_value2.Data));
						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typed_value2, true);
						View.FindViewById<TextView>(Resource.Id.chartProcentSellTitle).SetTextColor(new Color(typed_value2.Data));
						View.FindViewById<ProgressBar>(Resource.Id.progressbarGraph).Progress = (buy - 50) * 2;
						View.FindViewById<TextView>(Resource.Id.chartProcentBuy).Text = buy.ToString() + "%";
						View.FindViewById<TextView>(Resource.Id.chartProcentSell).Text = (100 - buy).ToString() + "%";
						((ImageView)View.FindViewById<AppCompatImageView>(Resource.Id.backgroudGlow2)).SetImageResource(Resource.Drawable.weekly_glow_green);
						((ImageView)View.FindViewById<AppCompatImageView>(Resource.Id.backGlow)).SetImageResource(Resource.Drawable.weekly_fields_green);
					}
					else
					{
						TypedValue typed_value2 = new TypedValue();
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value2, true);
						View.FindViewById<TextView>(Resource.Id.chartProcentSell).SetTextColor(new Color(typed_value2.Data));
						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typed_value2, true);
						View.FindViewById<TextView>(Resource.Id.chartProcentBuyTitle).SetTextColor(new Color(typed_value2.Data));
						View.FindViewById<ProgressBar>(Resource.Id.progressbarGraph).Progress = (50 - buy) * 2;
						View.FindViewById<TextView>(Resource.Id.chartProcentBuy).Text = buy.ToString() + "%";
						View.FindViewById<TextView>(Resource.Id.chartProcentSell).Text = (100 - buy).ToString() + "%";
						((ImageView)View.FindViewById<AppCompatImageView>(Resource.Id.backgroudGlow2)).SetImageResource(Resource.Drawable.weekly_glow_red);
						((ImageView)View.FindViewById<AppCompatImageView>(Resource.Id.backGlow)).SetImageResource(Resource.Drawable.weekly_fields_red);
						View.FindViewById<ProgressBar>(Resource.Id.progressbarGraph).ProgressDrawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.progress_ind_red);
					}

					TabLayout tabs2 = ((TabLayout)View.FindViewById(Resource.Id.tabLayout2));

					TabLayout.Tab tab2 = tabs2.NewTab();
					tab2.SetText(Resource.String.radio_analitic);
					View v = tab2.View;
					// Each analysis tab label is made single-line with an end ellipsis. The label
					// is the tab view's first child when that child is a MaterialTextView,
					// otherwise its second.
					if (((ViewGroup)v).GetChildAt(0).GetType() == typeof(MaterialTextView))
					{
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
					}
					else
					{
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;

					}

					tabs2.AddTab(tab2);
					tab2 = tabs2.NewTab();
					tab2.SetText(Resource.String.indikator);
					v = tab2.View;

					if (((ViewGroup)v).GetChildAt(0).GetType() == typeof(MaterialTextView))
					{
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
					}
					else
					{
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;

					}

					tabs2.AddTab(tab2);
					tab2 = tabs2.NewTab();
					tab2.SetText(Resource.String.pivot_points);
					v = tab2.View;

					if (((ViewGroup)v).GetChildAt(0).GetType() == typeof(MaterialTextView))
					{
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(0) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;
					}
					else
					{
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).SetSingleLine(true);
						((TextView)((ViewGroup)v).GetChildAt(1) as MaterialTextView).Ellipsize = Android.Text.TextUtils.TruncateAt.End;

					}

					tabs2.AddTab(tab2);

					// Each selection first removes the current panel, if one has loaded, and the
					// matching init* method then adds its own panel.
					tabs2.TabSelected += (s, e) =>
					{
						if (((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).ChildCount > 0)
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).RemoveViewAt(0);
						// Position 0 shows moving averages, 1 indicators and any other position
						// pivot points; reload true forces fresh rows.
						if (e.Tab.Position == 0)
						{
							initAverage(true);
						}
						else if (e.Tab.Position == 1)
						{
							initIndicators(true);
						}
						else
							initPivotPoints(true);
					};

					((SwipeRefreshLayout)View.FindViewById(Resource.Id.swiperefreshinst1)).Refresh += (object e, EventArgs s) =>
					{
						// Reloads only when the loading placeholder is hidden, so a pull during a
						// running load starts nothing new; the spinner is stopped either way.
						if (View.FindViewById(Resource.Id.llinfoanalitika).Visibility != ViewStates.Visible)
						{
							View.FindViewById(Resource.Id.pbupdatequote1).Visibility = ViewStates.Gone;
							View.FindViewById(Resource.Id.progressbardata21).Visibility = ViewStates.Visible;
							View.FindViewById(Resource.Id.llinfoanalitika).Visibility = ViewStates.Visible;
							LoadChart(true);
							GetChartInfo(true);
							GetInfoKotirovka(true);
						}

						if (View.FindViewById(Resource.Id.swiperefreshinst1) != null)
							((SwipeRefreshLayout)View.FindViewById(Resource.Id.swiperefreshinst1)).Refreshing = false;
					};
					Manager_Configuration.SetColorSwiperefresh(Activity, (SwipeRefreshLayout)View.FindViewById(Resource.Id.swiperefreshinst1));



					View.FindViewById(Resource.Id.dataquote).Click += (v, y) =>
					{
						// Maps the timeframe tab index to the period string the chart screen
						// takes; index 0 and any index past 6 keep "5". This local timeframe
						// shadows the field.
						string timeframe = "5";
						switch (View.FindViewById<TabLayout>(Resource.Id.tabLayout).SelectedTabPosition)
						{
							case 1:
								timeframe = "15";
								break;
							case 2:
								timeframe = "30";
								break;
							case 3:
								timeframe = "60";
								break;
							case 4:
								timeframe = "240";
								break;
							case 5:
								timeframe = "1D";
								break;
							case 6:
								timeframe = "1W";
								break;
						}
						try
						{
							Intent intent = new Intent(Activity, typeof(ChartViewActivity));
							// '#' is percent-encoded as %23, as in the quote requests. "flag2" is
							// the int tag of the host MainActivity's binstrument image; a
							// NullReferenceException on the way is swallowed and no screen opens.
							intent.PutExtra("pair", symbol.Replace("#", "%23"));
							intent.PutExtra("desc", desc);
							intent.PutExtra("bar", true);
							intent.PutExtra("timeframe", timeframe);
							intent.PutExtra("flag2", (int)((Activity as MainActivity).FindViewById<AppCompatImageView>(Resource.Id.binstrument).Tag));
							StartActivity(intent);
							Activity.OverridePendingTransition(Resource.Animation.fui_slide_in_right, Resource.Animation.fui_slide_out_left);
						}
						catch (NullReferenceException)
						{
						}
					};


					((MikePhil.Charting.Charts.Chart)View.FindViewById(Resource.Id.instrumentChart1)).SetNoDataText("...");

				}
				else if (mPosition == 1)
				{
					//Firebase analytic
					Bundle bundle = new Bundle();
					bundle.PutString(FirebaseAnalytics.Param.ScreenName, "SelectedQuoteDetailAnalytic");
					bundle.PutString(FirebaseAnalytics.Param.ScreenClass, "SelectedQuoteDetailAnalytic");
					FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

					// Reload hides the retry row and fetches the analytics list again.
					View.FindViewById(Resource.Id.reload1).Click += (s, e) =>
					{
						View.FindViewById(Resource.Id.llreload).Visibility = ViewStates.Gone;

						getAnalitika(false);
					};

					getAnalitika(false);
				}
				else if (mPosition == 2)
				{
					//Firebase analytic
					Bundle bundle = new Bundle();
					bundle.PutString(FirebaseAnalytics.Param.ScreenName, "SelectedQuoteDetailPattern");
					bundle.PutString(FirebaseAnalytics.Param.ScreenClass, "SelectedQuoteDetailPattern");
					FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

					// Reload hides the retry row and fetches the patterns again.
					View.FindViewById(Resource.Id.reload1).Click += (s, e) =>
					{
						View.FindViewById(Resource.Id.llreload).Visibility = ViewStates.Gone;

						getPatterns(false);
					};

					getPatterns(false);
				}
				else
				{
					//Firebase analytic
					Bundle bundle = new Bundle();
					bundle.PutString(FirebaseAnalytics.Param.ScreenName, "SelectedQuoteDetailSignals");
					bundle.PutString(FirebaseAnalytics.Param.ScreenClass, "SelectedQuoteDetailSignals");
					FirebaseAnalytics.GetInstance(Context).LogEvent("screen_view", bundle);

					// Reload hides the retry row and fetches the signals again.
					View.FindViewById(Resource.Id.reload1).Click += (s, e) =>
					{
						View.FindViewById(Resource.Id.llreload).Visibility = ViewStates.Gone;

						getSignals(false);
					};

					getSignals(false);
				}
			}
			catch (Exception)
			{

			}
		}

		//Socket
		public override void OnResume()
		{
			base.OnResume();
			// Only the quote page has a live feed; StartSocket waits for the first analysis load
			// before connecting.
			if (mPosition == 0)
				StartSocket();
		}

		public void StopSocket()
		{
			// isstop is set first, so a pending StartSocket wait ends without connecting. The
			// unsubscribe payload matches the subscribe payload, and send or disconnect errors are
			// ignored.
			isstop = true;
			try
			{
				if (socket != null)
				{
					try
					{
						JSONArray symbols = new JSONArray();
						symbols.Put(symbol);
						JSONObject data = new JSONObject();
						data.Put("symbols", symbols);
						data.Put("server", "usa");
						data.Put("accountType", "standard");
						socket.Emit("tick:unsubscribe", data);
						socket.Disconnect();
					}
					catch (System.Exception)
					{
					}
				}
			}
			catch (ArgumentException)
			{

			}
		}

		public async void StartSocket()
		{
			isstop = false;
			// Spins on a pool thread until the analysis load sets isloaded or StopSocket sets
			// isstop, then connects only if not stopped meanwhile. OnDestroy setting isloaded also
			// ends the wait.
			if (isloaded == false)
				await System.Threading.Tasks.Task.Run((() =>
				{
					while (!isloaded && !isstop)
					{
					}
				}));

			if (!isstop)
				SocketUpdate();
		}

		private void SocketUpdate()
		{

			try
			{
				// Drops any previous connection before building a new one, so one fragment runs
				// one feed.
				if (socket != null)
				{
					try
					{
						socket.Disconnect();
					}
					catch (ArgumentException)
					{

					}
				}
				JSONArray symbols = new JSONArray();
				symbols.Put(symbol);

				IO.Options options = new IO.Options();
				// Websocket transport only, on the tick path.
				options.Transports = new List<string> { "websocket" };
				options.Path = "/ws/tick";
				socket = IO.Socket("https://feed.quotes.example", options);
				JSONObject js = new JSONObject();
				js.Put("symbols", symbols);
				js.Put("server", "usa");
				js.Put("accountType", "standard");

				// The subscribe is sent on every connect event, so the symbol is subscribed again
				// after a reconnect.
				socket.On("connect", (data) =>
				{
					socket.Emit("tick:subscribe", js);
				});

				socket.On("event:quote:tick", data =>
				{
					try
					{
						// Each tick carries a "tick" object read as a Kotirovka. The displayed
						// price is read and parsed on the socket thread before the UI work is
						// posted.
						JToken result = JToken.Parse(data[0].ToString())["tick"];
						Kotirovka array = result.ToObject<Kotirovka>();

						string res2 = ((TextView)View.FindViewById(Resource.Id.quoteValue)).Text;
						float resulbid = float.Parse(res2);
						Activity.RunOnUiThread(() =>
						{
							try
							{
								// delta is the new 24h change: the displayed change minus the move
								// from the displayed price to the new bid. Example: shown "+0.0020
								// …", price 1.1000 and bid 1.1010 give 0.0020 − (1.1000 − 1.1010)
								// = 0.0030, and percent (1.1010 / 1.0980 − 1) × 100 ≈ 0.27. Bids
								// under 10 get four decimals, others two.
								float delta = 0f;
								string[] split = Regex.Split(array.bid.ToString(), "\\D");
								string textformat = "{0:0.00}";
								if (array.bid < 10)
									textformat = "{0:0.0000}";

								// An empty or "-" change text leaves delta at 0, and a delta of
								// exactly 0 updates neither the change text nor the signal line.
								if (((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).Text != "" && ((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).Text != "-")
								{
									delta = float.Parse(((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).Text.Split(' ')[0].Replace("+", "")) - (resulbid - array.bid);
								}
								CombinedChart mChart = View.FindViewById<CombinedChart>(Resource.Id.instrumentChart1);
								if (delta > 0)
								{
									string first = "+" + string.Format(textformat, delta);
									string second = " (+" + string.Format("{0:0.00}", ((array.bid / (array.bid - delta) - 1) * 100)) + "%)";
									SpannableString spannable = new SpannableString(first + second);
									spannable.SetSpan(new ForegroundColorSpan(green), first.Length, first.Length + second.Length, 0);
									((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;
									// Moves the chart's dashed signal line to the new bid in the
									// matching colour.
									mChart.SetSignalLineData(new SignalLineData(array.bid, green, new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[] { 3, 2 }, 1)));
								}
								else if (delta < 0)
								{
									string first = "" + string.Format(textformat, delta);
									string second = " (" + string.Format("{0:0.00}", ((array.bid / (array.bid - delta) - 1) * 100)) + "%)";
									SpannableString spannable = new SpannableString(first + second);
									spannable.SetSpan(new ForegroundColorSpan(red), first.Length, first.Length + second.Length, 0);
									((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;
									mChart.SetSignalLineData(new SignalLineData(array.bid, red, new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[] { 3, 2 }, 1)));
								}

								// Redraws only once the chart holds line data.
								if (mChart.LineData != null)
								{
									mChart.Invalidate();
								}

								// If the sized formatting fails with an index error, the digits
								// before the bid's first non-digit character are shown instead.
								try
								{
									Utils.SetTextWithDifferentFontSizes((TextView)View.FindViewById(Resource.Id.quoteValue), string.Format(textformat, array.bid), 32, 35);//quoteValue
								}
								catch (System.IndexOutOfRangeException)
								{
									((TextView)View.FindViewById(Resource.Id.quoteValue)).Text = split[0];
								}
							}
							catch (System.Exception)
							{
							}
						});
					}
					catch (System.Exception)
					{

					}
				});
				socket.Connect();
			}
			catch (System.Exception)
			{
			}

		}

		public override void OnPause()
		{
			base.OnPause();
			// Stops the feed whenever a socket exists, whatever mPosition is.
			if (socket != null)
				StopSocket();
		}

		public override void OnStop()
		{
			base.OnStop();
			if (mPosition == 0)
				StopSocket();
		}

		public override void OnDestroy()
		{
			if (mPosition == 0)
				StopSocket();
			// Setting isloaded ends any StartSocket still waiting.
			isloaded = true;
			base.OnDestroy();
		}

		private void initResult()
		{
			// Posts the overall summary to the UI thread. Text containing "sell" takes the sell
			// colour, "buy" the buy colour, any other non-empty text gray, and an empty result
			// keeps Aqua; the same colour tints the imrotate arrow.
			if (Activity != null)
				Activity.RunOnUiThread(() =>
				{
					try
					{
						TypedValue typed_value = new TypedValue();
						Android.Graphics.Color color = Color.Aqua;
						if (res_command != "")
						{
							if (res_command.Contains("sell"))
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							else if (res_command.Contains("buy"))
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							else
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.gray_value, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
						}

						((TextView)View.FindViewById(Resource.Id.valueresult)).Text = res_command;
						((TextView)View.FindViewById(Resource.Id.valueresult)).SetTextColor(color);
						((ImageView)View.FindViewById<AppCompatImageView>(Resource.Id.imrotate)).ImageTintList = ColorStateList.ValueOf(color);
					}
					catch (NullReferenceException)
					{

					}

				});
		}
		private void initAverage(bool reload)
		{
			// An existing panel is removed from costomviewparent and a fresh one inflated on every
			// call, so the header and rows are always rebuilt.
			if (Activity != null)
				Activity.RunOnUiThread(() =>
				{
					try
					{
						LinearLayout content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						if (content == null)
						{
							View view1 = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_costoms_element, null, false);
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).AddView(view1);
							content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						}
						else
						{
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).RemoveViewAt(0);
							View view1 = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_costoms_element, null, false);
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).AddView(view1);
							content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						}
						TypedValue typed_value = new TypedValue();
						Android.Graphics.Color color = Color.Aqua;
						// Sell rotates the arrow 180° and mirrors it; buy leaves it at 0; any
						// other command hides it.
						int rotation = 0;
						if (aver_command.Contains("sell"))
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
							rotation = 180;
						}
						else if (aver_command.Contains("buy"))
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
						}
						else
						{
							rotation = -90;
							Activity.Theme.ResolveAttribute(Resource.Attribute.gray_value, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
						}

						((TextView)View.FindViewById(Resource.Id.cremecommandinstr)).Text = aver_command.ToUpper();
						((TextView)View.FindViewById(Resource.Id.cremecommandinstr)).SetTextColor(color);

						// When buys outnumber sells, each count sits under its own label;
						// otherwise titlesell shows the buy count and titlebuy the sell count.
						if (aver_buy > aver_sell)
						{
							((TextView)View.FindViewById(Resource.Id.titlesell)).Text = "Sell (" + aver_sell + ")";
							((TextView)View.FindViewById(Resource.Id.titlebuy)).Text = "Buy (" + aver_buy + ")";
						}
						else
						{
							((TextView)View.FindViewById(Resource.Id.titlesell)).Text = "Buy (" + aver_buy + ")";
							((TextView)View.FindViewById(Resource.Id.titlebuy)).Text = "Sell (" + aver_sell + ")";
						}

						if (rotation == -90)
							View.FindViewById(Resource.Id.imrotate).Visibility = ViewStates.Gone;
						else
						{
							View.FindViewById(Resource.Id.imrotate).Rotation = rotation;
							if (rotation > 0)
								View.FindViewById(Resource.Id.imrotate).ScaleX = -1;
						}

						View.FindViewById(Resource.Id.llinfoanalitika).Visibility = ViewStates.Gone;
						View.FindViewById(Resource.Id.scrollparamanaliz).Visibility = ViewStates.Visible;
						View.FindViewById(Resource.Id.paramanalitika).Visibility = ViewStates.Visible;

						// One row per average, MA5 to MA200. Rows are inflated when panels aren't
						// built yet or reload is set; otherwise row i is child 1 + i, after the
						// header. Columns: hour gets s3 (SMMA), day s2 (EMA), week s1 (SMA).
						for (int i = 0; i < averages.Length; i++)
						{
							View v = null;
							if (isreload == false | reload)
							{
								v = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_averen, null, false);
								content.AddView(v);
							}
							else
							{
								v = content.GetChildAt(1 + i);
							}
							v.FindViewById<TextView>(Resource.Id.hourAverage).TextFormatted = averages[i].s3;
							v.FindViewById<TextView>(Resource.Id.dayAverage).TextFormatted = averages[i].s2;
							v.FindViewById<TextView>(Resource.Id.weekAverage).TextFormatted = averages[i].s1;
							v.FindViewById<TextView>(Resource.Id.averageTitle).Text = averages[i].name;
						}
					}
					catch (JsonException)
					{

					}
					catch (Java.Lang.IllegalStateException)
					{

					}
					catch (NullReferenceException)
					{

					}
					catch (Java.Lang.NullPointerException)
					{

					}

					try
					{
						// With no indicator data yet, a retry footer tagged 10 becomes the last
						// child of costomviewparent, or an existing footer is re-enabled with its
						// normal background.
						if (inticators_array == null)
						{
							try
							{
								RelativeLayout content1 = View.FindViewById<RelativeLayout>(Resource.Id.costomviewparent);
								View.FindViewById(Resource.Id.llinfoanalitika).Visibility = ViewStates.Gone;
								View.FindViewById(Resource.Id.pbupdatequote).Visibility = ViewStates.Gone;

								// The last child's int Tag tells whether the footer is already
								// there.
								if ((int)content1.GetChildAt(content1.ChildCount - 1).Tag != 10)
								{
									View call_previously = LayoutInflater.From(Activity).Inflate(Resource.Layout.bottom_call_previously, null, false);
									call_previously.Tag = 10;
									call_previously.SetPadding(0, 12, 0, 12);
									// The click greys out and disables the footer, then reruns all
									// three quote loads.
									call_previously.FindViewById(Resource.Id.reload1).Click += (e, s) =>
									{
										((View)e).Background = new ColorDrawable(Android.Graphics.Color.LightGray);
										((View)e).Enabled = false;

										GetInfoKotirovka(true);
										GetChartInfo(true);
										LoadChart(true);
									};
									content1.AddView(call_previously);
								}
								else
								{
									View call_previously = content1.GetChildAt(content1.ChildCount - 1).FindViewById(Resource.Id.reload1);
									call_previously.Enabled = true;
									call_previously.Background = new ColorDrawable(new Android.Graphics.Color(93, 148, 199));
								}
							}
							catch (JsonException)
							{

							}
							catch (Java.Lang.IllegalStateException)
							{

							}
							catch (NullReferenceException)
							{

							}
							catch (Java.Lang.NullPointerException)
							{

							}
						}
					}
					catch (NullReferenceException)
					{

					}

				});
		}

		private void initIndicators(bool reload)
		{
			// Unlike initAverage, it keeps an existing panel and inflates the indicator layout
			// only when none is present. The command colour follows the same sell, buy, gray rule.
			if (Activity != null)
				Activity.RunOnUiThread(() =>
				{
					try
					{
						LinearLayout content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						TypedValue typed_value = new TypedValue();
						Android.Graphics.Color color = Color.Aqua;
						if (ind_command.Contains("sell"))
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
						}
						else if (ind_command.Contains("buy"))
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
						}
						else
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.gray_value, typed_value, true);
							color = new Android.Graphics.Color(typed_value.Data);
						}

						if (content == null)
						{
							View view1 = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_indikator, null, false);
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).AddView(view1);
							content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						}

						((TextView)View.FindViewById(Resource.Id.cremecommandinstr)).Text = ind_command.ToUpper();
						((TextView)View.FindViewById(Resource.Id.cremecommandinstr)).SetTextColor(color);

						if (ind_buy > ind_sell)
						{
							((TextView)View.FindViewById(Resource.Id.titlesell)).Text = "Sell (" + ind_sell + ")";
							((TextView)View.FindViewById(Resource.Id.titlebuy)).Text = "Buy (" + ind_buy + ")";
						}
						else
						{
							((TextView)View.FindViewById(Resource.Id.titlesell)).Text = "Buy (" + ind_buy + ")";
							((TextView)View.FindViewById(Resource.Id.titlebuy)).Text = "Sell (" + ind_sell + ")";
						}
						// Compound indicators show their spanned multi-line name, others the plain
						// name; the signal and value text come from GetInfoKotirovka.
						for (int i = 0; i < inticators_array.Length; i++)
						{
							View v = null;
							if (isreload == false | reload)
							{
								v = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_costom, null, false);
								content.AddView(v);
							}
							else
							{
								v = content.GetChildAt(1 + i);
							}

							if (inticators_array[i].sname != null)
								v.FindViewById<TextView>(Resource.Id.costomname).TextFormatted = inticators_array[i].sname;
							else
								v.FindViewById<TextView>(Resource.Id.costomname).Text = inticators_array[i].name;
							v.FindViewById<TextView>(Resource.Id.deistvie).SetTextColor(inticators_array[i].color);
							v.FindViewById<TextView>(Resource.Id.deistvie).Text = inticators_array[i].s2;
							v.FindViewById<TextView>(Resource.Id.value).Text = inticators_array[i].s1;

						}
					}
					catch (JsonException)
					{

					}
					catch (Java.Lang.IllegalStateException)
					{

					}
					catch (NullReferenceException)
					{

					}
					catch (Java.Lang.NullPointerException)
					{

					}
				});
		}
		private void initPivotPoints(bool reload)
		{
			// Picks a support or resistance label from pivot_array rows 5 (S1) and 3 (R1), read
			// across the classic, Fibonacci, Camarilla and Woodie columns.
			if (Activity != null)
				Activity.RunOnUiThread(() =>
				{
					try
					{
						LinearLayout content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						if (content == null)
						{
							View view1 = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_pivotpoints, null, false);
							((RelativeLayout)View.FindViewById(Resource.Id.costomviewparent)).AddView(view1);
							view1.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
							content = View.FindViewById<LinearLayout>(Resource.Id.contentInstrument1);
						}

						// Commas are turned into the invariant decimal point before parsing, so
						// "1,2345" reads as 1.2345 on any device culture.
						float r4 = float.Parse(pivot_array[5].s1.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						float r3 = float.Parse(pivot_array[5].s2.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						float r2 = float.Parse(pivot_array[5].s3.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						float r1 = float.Parse(pivot_array[5].s4.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						// max is the highest of the four S1 values.
						float max = Math.Max(r4, r3);
						max = Math.Max(max, r2);
						max = Math.Max(max, r1);


						r4 = float.Parse(pivot_array[3].s1.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							 CultureInfo.InvariantCulture.NumberFormat);
						r3 = float.Parse(pivot_array[3].s2.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						r2 = float.Parse(pivot_array[3].s3.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);
						r1 = float.Parse(pivot_array[3].s4.Replace(",", CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator),
							CultureInfo.InvariantCulture.NumberFormat);

						// min is the lowest of the four R1 values.
						float min = Math.Min(r4, r3);
						min = Math.Min(min, r2);
						min = Math.Min(min, r1);
						TypedValue typed_value = new TypedValue();
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
						Color sellColor = new Color(typed_value.Data);
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
						Color buyColor = new Color(typed_value.Data);
						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typed_value, true);
						Color pivotColor = new Color(typed_value.Data);
						// A price at or below max is labelled SUPPORT with max shown. Otherwise a
						// price at or above min is RESISTANCE with min shown. Only a price above
						// max and below min is NEUTRAL: max 1.0950, min 1.1050 and price 1.1000
						// give NEUTRAL.
						if (price <= max)
						{
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).SetTextColor(green);
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).Text = "SUPPORT";
							((View)content).FindViewById<TextView>(Resource.Id.titlebuy).Text = max.ToString() ?? "";
						}
						else if (price >= min)
						{
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).SetTextColor(sellColor);
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).Text = "RESISTANCE";
							((View)content).FindViewById<TextView>(Resource.Id.titlebuy).Text = min.ToString() ?? "";
						}
						else
						{
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).Text = "NEUTRAL";
							((View)content).FindViewById<TextView>(Resource.Id.valuepivot).SetTextColor(pivotColor);
							((View)content).FindViewById<TextView>(Resource.Id.titlebuy).Text = "";
						}



						// Nine rows, R4 to S4 with PP in the middle; every column of a row takes
						// that row's colour.
						for (int i = 0; i < pivot_array.Length; i++)
						{
							View v = null;
							if (isreload == false | reload)
							{
								v = LayoutInflater.From(Activity).Inflate(Resource.Layout.instrument_pivot_element, null, false);
								content.AddView(v);
							}
							else
							{
								v = content.GetChildAt(1 + i);
							}

							TextView textView = v.FindViewById<TextView>(Resource.Id.pivotName);
							textView.Text = pivot_array[i].name;
							textView.SetTextColor(pivot_array[i].color);
							textView = v.FindViewById<TextView>(Resource.Id.classic);
							textView.Text = pivot_array[i].s1;
							textView.SetTextColor(pivot_array[i].color);
							textView = v.FindViewById<TextView>(Resource.Id.fibo);
							textView.Text = pivot_array[i].s2;
							textView.SetTextColor(pivot_array[i].color);
							textView = v.FindViewById<TextView>(Resource.Id.camarilla);
							textView.Text = pivot_array[i].s3;
							textView.SetTextColor(pivot_array[i].color);
							textView = v.FindViewById<TextView>(Resource.Id.woody);
							textView.Text = pivot_array[i].s4;
							textView.SetTextColor(pivot_array[i].color);

						}

						// From here on, calls without reload reuse the existing rows.
						isreload = true;
					}
					catch (JsonException)
					{

					}
					catch (Java.Lang.IllegalStateException)
					{

					}
					catch (NullReferenceException)
					{

					}
					catch (Java.Lang.NullPointerException)
					{

					}
				});
		}

		private async void GetInfoKotirovka(bool isStart)
		{
			JObject result = null;
			// Fetches the analysis JSON for symbol and timeframe on a pool thread and turns it
			// into averages, inticators_array, pivot_array and the summary fields, posting
			// initAverage (when its tab is selected) and initResult.
			await System.Threading.Tasks.Task.Run((() =>
			{
				// isloaded is cleared and then set before the fetch, so the loop body runs once. A
				// JSON or invalid-operation failure sets it back to false and leaves StartSocket
				// waiting; the other caught failures leave it true.
				isloaded = false;
				try
				{
					while (!isloaded)
					{
						isloaded = true;
						result = (InstrumentsQuoteService.GetInfoKotirovka(Activity, symbol, timeframe));
						TypedValue typed_value = new TypedValue();
						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_value, typed_value, true);
						Android.Graphics.Color color = new Android.Graphics.Color(typed_value.Data);

						Android.Graphics.Color default_color1 = color;

						// moving_averages holds SMA, EMA and SMMA values keyed by period, and
						// signals.MA holds a signal under the same keys.
						JObject averens = (JObject)result["moving_averages"];
						JObject averensummary = (JObject)result["signals"]["MA"];

						string[] array_name = new string[] { "5", "10", "20", "50", "100", "200" };


						// Decimals follow SMA5's integer part: "1.08423" splits to "1" and keeps
						// four decimals, while "105.2" gives 105 > 9 and two. A missing SMA5 gives
						// an empty string and a FormatException, which also keeps four.
						string format = "{0:0.0000}";
						try
						{
							var s1 = Regex.Split(averens["SMA5"]?.ToString() ?? "", "\\D");
							if (int.Parse(s1[0]) > 9)
								format = "{0:0.00}";
						}
						catch (FormatException)
						{

						}

						// Rebuilt on each load, so the panels always see one consistent set.
						averages = new itemAverage[array_name.Length];

						SpannableString sp1 = new SpannableString("");
						// Each average gets three spans "value\nSIGNAL", where only the signal is
						// coloured sell, buy or gray. For example, 1.0842 with "buy" gives
						// "1.0842\nBUY" with BUY in the buy colour.
						for (int i = 0; i < array_name.Length; i++)
						{
							averages[i] = new itemAverage();
							averages[i].name = "MA" + array_name[i];



							string first = string.Format(format, averens["SMA" + array_name[i]]) + "\n";
							string second = averensummary["SMA" + array_name[i]]?.ToString() ?? "";
							color = default_color1;
							if (second == "sell")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							else if (second == "buy")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							sp1 = new SpannableString(first + second.ToUpper());
							sp1.SetSpan(new ForegroundColorSpan(color), first.Length, first.Length + second.Length, 0);
							averages[i].s1 = sp1;



							first = string.Format(format, averens["EMA" + array_name[i]]) + "\n";
							second = averensummary["EMA" + array_name[i]]?.ToString() ?? "";
							color = default_color1;
							if (second == "sell")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							else if (second == "buy")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							sp1 = new SpannableString(first + second.ToUpper());
							sp1.SetSpan(new ForegroundColorSpan(color), first.Length, first.Length + second.Length, 0);
							averages[i].s2 = sp1;



							first = string.Format(format, averens["SMMA" + array_name[i]]) + "\n";
							second = averensummary["SMMA" + array_name[i]]?.ToString() ?? "";
							color = default_color1;
							if (second == "sell")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							else if (second == "buy")
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
								color = new Android.Graphics.Color(typed_value.Data);
							}
							sp1 = new SpannableString(first + second.ToUpper());
							sp1.SetSpan(new ForegroundColorSpan(color), first.Length, first.Length + second.Length, 0);
							averages[i].s3 = sp1;

						}

						// summary.result feeds initResult; summary.MA gives the average command
						// and counts.
						averensummary = (JObject)result["signals"]["summary"];
						res_command = averensummary["result"]?.ToString() ?? "";
						averensummary = (JObject)averensummary["MA"];
						aver_command = averensummary["command"]?.ToString() ?? "";

						color = default_color1;
						// The buy and sell counts must be numeric text. A missing count counts
						// as 0.
						aver_sell = short.Parse(averensummary["sell"]?.ToString() ?? "0");
						aver_buy = short.Parse(averensummary["buy"]?.ToString() ?? "0");


						// The averages panel is redrawn here only when its tab is selected. The
						// other panels are drawn when their tab is picked. The tab layout is read
						// from the pool thread.
						if (((TabLayout)View.FindViewById(Resource.Id.tabLayout2)).SelectedTabPosition == 0)
						{
							initAverage(true);
						}
						initResult();

						//indikatori

						Android.Graphics.Color default_color = color;

						// summary.indicators gives the indicator command and counts.
						// signals.indicators gives each indicator's signal, and indicators gives
						// its value, either a number or an object of sub-values.
						JObject indicators = (JObject)result["signals"]["summary"]["indicators"];
						ind_command = indicators["command"]?.ToString() ?? "";


						ind_buy = short.Parse(indicators["buy"]?.ToString() ?? "0");
						ind_sell = short.Parse(indicators["sell"]?.ToString() ?? "0");

						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_value, typed_value, true);
						color = new Android.Graphics.Color(typed_value.Data);

						JObject resul1 = (JObject)result["signals"]["indicators"];
						JObject resul2 = result["indicators"] as JObject;
						// Display names come from a JSON string resource: a plain indicator's key
						// maps to its name, a compound one's to an object with "Name" and a label
						// per sub-key.
						JObject costoms_names = JObject.Parse(Resources.GetString(Resource.String.instrument_indicators_names));
						int i1 = -1;

						// One slot per key in indicators; i1 tracks the slot being filled.
						inticators_array = new itemIndicator[resul2.Count];
						foreach (KeyValuePair<string, JToken> resul in resul2)
						{
							i1++;
							string values = "";
							string key = resul.Key;
							string signal = "-";
							if (resul1[resul.Key] != null)
								signal = resul1[resul.Key]?.ToString() ?? "";
							// A compound indicator builds "Name\n - label\n - label" with the
							// labels gray, and one formatted value per line. Each value is
							// preceded by a newline, so values line up with the labels below the
							// name.
							if (resul.Value is JObject)
							{
								JObject bufferObject = resul.Value as JObject;

								string name = costoms_names[resul.Key]["Name"]?.ToString() ?? "";
								JObject jObject = costoms_names[resul.Key] as JObject;

								key = name;
								foreach (KeyValuePair<string, JToken> obj1 in bufferObject)
								{
									key = key + "\n - " + jObject[obj1.Key]?.ToString();
									values = values + "\n" + string.Format(format, obj1.Value.ToObject<float>());
								}
								SpannableString sp = new SpannableString(key);
								sp.SetSpan(new ForegroundColorSpan(color), name.Length, key.Length, 0);
								inticators_array[i1] = new itemIndicator();
								inticators_array[i1].sname = sp;
							}
							else
							{
								key = costoms_names[resul.Key]?.ToString() ?? "";
								inticators_array[i1] = new itemIndicator();
								inticators_array[i1].name = key;
								values = string.Format(format, resul.Value.ToObject<float>());
							}

							inticators_array[i1].s1 = values;

							// Signal colours: text containing "buy" gets the buy colour, "sell"
							// the sell colour; "neutral" or a missing signal ("-") gets
							// gray_value, anything else dark_gray.
							if (signal.Contains("buy"))
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
								inticators_array[i1].color = new Android.Graphics.Color(typed_value.Data);

							}
							else if (signal.Contains("sell"))
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
								inticators_array[i1].color = new Android.Graphics.Color(typed_value.Data);
							}
							else if (signal == "neutral" || signal == "-")
							{
								inticators_array[i1].color = color;
							}
							else
							{
								Activity.Theme.ResolveAttribute(Resource.Attribute.dark_gray, typed_value, true);
								inticators_array[i1].color = new Android.Graphics.Color(typed_value.Data);
							}
							inticators_array[i1].s2 = signal;


						}


						//pivot points
						JObject com2 = result["pivot_points"] as JObject;
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
						Android.Graphics.Color color2 = new Android.Graphics.Color(typed_value.Data);
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
						Android.Graphics.Color color3 = new Android.Graphics.Color(typed_value.Data);

						// R4 to R1 take the sell colour, PP at index 4 is gray, and S1 to S4 take
						// the buy colour; a method with no value for a row shows "-".
						array_name = new string[] { "r4", "r3", "r2", "r1", "pivotPoints", "s1", "s2", "s3", "s4" };


						pivot_array = new itemPivot[array_name.Length];

						Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typed_value, true);
						Android.Graphics.Color color4 = new Android.Graphics.Color(typed_value.Data);
						for (int i = 0; i < array_name.Length; i++)
						{
							pivot_array[i] = new itemPivot();

							if (i == 4)
							{
								pivot_array[i].name = "PP";
								pivot_array[i].color = color4;
							}
							else
							{
								if (i < 4)
								{
									pivot_array[i].color = color2;
								}
								else
								{
									pivot_array[i].color = color3;
								}
								pivot_array[i].name = array_name[i].ToUpper();
							}
							JToken value = com2["classic"][array_name[i]];
							if (value != null)
								pivot_array[i].s1 = string.Format(format, value.ToObject<float>());
							else
								pivot_array[i].s1 = "-";
							value = com2["fibonacci"][array_name[i]];
							if (value != null)
								pivot_array[i].s2 = string.Format(format, value.ToObject<float>());
							else
								pivot_array[i].s2 = "-";
							value = com2["camarilla"][array_name[i]];

							if (value != null)
								if (value != null)
									pivot_array[i].s3 = string.Format(format, value.ToObject<float>());
								else
									pivot_array[i].s3 = "-";
							value = com2["woodie"][array_name[i]];
							if (value != null)
								pivot_array[i].s4 = string.Format(format, value.ToObject<float>());
							else
								pivot_array[i].s4 = "-";
						}

					}
				}
				catch (System.InvalidOperationException)
				{
					isloaded = false;
				}
				catch (JsonException)
				{
					isloaded = false;
				}
				catch (Java.Lang.IllegalStateException)
				{

				}
				catch (NullReferenceException)
				{

				}
				catch (Java.Lang.NullPointerException)
				{

				}
			}));
		}

		private async void GetChartInfo(bool isStart)
		{
			string rezult = "";
			// Requests the quote summary up to three times and retries only on the "nointernet"
			// and "badgateaway" results; any other text ends the loop. After the await, the views
			// are filled from the first array element, and LoadChart starts the price chart.
			await System.Threading.Tasks.Task.Run((() =>
			{
				try
				{
					bool status2 = false;
					MT5Request bridarex = new MT5Request();
					int j = 0;
					while (j <= 2 & !status2)
					{
						rezult = bridarex.GetSyncMT5Request(Activity, "https://api.quotes.example/get-quotes-info?_format=json&array&pair=" + symbol.Replace("#", "%23"), "result");
						if (rezult != "nointernet" && rezult != "badgateaway")
						{
							status2 = true;
						}
						else
						{
							rezult = "";
							j++;
						}
					}
				}
				catch (System.NullReferenceException)
				{

				}
			}));

			if (rezult != "")
			{
				try
				{



					// Swaps the data progress bar for the update indicator once data has arrived.
					View.FindViewById(Resource.Id.pbupdatequote1).Visibility = ViewStates.Visible;
					View.FindViewById(Resource.Id.progressbardata21).Visibility = ViewStates.Gone;

					float text_margin = Resources.GetDimension(Resource.Dimension.chart_height_moreinfobtn) * Manager_Configuration.user_Settings.scale_font;

					JArray system = JArray.Parse(rezult);
					ChartInfo array = (system[0]).ToObject<ChartInfo>();

					LoadChart(false);

					Android.Graphics.Color color = new Android.Graphics.Color(((TextView)View.FindViewById(Resource.Id.dayOpenTitle)).CurrentTextColor);
					SpannableString sp1 = null;
					string format = "{0:0.0000}";
					// Open prices of 10 or more get two decimals, smaller ones four: 1.23456 shows
					// as "1.2346", 105.3 as "105.30".
					if (array.rate_open.open >= 10)
						format = "{0:0.00}";

					// While the header still shows the "-" placeholder, price and 24h change are
					// filled from this response. A change containing '-' is sell coloured; any
					// other gets a '+' before its percent.
					if (((TextView)View.FindViewById(Resource.Id.quoteValue)).Text == "-")
					{
						Utils.SetTextWithDifferentFontSizes((TextView)View.FindViewById(Resource.Id.quoteValue), string.Format(format, array.bid), 32, 35);//quoteValue
						string change = Activity.Intent.GetStringExtra("change");
						if (change == null)
						{
							change = this.change;
						}
						TypedValue typed_value = new TypedValue();
						if (array.change24h.ToString().Contains("-"))
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typed_value, true);
							string first = array.change24h.ToString();
							string second = string.Format(" ({0}%)", array.change24h_percent);
							SpannableString spannable = new SpannableString(first + second);
							spannable.SetSpan(new ForegroundColorSpan(new Color(typed_value.Data)), first.Length, first.Length + second.Length, 0);
							((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;
						}
						else
						{
							Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typed_value, true);
							string first = array.change24h.ToString();
							string second = string.Format(" (+{0}%)", array.change24h_percent);
							SpannableString spannable = new SpannableString(first + second);
							spannable.SetSpan(new ForegroundColorSpan(new Color(typed_value.Data)), first.Length, first.Length + second.Length, 0);
							((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).TextFormatted = spannable;

						}
					}

					string text1 = "";
					string text2 = "";
					TypedValue typedValue = new TypedValue();
					Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typedValue, true);
					Android.Graphics.Color color1 = new Android.Graphics.Color(typedValue.Data);
					Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typedValue, true);
					Android.Graphics.Color color2 = new Android.Graphics.Color(typedValue.Data);

					((TextView)View.FindViewById(Resource.Id.dayOpen)).Text = string.Format(format, array.rate_open.open);

					// Each change row shows the signed value plus its coloured percent: change24h
					// 0.0012 with 0.11 gives "+0.0012  (+0.11%)". A negative value keeps its own
					// minus and takes the sell colour.
					if (array.change24h >= 0)
					{
						text1 = "+" + string.Format(format, array.change24h);
						color = color2;
						text2 = "  (+" + array.change24h_percent.ToString() + "%)";
					}
					else
					{
						text1 = string.Format(format, array.change24h) ?? "";
						color = color1;
						text2 = "  (" + array.change24h_percent.ToString() + "%)";
					}
					sp1 = new SpannableString(text1 + text2);
					sp1.SetSpan(new ForegroundColorSpan(color), text1.Length, text1.Length + text2.Length, 0);
					((TextView)View.FindViewById(Resource.Id.dayProcent)).TextFormatted = sp1;

					if (array.rate_7d.change >= 0)
					{
						text1 = "+" + string.Format(format, array.rate_7d.change);
						color = color2;
						text2 = "  (+" + array.rate_7d.change_percent.ToString() + "%)";
					}
					else
					{
						text1 = string.Format(format, array.rate_7d.change) ?? "";
						color = color1;
						text2 = "  (" + array.rate_7d.change_percent.ToString() + "%)";
					}
					sp1 = new SpannableString(text1 + text2);
					sp1.SetSpan(new ForegroundColorSpan(color), text1.Length, text1.Length + text2.Length, 0);
					((TextView)View.FindViewById(Resource.Id.value_price_changeWeeklyPercent)).TextFormatted = sp1;

					if (array.rate_30d.change >= 0)
					{
						text1 = "+" + string.Format(format, array.rate_30d.change);
						color = color2;
						text2 = "  (+" + array.rate_30d.change_percent.ToString() + "%)";
					}
					else
					{
						text1 = string.Format(format, array.rate_30d.change) ?? "";
						color = color1;
						text2 = "  (" + array.rate_30d.change_percent.ToString() + "%)";
					}
					sp1 = new SpannableString(text1 + text2);
					sp1.SetSpan(new ForegroundColorSpan(color), text1.Length, text1.Length + text2.Length, 0);
					((TextView)View.FindViewById(Resource.Id.value_price_changeMonthPercent)).TextFormatted = sp1;

					((TextView)View.FindViewById(Resource.Id.day_min_max)).Text = string.Format(format, array.minmax_52w.min) + " - " + string.Format(format, array.minmax_52w.max);
					((TextView)View.FindViewById(Resource.Id.day_min_day)).Text = string.Format(format, array.minmax.min) + " - " + string.Format(format, array.minmax.max);



				}
				catch (JsonException)
				{

				}
				catch (Java.Lang.IllegalStateException)
				{

				}
				catch (NullReferenceException)
				{

				}

			}
		}

		private async void LoadChart(bool isStart)
		{
			int count = 100;
			// Downloads up to 100 closing prices for symbol and timeframe and draws them as a
			// filled line with a dashed signal line at price. On failure the chart shows "error
			// connection" and a custom toast appears.
			View.FindViewById(Resource.Id.pbloadchart).Visibility = ViewStates.Visible;
			View.FindViewById(Resource.Id.instrumentChart1).Visibility = ViewStates.Gone;
			CombinedChart mChart = View.FindViewById<CombinedChart>(Resource.Id.instrumentChart1);
			string[] datelist = new string[count];
			MikePhil.Charting.Data.Entry[] LineValues = new MikePhil.Charting.Data.Entry[count];
			string rezult = "";
			FormattedValueFromSignals formated = new FormattedValueFromSignals();
			await System.Threading.Tasks.Task.Run((() =>
			{
				bool status2 = false;
				byte j = 0;
				rezult = "";
				// Up to four attempts. A reply counts only if it is longer than 200 characters and
				// isn't a sentinel; a missing "ticks" array makes the parse fail, which also costs
				// an attempt. Each bar becomes an entry x = index, y = Close, with its Date kept
				// for the x labels.
				while (j <= 3 & !status2)
				{
					try
					{
						MT5Request bridarex = new MT5Request();
						int unix = (int)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
						rezult = bridarex.GetSyncMT5Request(Activity, "https://api.quotes.example/get-quotes-hloc?_format=json&array&limit=" + count + "&pair=" + symbol.Replace("#", "%23") + "&period=" + timeframe, "result");

						if (rezult.Length > 200 && rezult != "nointernet" && rezult != "badgateaway")
						{
							JArray rez = JArray.Parse(JArray.Parse(rezult)[0]["ticks"]?.ToString() ?? "");
							if (rez != null)
							{
								status2 = true;
								// count becomes the number of bars received, so the Take below
								// trims the unused slots of the 100-slot arrays.
								count = rez.Count;
								for (int i = 0; i < count; i++)
								{
									LineValues[i] = new MikePhil.Charting.Data.Entry(i, (float)rez[i]["Close"]);
									datelist[i] = rez[i]["Date"]?.ToString() ?? "";
								}
								formated.datelist = datelist;
							}
							else
							{
								j++;
							}
						}
						else
						{
							rezult = "";
							j++;
						}
					}
					catch (NullReferenceException)
					{
						rezult = "";
						j++;
					}
					catch (JsonException)
					{
						rezult = "";
						j++;
					}
				}

			}));

			try
			{

				if (rezult != "")
				{
					// Static chart: touch, drag, zoom, markers and legend are off. Only the right
					// axis shows labels, six of them; the x axis shows four.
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

					XAxis xAxis1 = mChart.XAxis;
					xAxis1.Position = XAxis.XAxisPosition.Bottom;
					xAxis1.TextSize = Resources.GetFloat(Resource.Dimension.timeframe_text_size);
					xAxis1.MAxisRectPaint = new Paint();
					xAxis1.MAxisRectPaint.SetStyle(Paint.Style.Fill);
					mChart.IsDrawCustomMarkers = false;
					xAxis1.ValueFormatter = formated;
					xAxis1.YOffset = 4f;
					xAxis1.EnableGridDashedLine(3f, 2f, 1f);
					xAxis1.GridColor = new Color(66, 73, 84);
					xAxis1.SetDrawAxisLine(false);
					mChart.AxisLeft.SetDrawLabels(false);
					mChart.AxisLeft.SetDrawAxisLine(false);
					mChart.AxisLeft.SetDrawGridLines(false);
					YAxis yAxis1 = mChart.AxisRight;

					mChart.AxisLeft.Position = YAxis.YAxisLabelPosition.OutsideChart;
					yAxis1.Position = YAxis.YAxisLabelPosition.OutsideChart;
					yAxis1.EnableGridDashedLine(3f, 2f, 1f);
					yAxis1.GridColor = new Color(66, 73, 84);
					yAxis1.TextSize = Resources.GetFloat(Resource.Dimension.timeframe_text_size);
					yAxis1.Enabled = true;
					yAxis1.ValueFormatter = new YFormattedValue();
					yAxis1.LabelCount = 6;
					yAxis1.SetDrawAxisLine(false);
					yAxis1.MAxisRectPaint = new Paint();
					yAxis1.MAxisRectPaint.SetStyle(Paint.Style.Fill);
					xAxis1.MAxisRectSize = new RectF(0, 0, 12, 12);
					xAxis1.LabelCount = 4;
					yAxis1.MAxisRectSize = new RectF(0, 0, 12, 12);
					mChart.RoundCorner = 8f;

					LineValues = LineValues.Take(count).ToArray();
					LineDataSet set1 = new LineDataSet(LineValues, "Dat");
					set1.SetMode(LineDataSet.Mode.Linear);
					set1.SetDrawIcons(false);
					set1.SetDrawValues(false);
					set1.LineWidth = 1f;
					set1.SetDrawFilled(true);
					set1.SetDrawCircles(false);
					Drawable drawable = null;
					drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.background_for_graph_linear);

					CombinedData data = new CombinedData();
					data.SetData(new LineData(set1));
					mChart.Data = data;
					float last_value = LineValues[LineValues.Length - 1].GetY();
					TypedValue typedValue = new TypedValue();
					Activity.Theme.ResolveAttribute(Resource.Attribute.priceBuy, typedValue, true);
					Android.Graphics.Color color = new Android.Graphics.Color(typedValue.Data);
					// The line and fill turn to the sell colour when the header change text
					// contains '-', otherwise they keep the buy colour.
					if (((TextView)View.FindViewById(Resource.Id.quoteChangePercent)).Text.Contains("-"))
					{
						Activity.Theme.ResolveAttribute(Resource.Attribute.priceSell, typedValue, true);
						color = new Android.Graphics.Color(typedValue.Data);
						drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.background_for_graph_linearsell);
					}
					set1.Color = color;
					set1.FillDrawable = drawable;

					Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typedValue, true);
					yAxis1.TextColor = new Android.Graphics.Color(typedValue.Data);
					Activity.Theme.ResolveAttribute(Resource.Attribute.gray_color, typedValue, true);
					xAxis1.TextColor = new Android.Graphics.Color(typedValue.Data);

					// The signal line sits at the price field, which later ticks move to each new
					// bid.
					mChart.SetSignalLineData(new SignalLineData(price, color, new RectF(0, 0, 10, 10), 1f, new DashPathEffect(new float[] { 3, 2 }, 1), 5f));
					Activity.Theme.ResolveAttribute(Resource.Attribute.dark_gray, typedValue, true);
					mChart.FillColorofSignalLebel = new Android.Graphics.Color(typedValue.Data);
					mChart.Invalidate();


					View.FindViewById(Resource.Id.pbloadchart).Visibility = ViewStates.Gone;
					View.FindViewById(Resource.Id.instrumentChart1).Visibility = ViewStates.Visible;
				}
				else
				{
					// On failure the chart is still made visible so its no-data text shows.
					View.FindViewById(Resource.Id.pbloadchart).Visibility = ViewStates.Gone;
					View.FindViewById(Resource.Id.instrumentChart1).Visibility = ViewStates.Visible;
					mChart.SetNoDataText("error connection");
					mChart.Invalidate();
					View view1 = LayoutInflater.From(Activity).Inflate(Resource.Layout.toast_doc_updated, null, false);
					view1.FindViewById<TextView>(Resource.Id.titledoc).Text = Resources.GetString(Resource.String.error_connect);
					Toast toast1 = new Toast(Activity);
					toast1.SetGravity(GravityFlags.Bottom, 0, 80);
					toast1.Duration = ToastLength.Short;
					toast1.View = view1;
					toast1.Show();
				}
			}
			catch (NullReferenceException)
			{

			}
			catch (Java.Lang.IllegalStateException)
			{

			}
			catch (Java.Lang.IllegalArgumentException)
			{

			}
		}
		private async void getPatterns(bool isreload)
		{
			// Loads patterns for the instrument with '#' removed and RUR written as RUB, so
			// "#EURRUR" becomes "EURRUB", then binds them to the shared list with sticky headers.
			// Pull-to-refresh reloads on a pool thread, replaces the adapter list and notifies on
			// the UI thread.
			MyPattern[] list;
			AdapterPattern adapter;
			SwipeRefreshLayout sw;
			try
			{
				sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefreshinst1);
				RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.reclistinstrument);
				DividerItemDecoration dividerItemDecoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
				dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
				rec.AddItemDecoration(dividerItemDecoration);

				list = null;

				Manager_Configuration.SetColorSwiperefresh(Activity, sw);

				await System.Threading.Tasks.Task.Run((() =>
				{
					list = DownLoadService.GetPatterns(Activity, 0, default(System.Threading.CancellationToken), "&instrument=" + symbol.Replace("#", "").Replace("RUR", "RUB"), true);
				}));


				adapter = new AdapterPattern(Activity, list, Resource.Layout.pattern_analitic_element, this);
				rec.SetAdapter(adapter);

				StickyRecyclerHeadersDecoration decoration = new StickyRecyclerHeadersDecoration(adapter);
				rec.AddItemDecoration(decoration);

				sw.Refresh += (s, e) =>
				{
					System.Threading.Tasks.Task.Run((() =>
					{
						list = DownLoadService.GetPatterns(Activity, 0, default(System.Threading.CancellationToken), "&instrument=" + symbol.Replace("#", "").Replace("RUR", "RUB"), true);
						adapter.list = list;
						try
						{
							Activity.RunOnUiThread(() =>
							{
								adapter.NotifyDataSetChanged();
								if (sw != null)
									sw.Refreshing = false;
							});
						}
						catch (NullReferenceException)
						{

						}
					}));
				};
				View.FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;
			}
			catch (Java.Lang.NullPointerException)
			{

			}
			catch (NullReferenceException)
			{

			}
			catch (Java.Lang.IllegalStateException)
			{
			}
		}
		private async void getSignals(bool isreload)
		{
			// Uses the pair with '#' encoded as %23, as in the chart requests. A null first result
			// becomes one placeholder Signal whose pair is "selectorAnalitika"; refreshes assign
			// the adapter list directly, without that substitution.
			Signal[] list;
			AdapterSignals adapter;
			SwipeRefreshLayout sw;
			try
			{
				sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefreshinst1);
				RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.reclistinstrument);
				DividerItemDecoration dividerItemDecoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
				dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
				rec.AddItemDecoration(dividerItemDecoration);
				Manager_Configuration.SetColorSwiperefresh(Activity, sw);

				list = null;

				await System.Threading.Tasks.Task.Run((() =>
				{
					list = DownLoadService.GetSignals(Activity, 0, default(System.Threading.CancellationToken), "&pair=" + symbol.Replace("#", "%23"), true);
				}));

				if (list == null)
				{
					list = new Signal[] { new Signal() { pair = "selectorAnalitika" } };
				}

				adapter = new AdapterSignals(Activity, list);

				StickyRecyclerHeadersDecoration decoration = new StickyRecyclerHeadersDecoration(adapter);
				rec.AddItemDecoration(decoration);

				sw.Refresh += (s, e) =>
				{
					System.Threading.Tasks.Task.Run((() =>
					{
						adapter.list = DownLoadService.GetSignals(Activity, 0, default(System.Threading.CancellationToken), "&pair=" + symbol.Replace("#", "%23"), true);
						try
						{
							Activity.RunOnUiThread(() =>
							{
								adapter.NotifyDataSetChanged();
								if (sw != null)
									sw.Refreshing = false;
							});
						}
						catch (NullReferenceException)
						{

						}
					}));
				};

				View.FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;

				// The adapter is attached only after the refresh handler is wired and the progress
				// bar hidden.
				rec.SetAdapter(adapter);
			}
			catch (Java.Lang.NullPointerException)
			{

			}
			catch (NullReferenceException)
			{
			}
			catch (Java.Lang.IllegalStateException)
			{
			}

		}
		private async void getAnalitika(bool isreload)
		{
			// Same flow as getPatterns, with the instrument sent as a tag; the adapter receives
			// the "ViewedAnalitika1" key and this fragment as its callback.
			Analitika[] list;
			SwipeRefreshLayout sw;
			AdapterAnalitika adapter;
			try
			{
				sw = View.FindViewById<SwipeRefreshLayout>(Resource.Id.swiperefreshinst1);
				RecyclerView rec = View.FindViewById<RecyclerView>(Resource.Id.reclistinstrument);
				DividerItemDecoration dividerItemDecoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
				dividerItemDecoration.Drawable = ContextCompat.GetDrawable(Activity, Resource.Drawable.divider);
				rec.AddItemDecoration(dividerItemDecoration);


				Manager_Configuration.SetColorSwiperefresh(Activity, sw);

				list = null;

				await System.Threading.Tasks.Task.Run((() =>
				{
					list = DownLoadService.GetAnalitika(Activity, 0, default(System.Threading.CancellationToken), "", "&tag=" + symbol.Replace("#", "").Replace("RUR", "RUB"), false);
				}));

				adapter = new AdapterAnalitika(Activity, list, "ViewedAnalitika1", Resource.Layout.analitic_element, this);
				rec.SetAdapter(adapter);
				StickyRecyclerHeadersDecoration decoration = new StickyRecyclerHeadersDecoration(adapter);
				rec.AddItemDecoration(decoration);

				sw.Refresh += (s, e) =>
				{
					System.Threading.Tasks.Task.Run((() =>
					{
						Analitika[] list1 = DownLoadService.GetAnalitika(Activity, 0, default(System.Threading.CancellationToken), "", "&tag=" + symbol.Replace("#", "").Replace("RUR", "RUB"), false);
						adapter.list = list1;
						try
						{
							Activity.RunOnUiThread(() =>
							{
								if (sw != null)
									sw.Refreshing = false;

								adapter.NotifyDataSetChanged();
							});
						}
						catch (NullReferenceException)
						{

						}
					}));
				};
				View.FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;
			}
			catch (Java.Lang.NullPointerException)
			{

			}
			catch (NullReferenceException)
			{
			}
			catch (Java.Lang.IllegalStateException)
			{
			}
		}
		public void OnOffsetChanged(AppBarLayout appBarLayout, int scrollY)
		{
			// scrollY is the app bar's offset: 0 when fully expanded, more negative as it
			// collapses. Within deltaY each header view sits at start + step × offset, reaching
			// its target at −deltaY; past that it snaps to the collapsed values once.
			if (scrollY == oldScrollY)
				return;
			try
			{
				TextView price = View.FindViewById<TextView>(Resource.Id.quoteValue);
				TextView priceChart = View.FindViewById<TextView>(Resource.Id.quoteChangePercent);
				TextView trading = View.FindViewById<TextView>(Resource.Id.btntorging);
				TextView desc = View.FindViewById<TextView>(Resource.Id.instrumentName1);
				TextView terminals = View.FindViewById<TextView>(Resource.Id.chartTerminal);
				View tablayoyt = View.FindViewById(Resource.Id.tablayoutparent);
				if (oldScrollY > scrollY)
				{

					// Example: with deltaY 100, the price scale step is 0.40 / 100 = 0.004, so
					// offset −50 gives scale 0.8 and offset −100 gives 0.6.
					if (deltaY > (scrollY * -1))
					{
						terminals.Alpha = 1f + (deltaAlpha * scrollY);
						terminals.SetY(positionTerminals + (deltapositionTerminals * scrollY));
						desc.Alpha = 1f + (deltaAlpha * scrollY);
						desc.SetY(positionDesc + (deltapositionDesc * scrollY));
						priceChart.TextScaleX = 1f + (deltasizeChange24 * scrollY);
						priceChart.ScaleY = 1f + (deltasizeChange24 * scrollY);
						price.TextScaleX = 1f + (deltasizeQuoteValue * scrollY);
						price.ScaleY = 1f + (deltasizeQuoteValue * scrollY);
						price.SetY(positionQuoteValue + (deltapositionQuoteValue * scrollY));
						priceChart.SetY(positionChange24 + (deltapositionChange24 * scrollY));
						trading.SetY(positionTradeNow + (deltapositionTradeNow * scrollY));
						tablayoyt.SetY(positionTablay + (deltapositionTablay * scrollY));
					}
					else if (isMax == false)
					{
						isMax = true;
						priceChart.TextScaleX = 0.8f;
						priceChart.ScaleY = 0.85f;
						price.TextScaleX = 0.6f;
						price.ScaleY = 0.6f;
						terminals.Alpha = 0;
						terminals.SetY(finalpositionTerminals);
						desc.Alpha = 0;
						desc.SetY(finalpositionDesc);
						tablayoyt.SetY(finalpositionTablay);
						trading.SetY(finalpositionTradeNow);
						price.SetY(finalpositionQuoteValue);
						priceChart.SetY(finalpositionChange24);
					}
				}
				else
				{
					// Expanding uses a window 2 px wider. Reaching 0 restores every start value,
					// unless the starts were never captured and positionChange24 is still -1.
					if (deltaY + 2 > (scrollY * -1))
					{
						if (scrollY == 0)
						{
							if (positionChange24 == -1)
								return;
							price.TextScaleX = 1f;
							price.ScaleY = 1f;
							priceChart.TextScaleX = 1f;
							priceChart.ScaleY = 1f;
							terminals.Alpha = 1;
							terminals.SetY(positionTerminals);
							desc.Alpha = 1;
							desc.SetY(positionDesc);
							price.SetY(positionQuoteValue);
							priceChart.SetY(positionChange24);
							trading.SetY(positionTradeNow);
							tablayoyt.SetY(positionTablay);
							isMax = false;
						}
						else
						{
							isMax = false;
							price.ScaleY = 1f + (deltasizeQuoteValue * scrollY);
							price.TextScaleX = 1f + (deltasizeQuoteValue * scrollY);
							priceChart.TextScaleX = 1f + (deltasizeChange24 * scrollY);
							priceChart.ScaleY = 1f + (deltasizeChange24 * scrollY);
							desc.Alpha = 1f + (deltaAlpha * scrollY);
							desc.SetY(positionDesc + (deltapositionDesc * scrollY));
							terminals.SetY(positionTerminals + (deltapositionTerminals * scrollY));
							terminals.Alpha = 1f + (deltaAlpha * scrollY);
							price.SetY(positionQuoteValue + (deltapositionQuoteValue * scrollY));
							priceChart.SetY(positionChange24 + (deltapositionChange24 * scrollY));
							trading.SetY(positionTradeNow + (deltapositionTradeNow * scrollY));
							tablayoyt.SetY(positionTablay + (deltapositionTablay * scrollY));
						}
					}
				}
				// Stored only after a handled pass, so an early return or exception leaves the old
				// value.
				oldScrollY = scrollY;
			}
			catch (NullReferenceException)
			{
			}

		}
		public void Show(AndroidX.Fragment.App.Fragment fragment)
		{
			// Opens a fragment from a list item over root_frame_number2 with a slide-in animation
			// and puts it on the back stack as "view"; the fragment must already have Arguments.
			// CommitAllowingStateLoss lets the transaction run even after state was saved.
			fragment.Arguments.PutBoolean("from_kotirovka", true);
			Activity.SupportFragmentManager.BeginTransaction().SetCustomAnimations(Resource.Animation.fui_slide_in_right, 0, 0, 0)
				.Add(Resource.Id.root_frame_number2, fragment, "")
				.AddToBackStack("view")
				.CommitAllowingStateLoss();
		}

		public void checkViewed(string id)
		{
		}

		public void removePromoItem()
		{
		}

		public void Disenable()
		{
			// Hides the progress bar in the list child whose index equals the adapter's item count
			// minus one; a missing view is ignored.
			try
			{
				((RecyclerView)View.FindViewById(Resource.Id.reclistinstrument)).GetChildAt(((RecyclerView)View.FindViewById(Resource.Id.reclistinstrument)).GetAdapter().ItemCount - 1).FindViewById(Resource.Id.progressbar).Visibility = ViewStates.Gone;
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Moving-average row: s1 is SMA, s2 EMA and s3 SMMA, each "value\nSIGNAL"; name is "MA"
		/// plus the period.
		/// </summary>
		private class itemAverage
		{
			public SpannableString s1;
			public SpannableString s2;
			public SpannableString s3;

			public string name;
		}

		/// <summary>
		/// Pivot row: s1 is classic, s2 Fibonacci, s3 Camarilla and s4 Woodie, formatted or "-".
		/// </summary>
		private class itemPivot
		{
			public string name;
			public string s1;
			public string s2;
			public string s3;
			public string s4;
			public Android.Graphics.Color color;
		}

		/// <summary>
		/// Indicator row: sname is set for compound indicators, name for plain ones; s1 holds the
		/// value text and s2 the signal.
		/// </summary>
		private class itemIndicator
		{
			public SpannableString sname;
			public string name;
			public string s1;
			public string s2;
			public Android.Graphics.Color color;
		}
	}
}
