// The app's own callback interfaces that the first commit uses but does not declare.
using System.Collections.Generic;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MikePhil.Charting.Charts;
using MikePhil.Charting.Data;

namespace bridarex
{
    /// <summary>The fragment hosting a news list: it opens an article and keeps viewed and promo state.</summary>
    public partial interface ShowNews
    {
        void Show(AndroidX.Fragment.App.Fragment fragment);
        void checkViewed(string id);
        void removePromoItem();
    }
    public partial interface IClickListener { void onClick(View view, int position); }
    public partial interface IUpdatePager { void Update(MainNews[] a); }
    public partial interface MyAnimatorListener { void invalidatechart(); }
    /// <summary>The chart screen as the indicator charts' listener sees it.</summary>
    public partial interface chartCallback
    {
        void syncCharts(Chart mainchart, float p1);
        void valueSelectedMainChart(Entry entry, Chart chart);
    }
    public partial interface TranslateListener
    {
        void translate(float x);
        void playAnimation(float velosity);
    }
    public partial interface ISelector
    {
        bool IsSeleted(string id, string tag);
        void CheckSelector(string tag, string index);
        void CheckSelector(string tag, string index, bool record);
    }
    public partial interface ISelectorCalendar
    {
        bool IsSeleted(string id, string tag);
        void CheckSelector(string tag, string index, bool is_record);
    }
    public partial interface ISubSelector
    {
        bool IsSeleted(string id, string tag);
        void CheckSelector(string tag, string index, bool record);
        bool isUsloview();
    }
    /// <summary>A quotes page that follows the live feed while it is the selected tab.</summary>
    public partial interface iSocketControl
    {
        void Subscribe();
        void Unsubscrube();
    }
    public partial interface iforceToFirstPage { void forceToFirstPage(); }
    public partial interface linkClick { void showQuoteFrame(string symbol, string link); }
    /// <summary>
    /// Something a child view or adapter can close: the full-screen image closes itself (Close),
    /// the fragments with a loader hide it (Disenable). Each implementer has only one of the two.
    /// </summary>
    public partial interface IClose
    {
        void Close() { }
        void Disenable() { }
    }
    public partial interface ScrollTabHolder { void onScroll(AbsListView view, int firstVisibleItem, int visibleItemCount, int totalItemCount, int pagePosition); }
}

namespace bridarex.Activiti
{
    /// <summary>The list an article pager pages through, with paging and viewed marks going back to it.</summary>
    public partial interface iGetArrayListener
    {
        MainNews[] getNews();
        void setNews(MainNews[] list);
        void SwipeRecycler(int position);
        void checkViewed(string id);
    }
}

namespace bridarex.Services
{
    public partial interface iGraphicControl
    {
        CombinedChart getChart();
        void closeKeyboard();
        void ColorPickerClick(object sender, System.EventArgs e);
    }
}

namespace bridarex.Kotirovki
{
    public partial interface ISocketCallback { void updateListBySocket(List<Kotirovka> qoutes); }
}

namespace bridarex.StickyHead
{
    /// <summary>An adapter whose rows are grouped under headers; rows with equal ids share one header, "0" is none.</summary>
    public partial interface IStickyRecyclerHeadersAdapter
    {
        string getHeaderId(int position);
        RecyclerView.ViewHolder onCreateHeaderViewHolder(ViewGroup parent);
        void onBindHeaderViewHolder(RecyclerView.ViewHolder holder, int position);
        int getItemCount();
    }
}
