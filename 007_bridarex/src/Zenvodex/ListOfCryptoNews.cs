// The news hub's crypto news tab (the first commit lacks it).
using System.Threading;
using bridarex.News;

namespace bridarex.Zenvodex
{
    /// <summary>Crypto news (get-news-crypto-currency), shown in rows like the analytics ones.</summary>
    class ListOfCryptoNews : NewsTabFragment<CryptoNews>
    {
        public static CryptoNews[] list;
        protected override StatusLoading Status { get => Manager_Configuration.status_crypto; set => Manager_Configuration.status_crypto = value; }
        protected override CryptoNews[] List { get => list; set => list = value; }
        protected override string SavedKey => "CryptoNews";
        protected override CryptoNews[] Download() => DownLoadService.GetCryptoNews(Activity, 0, new CancellationToken());
        protected override BaseAdapterPreview CreateAdapter(CryptoNews[] list) => new AdapterCryptoNews(Activity, list, "ViewedAnalitika1", Resource.Layout.analitas_item, this, "CryptoNews");
    }
}
