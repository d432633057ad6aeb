/*
 * Builds the ViewPager2 pages for an array of MainNews items, one fragment per position, with the
 * fragment class picked by the type string given to the constructor. Each page is also handed a
 * preview of the following item. For the last item it gets a placeholder titled "end" instead.
 * Update swaps in a new array and bumps a generation counter that is packed into every item id, so
 * ContainsItem rejects ids handed out before the swap. A cast failure while building a page is
 * swallowed, and an empty Fragment is returned, which also happens for an unrecognised type
 * string.
 */
using Android.Content;
using AndroidX.Fragment.App;
using AndroidX.Lifecycle;
using AndroidX.ViewPager2.Adapter;
using bridarex.AllNewsView;
using bridarex.Models;
using bridarex.Zenvodex;

namespace bridarex
{
    /// <summary>
    /// Implements IUpdatePager so callers can replace the page list through Update without creating
    /// a new adapter.
    /// </summary>
    class BaseAdapterView : FragmentStateAdapter, IUpdatePager
    {
        /// <summary>
        /// Current page items; replaced wholesale by Update, and its length drives both ItemCount
        /// and ContainsItem.
        /// </summary>
        private MainNews[] news;
        /// <summary>
        /// Selects the branch in CreateFragment; fixed for the adapter's lifetime, so every item in
        /// news must be castable to the class that branch expects.
        /// </summary>
        private string str;
        public int firstPosition;
        public sbyte offsetPromo = 0;
        /// <summary>
        /// The fragment manager and lifecycle go to FragmentStateAdapter, which hosts and restores
        /// the page fragments.
        /// </summary>
        public BaseAdapterView(FragmentManager fm, Lifecycle lifecycle, MainNews[] _news, string type, Context context) : base(fm, lifecycle)
        {
            news = _news;
            str = type;
        }

        public override int ItemCount => news.Length;

        /// <summary>
        /// The array is swapped and generation incremented before NotifyDataSetChanged, so ids
        /// computed during the refresh already carry the new generation.
        /// </summary>
        public void Update(MainNews[] a)
        {
            this.news = a;
            generation++;
            NotifyDataSetChanged();
        }

        /// <summary>
        /// Starts at 0 and occupies the high 32 bits of every item id.
        /// </summary>
        private long generation;

        /// <summary>
        /// Packs generation and position into one id. For example, generation 2 and position 5 give
        /// (2 &lt;&lt; 32) | 5 = 8589934597. The uint cast keeps the int from sign-extending into
        /// the generation bits.
        /// </summary>
        public override long GetItemId(int position) => (generation << 32) | (uint)position;

        /// <summary>
        /// Accepts an id only if its generation matches the current one and its position still fits
        /// the array. After one Update, an id built in generation 0 returns false, so the base
        /// adapter discards that stale fragment instead of reusing it.
        /// </summary>
        public override bool ContainsItem(long itemId) => (itemId >> 32) == generation && (itemId & 0xFFFFFFFFL) < news.Length;
        public override Fragment CreateFragment(int position)
        {
            try
            {
                // Default preview for the next page; it is returned unchanged when position is the
                // last index.
                var next_article = new NextArticle
                {
                    title = "end"
                };
                switch (str)
                {
                    case "ViewedAnalitika1":
                        {
                            // Fills the preview only when a following item exists.
                            if (news.Length > position + 1)
                            {
                                var v = (Analitika)news[position + 1];
                                // A null author, an Author object, empty author text or a bool
                                // author falls back to a fixed name and the item's own image. Any
                                // other author value is parsed as a JSON object, and missing
                                // "name" or "photo_big" keys become "".
                                if (v.author == null || v.author.GetType() == typeof(Author) || v.author?.ToString() == "" || v.author.GetType() == typeof(bool))
                                {
                                    next_article.author_name = "ObteFen";
                                    next_article.first_image = v.first_image;
                                }
                                else
                                {
                                    var jObject = Newtonsoft.Json.Linq.JObject.Parse(v.author.ToString());
                                    next_article.author_name = jObject["name"]?.ToString() ?? "";
                                    next_article.first_image = jObject["photo_big"]?.ToString() ?? "";
                                }
                                next_article.type = v.type_name;
                                next_article.date = v.date;
                                next_article.title = v.title;
                                if (v.item_type != null)
                                {
                                    next_article.img = v.item_type.img;
                                    next_article.typecoloor = v.item_type.color;
                                }
                            }
                        }
                        // Casts news[position] directly; an item of another class throws
                        // InvalidCastException, which the catch below turns into an empty
                        // Fragment.
                        return new AnaliticFragment { analitika = (Analitika)news[position], next_article = next_article, m_position = position };

                    case "ViewedForexNews1":
                        {
                            // Unlike the NextArticle branches, these pass the following item
                            // itself as next_article, or a new item titled "end" at the last
                            // position.
                            return news.Length > position + 1
                                ? new ForexFragment { news = (ForexNews)news[position], next_article = (ForexNews)news[position + 1], m_position = position }
                                : new ForexFragment { news = (ForexNews)news[position], next_article = new ForexNews() { title = "end" }, m_position = position };
                        }
                    case "ViewedForum1":
                        {
                            return news.Length > position + 1
                                ? new PostFragment { post = (ForumPost)news[position], next_article = (ForumPost)news[position + 1], m_position = position }
                                : new PostFragment { post = (ForumPost)news[position], next_article = new ForumPost() { title = "end" }, m_position = position };
                        }

                    case "TopNews":
                    case "FreshNews":
                        {
                            // naws is the current item and decides the fragment class further
                            // down; n is the following item and only feeds the preview.
                            var naws = (TopNews)news[position];
                            if (position + 1 < news.Length)
                            {
                                var n = (TopNews)news[position + 1];
                                // The test mixes both items: the preview fields are copied as-is
                                // when the next item is "12395" or the current one is "9607".
                                if (n.content_type == "12395" || naws.content_type == "9607")

                                {
                                    next_article.author_name = n.name_type;
                                    next_article.date = n.date;
                                    next_article.first_image = n.first_image;
                                    next_article.title = n.title;
                                }
                                else if (naws.content_type == "15307")
                                {
                                    next_article.author_name = n.name_type;
                                    next_article.date = n.date;
                                    next_article.title = n.title;
                                    next_article.first_image = n.first_image.Replace("humor", "humor/small").Replace("source/", "");
                                    next_article.first_image = next_article.first_image.Replace("small", "little");

                                }
                                else
                                {
                                    if (n.author == null || n.author.GetType() == typeof(Author) || n.author?.ToString() == "" || n.author.GetType() == typeof(bool))
                                    {
                                        next_article.author_name = "ObteFen";
                                        next_article.first_image = n.first_image;
                                    }
                                    else
                                    {
                                        var jObject = Newtonsoft.Json.Linq.JObject.Parse(n.author.ToString());
                                        next_article.author_name = jObject["name"]?.ToString() ?? "";
                                        next_article.first_image = jObject["photo_big"]?.ToString() ?? "";
                                    }
                                    // Same author fallback as the analytics branch, followed by
                                    // the type, date, title and the optional item_type icon and
                                    // colour.
                                    next_article.type = n.type_name;
                                    next_article.date = n.date;
                                    next_article.title = n.title;
                                    if (n.item_type != null)
                                    {
                                        next_article.img = n.item_type.img;
                                        next_article.typecoloor = n.item_type.color;
                                    }
                                }
                            }
                            // from_top = true is set on every fragment built in this
                            // TopNews/FreshNews branch and on no other.
                            if (naws.content_type == "12395")
                            {
                                // The photo body must be a JSON array; a null body becomes an
                                // empty one.
                                var jj = Newtonsoft.Json.Linq.JArray.Parse(naws.body?.ToString() ?? "[]");

                                bridarex.PhotoNews raw = new bridarex.PhotoNews();
                                raw.date = naws.date;
                                raw.title = naws.title;
                                // Each array element is mapped onto a body entry through
                                // Newtonsoft's ToObject.
                                raw.body = jj.ToObject<body[]>();
                                raw.name_type = naws.name_type;
                                return new PhotoFragment { news = raw, next_article = next_article, m_position = position, from_top = true };
                            }
                            else if (naws.content_type == "15307")
                            {
                                // image and small use the same path rewrite as the preview, with
                                // small also turning "small" into "little".
                                HumorNews raws = new HumorNews
                                {
                                    id = naws.id,
                                    title = naws.title,
                                    body = naws.body?.ToString() ?? "",
                                    date = naws.date ?? "",
                                    image = naws.first_image.Replace("humor", "humor/small").Replace("source/", ""),

                                    small = naws.first_image.Replace("humor", "humor/small").Replace("source/", "").Replace("small", "little"),
                                    name_type = naws.name_type
                                };

                                return new HumorFragment { news = raws, next_article = next_article, m_position = position, from_top = true };

                            }
                            else if (naws.content_type == "9607")
                            {
                                // The body is stored as text, and a null body becomes "".
                                EconomyRussia ras = new EconomyRussia();
                                ras.id = naws.id;
                                ras.title = naws.title;
                                ras.body = naws.body?.ToString() ?? "";

                                ras.date = naws.date;

                                ras.first_image = naws.first_image;
                                ras.name_type = naws.name_type;


                                return new EconomeRusiianFragment { news = ras, next_article = next_article, from_top = true, m_position = position };


                            }
                            else
                            {
                                // Any content type not matched above is shown as an analytics
                                // article.
                                Analitika raws = new Analitika();
                                raws.date = naws.date;
                                raws.body = naws.body?.ToString() ?? "";
                                raws.title = naws.title;
                                raws.id = naws.id;
                                raws.type = naws.type;
                                raws.item_type = naws.item_type;
                                // Author is copied only when its text is longer than 25
                                // characters; otherwise raws.author keeps its default.
                                if (naws.author != null && naws.author.ToString().Length > 25)
                                {
                                    raws.author = naws.author;
                                }

                                raws.name_type = naws.name_type;
                                if (naws.video != null)
                                {

                                    // Video and first_image are copied only when video is a
                                    // string, so a non-string video leaves both at their defaults.
                                    if (naws.video.GetType() == typeof(string))
                                    {
                                        raws.first_image = naws.first_image ?? "";
                                        raws.video = naws.video?.ToString() ?? "";
                                    }

                                }

                                return new AnaliticFragment { analitika = raws, next_article = next_article, from_top = true, m_position = position };

                            }
                        }
                    // The next item's image gets only the "small" to "little" replacement, not the
                    // humor/source rewrite.
                    case "Humor":
                        if (position + 1 < news.Length)
                        {
                            var n = (HumorNews)news[position + 1];

                            next_article.author_name = n.name_type;
                            next_article.date = n.date;
                            next_article.title = n.title;
                            next_article.first_image = n.image;


                            next_article.first_image = next_article.first_image.Replace("small", "little");
                        }
                        return new HumorFragment { news = (HumorNews)news[position], next_article = next_article, m_position = position };
                    case "CryptoNews":
                        {
                            // Crypto pages receive neither a preview nor a position.
                            return new CryptoFragment { news = (CryptoNews)news[position] };
                        }

                    case "PhotoNews":
                        {
                            if (position + 1 < news.Length)
                            {
                                var naws = (PhotoNews)news[position + 1];

                                next_article.author_name = naws.name_type;
                                next_article.date = naws.date;
                                // The preview image is the medium size of the next item's first
                                // photo in its body array.
                                next_article.first_image = naws.body[0].medium;
                                next_article.title = naws.title;
                            }
                            return new PhotoFragment { news = (PhotoNews)news[position], m_position = position, next_article = next_article };
                        }
                    case "ViewedVideoNews1":
                        {
                            return news.Length > position + 1
                                ? (Fragment)new VideoFragment { news = (VideoNews)news[position], next_article = (VideoNews)news[position + 1], m_position = position }
                                : (Fragment)new VideoFragment { news = (VideoNews)news[position], next_article = new VideoNews() { title = "end" }, m_position = position };
                        }
                    case "RussiaNews":
                        {
                            // Preview fields come straight from the next EconomyRussia item.
                            if (position + 1 < news.Length)
                            {
                                var naws = (EconomyRussia)news[position + 1];
                                next_article.author_name = naws.name_type;
                                next_article.date = naws.date;
                                next_article.first_image = naws.first_image;
                                next_article.title = naws.title;
                            }
                            return new EconomeRusiianFragment { news = (EconomyRussia)news[position], next_article = next_article, m_position = position };
                        }
                }


            }
            catch (System.InvalidCastException)
            {
            }
            // Reached when the type string matches no case or a cast above failed.
            return new Fragment();
        }
    }
}
