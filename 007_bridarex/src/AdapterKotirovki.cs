/*
 * Shows the user's saved quotes in a RecyclerView, drawing every row from the shared portfolio
 * array on the GlobalSocket singleton rather than from a list of its own. A portfolio holding a
 * single placeholder entry whose symbol is "nointernet", "badgateaway" or "selectorAnalitika" is
 * drawn as one status card; any other portfolio is drawn as quote cards. UpdateContent, Union,
 * ChangePosition, removeItem and restoreItem replace or edit that shared array and then notify the
 * adapter. OnBindViewHolder writes the symbol, flags, description and buy share into view Tags,
 * and the click handler made in OnCreateViewHolder reads them back to fill the Intent for
 * SelectedQuoteDetail. ChangePosition stores the reordered list in the default shared preferences.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Media;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Res;
using AndroidX.RecyclerView.Widget;
using App.Rive.Runtime.Kotlin;
using App.Rive.Runtime.Kotlin.Core;
using bridarex.Services;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace bridarex
{
    /// <summary>
    /// Adapter whose row count and content come entirely from GlobalSocket.GetInstance().portfolio,
    /// so any code that replaces that array must also notify this adapter.
    /// </summary>
    class AdapterKotirovki : RecyclerView.Adapter
    {
        Context context;
        /// <summary>
        /// Placeholder value; the constructor replaces it with the theme's colorRed, used to tint a
        /// zero or negative percentage change.
        /// </summary>
        Color red = new Color(0);
        Color green = new Color(0);
        /// <summary>
        /// Holds only the most recently removed quote, so restoreItem can bring back the last
        /// removal and nothing earlier.
        /// </summary>
        Kotirovka restoredKotirovka;
        public override int ItemCount => GlobalSocket.GetInstance().portfolio.Length;
        /// <summary>
        /// Resolves the theme's red and green once, so binding a row does not have to look them up
        /// again; the same TypedValue is reused for both lookups.
        /// </summary>
        public AdapterKotirovki(Context _context)
        {
            context = _context;
            TypedValue typedValue = new TypedValue();
            context.Theme.ResolveAttribute(Resource.Attribute.colorRed, typedValue, true);
            red = new Color(typedValue.Data);

            context.Theme.ResolveAttribute(Resource.Attribute.colorGreen, typedValue, true);
            green = new Color(typedValue.Data);
        }
        
        public void UpdateContent()
        {
            // When the list is only a "badgateaway" or "nointernet" placeholder, every loading
            // status in Manager_Configuration is put back to start before quotes are fetched
            // again.
            if (GlobalSocket.GetInstance().portfolio.Length == 1)
            {
                if (GlobalSocket.GetInstance().portfolio[0].symbol == "badgateaway" || GlobalSocket.GetInstance().portfolio[0].symbol == "nointernet")
                {
                    Manager_Configuration.status_patterns = StatusLoading.start;
                    Manager_Configuration.status_newsforex = StatusLoading.start;
                    Manager_Configuration.status_newsphoto = StatusLoading.start;
                    Manager_Configuration.status_calendar_soon = StatusLoading.start;
                    Manager_Configuration.status_calendar_yesterday = StatusLoading.start;
                    Manager_Configuration.status_calendar_today = StatusLoading.start;
                    Manager_Configuration.status_calendar_tomorrow = StatusLoading.start;
                    Manager_Configuration.status_calendar_current_week = StatusLoading.start;
                    Manager_Configuration.status_calendar_next_week = StatusLoading.start;
                    Manager_Configuration.status_instmnts = StatusLoading.start;
                    Manager_Configuration.status_glossary = StatusLoading.start;
                    Manager_Configuration.status_pairs = StatusLoading.start;
                    Manager_Configuration.status_analitics = StatusLoading.start;
                    Manager_Configuration.status_forum = StatusLoading.start;
                    Manager_Configuration.status_fresh = StatusLoading.start;
                    Manager_Configuration.status_signal = StatusLoading.start;
                    Manager_Configuration.status_top = StatusLoading.start;
                    Manager_Configuration.status_economyrussia = StatusLoading.start;
                    Manager_Configuration.status_humor = StatusLoading.start;
                    Manager_Configuration.status_Video = StatusLoading.start;
                    Manager_Configuration.status_watch = StatusLoading.start;
                    Manager_Configuration.status_metals = StatusLoading.start;
                    Manager_Configuration.status_futers = StatusLoading.start;
                    Manager_Configuration.status_kripto = StatusLoading.start;
                    Manager_Configuration.status_akcii = StatusLoading.start;
                    Manager_Configuration.status_valut = StatusLoading.start;
                    Manager_Configuration.status_indexes = StatusLoading.start;
                }
            }
            
            // Fetches the quote list with an empty second argument, then stores a fresh array copy
            // as the shared portfolio.
            Kotirovka[] kotirovkas = InstrumentsQuoteService.GetKotirovka (context, "");

            GlobalSocket.GetInstance().portfolio = kotirovkas.ToArray();
            ((Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
        }
        /// <summary>
        /// Returns 3 for the lone placeholder entry, which OnCreateViewHolder turns into the status
        /// card; returns 2 for real quotes, which get a quote card.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            if(GlobalSocket.GetInstance().portfolio.Length == 1)
            {
                if (GlobalSocket.GetInstance().portfolio[0].symbol == "badgateaway" || GlobalSocket.GetInstance().portfolio[0].symbol == "selectorAnalitika" || GlobalSocket.GetInstance().portfolio[0].symbol == "nointernet")
                {
                    if (position == 0)
                    {
                        return 3;
                    }
                    // With a one-entry portfolio only position 0 exists, so this value is reached
                    // only if a caller asks about a position past the end.
                    return -1;
                }
            }
            return 2;
        }
        /// <summary>
        /// Appends the entries of newlist after the current ones; LINQ Union skips any item equal,
        /// under Kotirovka's equality, to one already present or earlier in newlist, and the notify
        /// call runs on the UI thread.
        /// </summary>
        public void Union(Kotirovka[] newlist)
        {
            GlobalSocket.GetInstance().portfolio = GlobalSocket.GetInstance().portfolio.Union(newlist).ToArray();
            ((Activity)context).RunOnUiThread(() => { NotifyDataSetChanged(); });
        }
        /// <summary>
        /// Swaps the two entries instead of shifting the ones between them; for adjacent positions,
        /// as in a drag that moves one step at a time, oldPos 2 and newPos 3 give the same order as
        /// a move. Only newPos is checked against the length.
        /// </summary>
        public void ChangePosition(int oldPos, int newPos)
        {
            if (newPos < GlobalSocket.GetInstance().portfolio.Length)
            {
                Kotirovka tmp = GlobalSocket.GetInstance().portfolio[newPos];
                GlobalSocket.GetInstance().portfolio[newPos] = GlobalSocket.GetInstance().portfolio[oldPos];
                GlobalSocket.GetInstance().portfolio[oldPos] = tmp;
                NotifyItemMoved(oldPos, newPos);

                // Saves the whole reordered portfolio as JSON under "kotirovki", so the order
                // survives a restart.
                ISharedPreferences sharedPreferences = AndroidX.Preference.PreferenceManager
                    .GetDefaultSharedPreferences (context);
                sharedPreferences.Edit()
                    .PutString("kotirovki", JArray.FromObject(GlobalSocket.GetInstance().portfolio).ToString()).Apply();

                // Also saves a compact list holding each entry's index, symbol and isIndex flag
                // under "pairs_kotirovki"; the index is stored as an sbyte.
                Instrument[] pairsKotirovka = new Instrument[GlobalSocket.GetInstance().portfolio.Length];

                for (int i = 0; i < GlobalSocket.GetInstance().portfolio.Length; i++)
                {
                    pairsKotirovka[i] = new Instrument()
                    {
                        position = (sbyte)i,
                        symbol = GlobalSocket.GetInstance().portfolio[i].symbol,
                        isIndex = GlobalSocket.GetInstance().portfolio[i].isIndex
                    };
                }

                sharedPreferences.Edit()
                    .PutString("pairs_kotirovki", JArray.FromObject(pairsKotirovka)?.ToString() ?? "")
                    .Apply();
            }

        }
        /// <summary>
        /// Returns null instead of throwing when position falls outside the portfolio, for example
        /// after a removal has shortened it.
        /// </summary>
        public Kotirovka GetKotirovka (int position)
        {
            try
            {
                return GlobalSocket.GetInstance().portfolio[position];
            } catch (IndexOutOfRangeException)
            {
                return null;
            }
            
        }
        /// <summary>
        /// Removes the entry at position, keeps it in restoredKotirovka for an undo, and returns
        /// its symbol; unlike ChangePosition it writes nothing to preferences.
        /// </summary>
        public string removeItem(int position)
        {
            restoredKotirovka = GlobalSocket.GetInstance().portfolio[position];
            List<Kotirovka> kotvs = GlobalSocket.GetInstance().portfolio.ToList();
            kotvs.RemoveAt(position);
            GlobalSocket.GetInstance().portfolio = kotvs.ToArray();
            NotifyItemRemoved(position);
            return restoredKotirovka.symbol;
        }
        /// <summary>
        /// Puts the entry kept by the last removeItem back at position; it depends on removeItem
        /// having run first.
        /// </summary>
        public string restoreItem(int position)
        {
            List<Kotirovka> kotvs = GlobalSocket.GetInstance().portfolio.ToList();
            kotvs.Insert(position, restoredKotirovka);
            GlobalSocket.GetInstance().portfolio = kotvs.ToArray();
            NotifyItemInserted(position);
            return restoredKotirovka.symbol;
        }
        
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            View view = holder.ItemView;

            TypedValue typedValue = new TypedValue();
            // Resolves colorPrimaryBright, whose string form is passed to the status card's Rive
            // animation as the "state" input.
            context.Theme.ResolveAttribute(Resource.Attribute.colorPrimaryBright, typedValue, true);
            // Status cards are detected by exact holder type; their message, animation and
            // settings button depend on the placeholder symbol at index 0, not on position.
            if (holder.GetType () == typeof(myViewHolderSignal))
            {
                if (GlobalSocket.GetInstance().portfolio[0].symbol == "nointernet")
                {
                    view.FindViewById<TextView>(Resource.Id.Message_NoInternet).SetText(Resource.String.nointernet);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationFail).SetRiveResource(Resource.Raw.error_async, null, null, null, true, Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.OpenSettings).Visibility = ViewStates.Visible;
                }
                else if (GlobalSocket.GetInstance().portfolio[0].symbol == "badgateaway")
                {
                    view.FindViewById<TextView>(Resource.Id.Message_NoInternet).SetText(Resource.String.badgateaway);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationFail).SetRiveResource(Resource.Raw.gateway, null, null, null, true, Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.OpenSettings).Visibility = ViewStates.Visible;
                }
                else
                {
                    view.FindViewById<TextView>(Resource.Id.Message_NoInternet).SetText(Resource.String.no_saved_pair);
                    view.FindViewById<RiveAnimationView>(Resource.Id.animationFail).SetRiveResource(Resource.Raw.empty_state_analytics, null, null, null, true, Fit.Contain, App.Rive.Runtime.Kotlin.Core.Alignment.Center, Loop.Auto);
                    view.FindViewById(Resource.Id.OpenSettings).Visibility = ViewStates.Gone;
                }
                view.FindViewById<RiveAnimationView>(Resource.Id.animationFail).FireState("state", typedValue.String.ToString());
            }
            else
            {
                Kotirovka kotirovka = GlobalSocket.GetInstance().portfolio[position];
                // SetFlag returns the first icon, a second-icon code and the display text; for
                // flag2, 0 means an ETF icon, -1 means an index with no second icon, and any other
                // value is a drawable id.
                var (flag1, flag2, desc) = Manager_Configuration.SetFlag(kotirovka.symbol, kotirovka.description, context, kotirovka.currency);

                // The row's Tag keeps the symbol and the icon Tag keeps flag1; the click handler
                // reads both when it builds the detail Intent.
                view.Tag = kotirovka.symbol;
                view.FindViewById<AppCompatImageView>(Resource.Id.icon).SetImageResource(flag1); // first currency in pair
                view.FindViewById<AppCompatImageView>(Resource.Id.icon).Tag = flag1;
                view.FindViewById<TextView>(Resource.Id.symbol).Tag = kotirovka.currency;

                // Width is reset to card_width on every bind because a recycled view may still
                // have the square width set for an index row.
                var layout = view.FindViewById(Resource.Id.coverLayout).LayoutParameters;
                layout.Width = (int)context.Resources.GetDimension(Resource.Dimension.card_width);
                view.FindViewById(Resource.Id.coverLayout).LayoutParameters = layout;

                if (flag2 == 0)
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.icon2).SetImageResource(Resource.Drawable.etf);// second currency in pair
                    view.FindViewById<AppCompatImageView>(Resource.Id.icon2).Tag = Resource.Drawable.etf;
                }
                else if (flag2 == -1) 
                {
                    // Marks the quote as an index, which the short layout uses to indent the text,
                    // and makes the cover square by setting width equal to height.
                    kotirovka.isIndex = true;
                    layout = view.FindViewById(Resource.Id.coverLayout).LayoutParameters;
                    layout.Width = layout.Height;
                    view.FindViewById(Resource.Id.coverLayout).LayoutParameters = layout;
                    view.FindViewById<AppCompatImageView>(Resource.Id.icon2).Tag = -1;
                }
                else
                {
                    view.FindViewById<AppCompatImageView>(Resource.Id.icon2).SetImageResource(flag2);
                    view.FindViewById<AppCompatImageView>(Resource.Id.icon2).Tag = flag2;
                }

                view.FindViewById<TextView>(Resource.Id.symbol).Text = desc;

                // Uses two decimals, or four when the bid is under 10, so small prices still show
                // a visible change.
                string format = "{0:0.00}";        
                if (kotirovka.bid < 10)
                {
                    format = "{0:0.0000}";
                }

                // The percentage treats bid minus change24h as the earlier price: bid 110 and
                // change 10 give 110 / 100 - 1 = 0.1, shown as "+10.00 (+10.00%)"; bid 1.1 and
                // change 0.1 give "+0.1000 (+10.00%)".
                if (kotirovka.change24h > 0)
                {
                    string beforeString = "+" + String.Format(format, kotirovka.change24h);
                    string afterString = " (+" + String.Format("{0:0.00}", ((kotirovka.bid / (kotirovka.bid - kotirovka.change24h) - 1) * 100)) + "%)";
                    SpannableString spannableString = new SpannableString(beforeString + afterString);
                    // Only the bracketed percentage is coloured: the span starts at the end of the
                    // absolute change and runs to the end of the text.
                    spannableString.SetSpan(new ForegroundColorSpan(green), beforeString.Length, (beforeString + afterString).Length, 0);

                    view.FindViewById<TextView>(Resource.Id.change).TextFormatted = spannableString;
                }                  
                else
                {
                    // A change of exactly zero lands here, so it is shown in red and without a
                    // plus sign.
                    string beforeString = String.Format(format, kotirovka.change24h);
                    string afterString = " (" + String.Format("{0:0.00}", ((kotirovka.bid / (kotirovka.bid - kotirovka.change24h) - 1) * 100)) + "%)";
                    SpannableString spannableString = new SpannableString(beforeString + afterString);
                    spannableString.SetSpan(new ForegroundColorSpan(red), beforeString.Length, (beforeString + afterString).Length, 0);
                  
                    view.FindViewById<TextView>(Resource.Id.change).TextFormatted = spannableString;
                }

                // Gives a quote with no position an even 50/50 buy/sell split before the buy share
                // is read into the bid Tag.
                if (kotirovka.position == null)
                {
                    kotirovka.position = new Position() { buy = 50, sell = 50 };
                }

                // This condition is the reverse of the one in OnCreateViewHolder that picks
                // kotirovka_grid, so this branch fills the kotirovka_grid_v2 layout and the else
                // branch fills the short layout.
                if (!Manager_Configuration.user_Settings.short_view_list_overlay || !Manager_Configuration.user_Settings.short_view_list[1])
                {
                    // The bid TextView's Tag carries the buy percentage; the click handler parses
                    // it with int.Parse, so it must stay an integer.
                    view.FindViewById<TextView>(Resource.Id.bid).Tag = kotirovka.position == null ? 50 : (int)kotirovka.position.buy;

                    view.FindViewById<TextView>(Resource.Id.pairdescription).Text = kotirovka.description;
                    view.FindViewById<TextView>(Resource.Id.minmax).Text = 
                        (kotirovka.minmax == null) ? "" : context.Resources.GetString(Resource.String.pricerange) + "  " + kotirovka.minmax.min.ToString() + " - " + kotirovka.minmax.max.ToString();
                }
                else
                {

                    // Index rows get a 14dp left indent, turned into pixels and rounded to the
                    // nearest whole pixel: at a density of 2.0, 14 * 2.0 + 0.5 = 28.5 becomes 28.
                    if (kotirovka.isIndex)
                    {
                        view.FindViewById<TextView>(Resource.Id.symbol).SetPadding((int)(14 * context.Resources.DisplayMetrics.Density+ 0.5f),0,0,0);
                        view.FindViewById<TextView>(Resource.Id.minmax).SetPadding((int)(14 * context.Resources.DisplayMetrics.Density + 0.5f),0,0,0);
                    }
                    else
                    {
                        view.FindViewById<TextView>(Resource.Id.symbol).SetPadding(0, 0, 0, 0);
                        view.FindViewById<TextView>(Resource.Id.minmax).SetPadding(0, 0, 0, 0);
                    }

                    view.FindViewById<TextView>(Resource.Id.minmax).Text =
                        (kotirovka.minmax == null) ? "" : kotirovka.minmax.min.ToString() + " - " + kotirovka.minmax.max.ToString();

                    view.FindViewById<TextView>(Resource.Id.bid).Tag = kotirovka.position == null ? 50: (int)kotirovka.position.buy;
                    // The short layout has no visible description, so the description is stored in
                    // the cover's Tag, which the click handler prefers over the pairdescription
                    // text.
                    view.FindViewById(Resource.Id.coverLayout).Tag = kotirovka.description;
                }

                // The text is cleared first so no price from a recycled row is left while the new
                // price is being set.
                view.FindViewById<TextView>(Resource.Id.bid).Text = "";

                Utils.SetTextWithDifferentFontSizes(view.FindViewById<TextView>(Resource.Id.bid), Manager_Configuration.getFormatString(kotirovka.bid), 16, 18);
            }
            
        }

        /// <summary>
        /// View type 3 gets the status card, and every other type gets a quote card whose layout
        /// depends on the same two user settings that OnBindViewHolder checks.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if(viewType == 3)
            {
                View viewSignal = LayoutInflater.From (context).Inflate (Resource.Layout.signal, parent, false);
                // The settings button hides the list and shows the progress bar found three
                // parents above it, then reloads quotes off the UI thread and reverses both
                // changes on the UI thread.
                viewSignal.FindViewById (Resource.Id.OpenSettings).Click += (s, e) =>
                {
                    // Show loader
                    parent.Visibility = ViewStates.Gone;
                    (parent.Parent.Parent.Parent as View).FindViewById(Resource.Id.circularProgressBar).Visibility = ViewStates.Visible;
                    Task.Run(() =>
                    {
                        // Runs on a worker thread; UpdateContent sends its own
                        // NotifyDataSetChanged through RunOnUiThread, so the adapter is changed
                        // only on the UI thread.
                        UpdateContent();
                        ((Activity)context).RunOnUiThread(() => 
                        {
                            (parent.Parent.Parent.Parent as View).FindViewById(Resource.Id.circularProgressBar).Visibility = ViewStates.Gone;
                            parent.Visibility = ViewStates.Visible;
                        });
                    });
                };
                return new myViewHolderSignal(viewSignal);
            }

            View itemView = null;
            if (Manager_Configuration.user_Settings.short_view_list_overlay && Manager_Configuration.user_Settings.short_view_list[1])
            {
                itemView = LayoutInflater.From(context).Inflate(Resource.Layout.kotirovka_grid, parent, false);
            } else
            {
                itemView = LayoutInflater.From(context).Inflate(Resource.Layout.kotirovka_grid_v2, parent, false);
            }
            

            return new myViewHolder(itemView, new ClickListener(() => {               
                // Opens the detail screen only when the card is at normal scale, no other open is
                // in progress and no search_quotations view is present; the block flag is set at
                // once so a quick second tap cannot start a second screen.
                if (itemView.ScaleX == 1 && HomeWindow.block_open_view_activity == false && (context as Activity).FindViewById(Resource.Id.search_quotations) == null)
                {
                    HomeWindow.block_open_view_activity = true;
                    Intent intent = new Intent(context, typeof(SelectedQuoteDetail));
                    intent.PutExtra("star", true);
                    intent.PutExtra("symbol", itemView.Tag?.ToString() ?? "");
                    // The price is read back from the bid text shown on screen; commas are turned
                    // into dots and parsed with the invariant culture, so a comma decimal
                    // separator still parses.
                    intent.PutExtra("price", float.Parse(itemView.FindViewById<TextView>(Resource.Id.bid).Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture.NumberFormat));
                    if(itemView.FindViewById(Resource.Id.coverLayout).Tag == null)
                    {
                        intent.PutExtra("desc", itemView.FindViewById<TextView>(Resource.Id.pairdescription).Text);
                    } else
                    {
                        intent.PutExtra("desc", itemView.FindViewById(Resource.Id.coverLayout).Tag.ToString());
                    }
                    // Reads the buy share from the Tag set during binding; the flag1 cast expects
                    // the int stored there.
                    intent.PutExtra("buy", int.Parse(itemView.FindViewById(Resource.Id.bid).Tag.ToString()));
                    intent.PutExtra("name", itemView.FindViewById<TextView>(Resource.Id.symbol).Text);
                    intent.PutExtra("flag1", (int)itemView.FindViewById(Resource.Id.icon).Tag);
                    intent.PutExtra("color", itemView.FindViewById<TextView>(Resource.Id.bid).TextColors.DefaultColor);
                    intent.PutExtra("change", itemView.FindViewById<TextView>(Resource.Id.change).Text);
                    var flag2 = itemView.FindViewById(Resource.Id.icon2);
                    // flag2 is sent only when a Tag is present; for index rows that Tag is -1, and
                    // the detail screen receives that value.
                    if (flag2.Tag != null)
                    {
                        intent.PutExtra("flag2", (int)flag2.Tag);
                    }
                    intent.PutExtra("1st", itemView.FindViewById<TextView>(Resource.Id.bid).Text);
                    // The context must be a HomeWindow for this cast to work; the detail screen is
                    // started from the ListOfQuotes fragment with request code 27, so that
                    // fragment receives the result.
                    intent.PutExtra("loginpass", ((HomeWindow)context).getDataUser());

                    (((AndroidX.Fragment.App.FragmentActivity)context).SupportFragmentManager.FindFragmentById(Resource.Id.container_fragment) as ListOfQuotes).StartActivityForResult(intent, 27);
                    (context as Activity).OverridePendingTransition(Resource.Animation.fading_in, 0);
                }
            }));
        }
    }

    /// <summary>
    /// View holder that hides its errorview unless it is built as a loader.
    /// </summary>
    class VFHeader : RecyclerView.ViewHolder
    {
        bool isloader;
        public VFHeader(View itemView, bool isloader) : base(itemView)
        {
            this.isloader = isloader;
            if(!isloader)
            {
                itemView.FindViewById(Resource.Id.errorview).Visibility = ViewStates.Gone;
            }
        }
    }

    /// <summary>
    /// Marker holder for the status card; OnBindViewHolder chooses the status binding by checking
    /// for this exact type.
    /// </summary>
    class myViewHolderSignal : RecyclerView.ViewHolder
    {
        public myViewHolderSignal(View itemView) : base(itemView)
        {
        }
    }
    /// <summary>
    /// Quote holder that sends clicks to the given listener together with the holder's current
    /// adapter position, so the position stays correct after moves and removals.
    /// </summary>
    public class myViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
    {
        public IClickListener listener;
        public RelativeLayout viewBackground;
        public RelativeLayout viewForeground;
        public myViewHolder(View _view, IClickListener _listener = null) : base(_view)
        {
            listener = _listener;
            // Foreground and background both point at the same parentLayout view.
            viewForeground = _view.FindViewById<RelativeLayout>(Resource.Id.parentLayout);
            viewBackground = _view.FindViewById<RelativeLayout>(Resource.Id.parentLayout);
            _view.SetOnClickListener(this);
        }
        public void OnClick(View v)
        {
            // A holder built without a listener ignores clicks.
            if(listener != null)
            {
                listener.onClick(v, base.AdapterPosition);
            }
        }
    }
}
