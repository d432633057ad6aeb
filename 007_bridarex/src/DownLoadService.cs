/*
 * Loads the app's remote content over HTTP, reshapes it for display and keeps copies in the
 * default SharedPreferences so screens can show saved data. Most list methods share one flow:
 * build a URL from Manager_Configuration.user_Settings.language and stored filters, call
 * MT5Request.GetSyncMT5Request inline and wait for its string, and retry a bounded number of times
 * when parsing fails (or, while paging with a non-zero from, until the CancellationToken is
 * cancelled). They then give each item a formatted date, a web URL and a viewed flag, and cache
 * the first page under a fixed key. When no usable array arrives, the list methods return a single
 * status item whose title carries the reply text, "badgateaway" or "selectorAnalitika", and store
 * the same text under the cache key. Counters kept in preferences decide when reference lists are
 * fetched again, the static lessons and rates fields hold results in memory, and many methods end
 * by setting a Manager_Configuration status flag to complete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.Content;
using AndroidX.Preference;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using bridarex.Zenvodex;
using bridarex.Models;

namespace bridarex;

/// <summary>
/// Holds only static members; apart from the two array caches below, the state these methods share
/// lives in SharedPreferences keys and in static Manager_Configuration fields that they read and
/// set.
/// </summary>
internal class DownLoadService
{
    /// <summary>
    /// In-memory course list set by GetLessons; once it is non-null, GetLessons returns it without
    /// any request, so a bundled fallback loaded after failed requests also stays for the rest of
    /// the process unless other code clears it.
    /// </summary>
    public static Lesson[] lessons;
    /// <summary>
    /// In-memory interest-rate list set by GetProcentRates, and only when that call produced more
    /// than one element, so a single status item is never kept here and the next call tries the
    /// network again.
    /// </summary>
    public static ProcentRate[] rates;

    /// <summary>
    /// Returns the content of one course as a JSON array, using the copy saved under
    /// "curse"+position on most calls and refreshing it from the API on one call in twenty. The
    /// per-position counter "countentercurse"+position runs through 0..19: a stored 20 becomes 0,
    /// and a counter of 0 forces a fetch. Example: stored 5 with a saved text writes 6 and returns
    /// the copy; stored 19 writes 20 and returns the copy, so the following call reads 20, resets
    /// it to 0, writes 1 and fetches. Returns null when neither attempt yields a parsable reply
    /// longer than 40 characters.
    /// </summary>
    public static JArray GetCourse(Context context, int position)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();

        byte contenterCurse = (byte)sharedPreferences.GetInt("countentercurse" + position, 0);
        // A value of 20 wraps to 0, which restarts the cycle and, through the check below, also
        // forces a network refresh on this call.
        if (contenterCurse == 20)
        {
            contenterCurse = 0;
        }
        // Stores the next counter value. This edit is committed on the cached path below or by the
        // Apply on a successful fetch further down.
        editor.PutInt("countentercurse" + position, contenterCurse + 1);

        string kyrs = sharedPreferences.GetString("curse" + position, "");
        // The saved copy is used only when it exists and the counter is non-zero; an empty saved
        // text forces a fetch whatever the counter says, so the first call for a position goes to
        // the network.
        if (kyrs != "" && contenterCurse != 0)
        {
            editor.Apply();
            return JArray.Parse(kyrs);
        }

        // The API numbers courses from 1 while position is zero-based, hence position + 1; the
        // language comes from the user settings, so a language change shows up only when the
        // counter next triggers a fetch or nothing is saved yet.
        var url = "https://api.newsportal.example/get-forex-courses?_format=json&_lang=" + Manager_Configuration.user_Settings.language + "&array&course=" + (position + 1);
        MT5Request request = new MT5Request();

        bool isCome = false;
        int count = 0;
        JArray result = null;
        // At most two attempts: a short reply or a JSON parse error each use one, and any other
        // exception thrown by the request or the parser leaves this method.
        while (isCome == false && count < 2)
        {
            try
            {
                string res = request.GetSyncMT5Request(context, url, "result");
                // Replies of 40 characters or fewer count as a failed attempt without being
                // parsed, which keeps any such short reply out of the saved copy.
                if (res.Length > 40)
                {
                    result = JArray.Parse(res);
                    // The stored text is the JArray rendered by its ToString, which the saved-copy
                    // path above turns back into an array with JArray.Parse.
                    editor.PutString("curse" + position, result + "");
                    editor.Apply();
                    isCome = true;
                }
                else
                {
                    count++;
                }
            }
            catch (JsonReaderException)
            {
                count++;
            }
        }
        // Null here means both attempts failed; no Apply ran in that case, so the counter
        // increment staged earlier is not saved and the next call makes the same decision again.
        return result;
    }

    /// <summary>
    /// Fetches one item by id from the endpoint named by type, maps it to the matching MainNews
    /// subclass and fills url with the site page for that section. Only the first array element is
    /// used, so an empty array makes the indexer throw to the caller, and a type not listed in the
    /// switch returns null.
    /// </summary>
    public static MainNews GetNewsById(Context context, string id, string type)
    {
        bool isResult = false;
        sbyte count = 0;
        MT5Request request = new MT5Request();
        // The request language is last_notification_language when that is non-empty and the user's
        // language otherwise; type is inserted as the endpoint path and id is appended as is.
        var url = "https://api.newsportal.example/" + type +
                  "?_format=json&id=" + id + "&_lang=" +
                  (Manager_Configuration.last_notification_language != ""
                      ? Manager_Configuration.last_notification_language
                      : Manager_Configuration.user_Settings.language) + "&array";
        JArray result = null;
        MainNews res = null;
        while (isResult == false && count < 2)
        {
            var s = "";
            try
            {
                s = request.GetSyncMT5Request(context, url, "result");
                result = JArray.Parse(s);
                isResult = true;
            }
            catch (JsonReaderException)
            {
                count++;
            }
        }

        // count reaches 2 only after two parse failures, so this test together with the null check
        // means one reply parsed as an array; there is no length check here, unlike GetCourse.
        if (count != 2 && result != null)
        {
            switch (type)
            {
                case "get-analytics-by-id":
                    res = ((JObject)result[0]).ToObject<Analitika>();
                    // The page address always uses the user's language, even when the request
                    // above used the notification language.
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/analysis/" + res.id;
                    break;
                case "get-news-forex-by-id":
                    res = ((JObject)result[0]).ToObject<ForexNews>();
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-news/" + res.id;
                    break;
                case "get-humor-by-id":
                    var humor = ((JObject)result[0]).ToObject<HumorNews>();
                    // Rewrites the image path to its smaller variant: "img/source/humor/a.jpg"
                    // becomes "img/source/humor/small/a.jpg" after the first Replace and
                    // "img/humor/small/a.jpg" after "source/" is removed; the next step then
                    // derives small as "img/humor/little/a.jpg".
                    humor.image = humor.image.Replace("humor", "humor/small").Replace("source/", "");
                    humor.small = humor.image.Replace("small", "little");
                    // Removes opening and closing div tags from the body, then doubles every <br>
                    // so that each break is followed by an empty line.
                    var mbd = System.Text.RegularExpressions.Regex.Replace(humor.body, "<\\/?div>", "");
                    humor.body = System.Text.RegularExpressions.Regex.Replace(mbd, "<br>", "<br><br>");
                    res = humor;
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-humor/" + res.id;
                    break;
                // This type and the next deserialize into the same EconomyRussia model and link to
                // the same russian-economy section.
                case "get-russian-economy-by-id":
                    res = ((JObject)result[0]).ToObject<EconomyRussia>();
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/russian-economy/" + res.id;
                    break;
                case "get-news-usdrub-by-id":
                    res = ((JObject)result[0]).ToObject<EconomyRussia>();
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/russian-economy/" + res.id;
                    break;
                case "get-news-photo-by-id":
                    res = ((JObject)result[0]).ToObject<PhotoNews>();
                    res.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/photonews/" + res.id;
                    break;
            }
        }

        return res;
    }
    /// <summary>
    /// Submits an account-opening request built from obj and returns whatever string the MT5Request
    /// post call returns. Outside the euro configuration it first asks the API for the caller's
    /// region (country name and IP), then resolves the country from the English country list by
    /// locale, adds the stored referrer to obj and posts with country and IP. In the euro
    /// configuration obj is posted unchanged through PostMT5OpenEuro. Failed lookups do not stop
    /// the post; they only leave the country or IP at their earlier values.
    /// </summary>
    public static string OpenSchet(Context context, JObject obj, string locale)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        MT5Request request = new MT5Request();
        string result;

        if (Manager_Configuration.is_euro == false)
        {
            // Fallback used only when neither lookup below replaces it; the rename near the end
            // turns it into "Russia".
            var country_name = "Russian Federation"; //default
            var ip = "";
            var response = request.GetSyncMT5Request(context, "https://api.newsportal.example/show-my-region?_format=json", "result");
            if (response != "" && response != null)
            {
                try
                {
                    var data = JObject.Parse(response);
                    // A reply without name or ip fields yields empty strings rather than null, so
                    // both values stay non-null for the post.
                    country_name = data["name"]?.ToString() ?? "";
                    ip = data["ip"]?.ToString() ?? "";
                }
                catch (JsonReaderException)
                {
                }
            }

            // When this list parses, its answer replaces the region result from the call above, so
            // the region name survives only if this reply is null, empty or not valid JSON.
            response = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-countries-list?_format=json&_lang=en", "result", "");
            if (response != "" && response != null)
            {
                try
                {
                    var data = JObject.Parse(response);
                    // A locale missing from the list leaves the country empty.
                    country_name = data[locale]?["name"]?.ToString() ?? "";
                }
                catch (JsonReaderException)
                {
                }
            }

            // The long form, whether it came from either lookup or from the default, is sent as
            // "Russia".
            if (country_name == "Russian Federation")
            {
                country_name = "Russia";
            }
            // Changes the caller's JObject in place: after this call obj carries a "ref" value
            // read from preferences through Manager_Configuration.getReferrer.
            obj["ref"] = Manager_Configuration.getReferrer(sharedPreferences);
            result = request.PostMT5Open(obj, country_name, ip);
        }
        else
        {
            result = request.PostMT5OpenEuro(obj);
        }

        return result;
    }
    /// <summary>
    /// Refreshes the three analytics filter lists (authors, tags, types) stored as
    /// "AnalitikaFilterAvtors", "AnalitikaFilterTags" and "AnalitikaFilterTypes". It does nothing
    /// when the counter "countenterAnalitika" is non-zero and the author list is already saved;
    /// otherwise it makes up to four attempts, taking the bundled resource lists when the reply is
    /// shorter than 500 characters. Each entry is reduced to a Commontitle with id_lang from "id"
    /// and name from "name". A NullReferenceException anywhere ends the method silently, leaving
    /// staged edits unsaved.
    /// </summary>
    public static void ReloadFiltersAnalitika(Context context)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        var data = "";
        try
        {
            MT5Request request = new MT5Request();
            bool isCome = false;
            sbyte count = 0;

            byte contenterAnalitika = (byte)sharedPreferences.GetInt("countenterAnalitika", 0);
            // Both conditions are needed to skip: a zero counter or an empty author list forces a
            // refresh. This method advances the counter only after a refresh, whereas GetTop
            // advances it on every call, which is what brings it back to 0 and triggers the next
            // refresh here.
            if (contenterAnalitika != 0 && sharedPreferences.GetString("AnalitikaFilterAvtors", "") != "")
            {
                return;
            }

            // Up to four attempts; only a JsonReaderException costs one, so any pass that parses,
            // whether from the reply or from the bundled lists, ends the loop.
            while (isCome == false && count < 4)
            {
                var url = "https://api.newsportal.example/get-analytics-filters-params?_format=json&array&_lang=" + Manager_Configuration.user_Settings.language;
                data = request.GetSyncMT5Request(context, url, "result");
                try
                {
                    JArray tags;
                    JArray types;
                    JArray avtors;
                    // Any reply under 500 characters, an empty one included, is replaced by the
                    // lists bundled in the app resources, so a failed request still produces saved
                    // lists.
                    if (data.Length < 500)
                    {
                        tags = JArray.Parse(context.Resources.GetString(Resource.String.tags));
                        // The types list is split across two string resources; the two parts are
                        // concatenated into one JSON text before parsing.
                        types = JArray.Parse(context.Resources.GetString(Resource.String.types) +
                                             context.Resources.GetString(Resource.String.types2));
                        avtors = JArray.Parse(context.Resources.GetString(Resource.String.avtors));
                    }
                    else
                    {
                        // The server array is positional: element 0 holds types, element 1 tags
                        // and element 2 authors, which is why the indices are not in the order the
                        // variables are declared.
                        var itemsArray = JArray.Parse(data);
                        tags = JArray.Parse(itemsArray[1]?.ToString() ?? "");
                        types = JArray.Parse(itemsArray[0]?.ToString() ?? "");
                        avtors = JArray.Parse(itemsArray[2]?.ToString() ?? "");
                    }

                    // Builds one Commontitle per entry, defaulting a missing id or name to an
                    // empty string; every entry must be a JSON object, since the cast to JObject
                    // throws for anything else.
                    var a = new Commontitle[avtors.Count];
                    for (var i = 0; i < avtors.Count; i++)
                    {
                        var contentsObj = (JObject)avtors[i];
                        a[i] = new Commontitle
                        {
                            id_lang = contentsObj["id"]?.ToString() ?? "",
                            name = contentsObj["name"]?.ToString() ?? ""
                        };
                    }
                    editor.PutString("AnalitikaFilterAvtors", JArray.FromObject(a) + "");

                    a = new Commontitle[tags.Count];
                    for (var i = 0; i < tags.Count; i++)
                    {
                        var contentsObj = (JObject)tags[i];
                        a[i] = new Commontitle
                        {
                            id_lang = contentsObj["id"]?.ToString() ?? "",
                            name = contentsObj["name"]?.ToString() ?? ""
                        };
                    }
                    editor.PutString("AnalitikaFilterTags", JArray.FromObject(a) + "");

                    a = new Commontitle[types.Count];
                    for (var i = 0; i < types.Count; i++)
                    {
                        var contentsObj = (JObject)types[i];
                        a[i] = new Commontitle
                        {
                            id_lang = contentsObj["id"]?.ToString() ?? "",
                            name = contentsObj["name"]?.ToString() ?? ""
                        };
                    }
                    editor.PutString("AnalitikaFilterTypes", JArray.FromObject(a) + "");
                    isCome = true;

                    // Wraps at 20: a counter that reaches 20 is saved as 0, so the next check
                    // above sees zero and refreshes again; the three lists and the counter are
                    // committed together by the Apply that follows.
                    contenterAnalitika++;
                    if (contenterAnalitika == 20) contenterAnalitika = 0;
                    editor.PutInt("countenterAnalitika", contenterAnalitika);
                    editor.Apply();
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
        }
        catch (NullReferenceException)
        {
        }
    }

    /// <summary>
    /// Downloads a page from the secure host of Manager_Configuration.brirara_domen, in Russian
    /// when the user's language is ru and in English for every other language, and returns the text
    /// from getRequestGet unchanged. The host comes from a static field that GetTop updates, so the
    /// page follows whichever domain was resolved or restored last.
    /// </summary>
    public static string getOferta(Context context)
    {
        var request = new MT5Request();
        var temp_lang = "en";
        if (Manager_Configuration.user_Settings.language == "ru")
        {
            temp_lang = "ru";
        }

        var result = request.getRequestGet(context, "https://secure." + Manager_Configuration.brirara_domen + "/" + temp_lang + "/Agreements/ClientBVI.html", false);

        return result;
    }


    /// <summary>
    /// Builds the top-articles list. It first recomputes the analytics filter flag, trims the
    /// viewed history, resolves or restores the site domain and refreshes the analytics filter
    /// lists when their counter is 0. It then downloads up to 30 top items and gives each a section
    /// label, web URL, image path, date, viewed flag and optional colour and icon style. Success
    /// caches the array under "TopNews"; failure caches and returns a one-item status array.
    /// status_top is marked complete on every exit that does not throw past the handlers below.
    /// </summary>
    public static TopNews[] GetTop(Context context)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        TopNews[] result = null;
        var editor = sharedPreferences.Edit();

        var select = sharedPreferences.GetString("selectorAnalitika", "");
        // Stored selectors of three characters or fewer, including an unset one, skip this block
        // entirely and leave Manager_Configuration.filter_analitika at its previous value.
        if (select.Length > 3)
        {
            var all = "";
            FilterAnalitika f = null;

            if (select == "")
            {
                editor.PutString("selectorAnalitika", JObject.FromObject(new FilterAnalitika
                {
                    avtors = Array.Empty<string>(),
                    types = Array.Empty<string>(),
                    tags = Array.Empty<string>()
                }) + "");
                f = new FilterAnalitika
                {
                    avtors = Array.Empty<string>(),
                    types = Array.Empty<string>(),
                    tags = Array.Empty<string>()
                };
            }
            else
            {
                f = JObject.Parse(select).ToObject<FilterAnalitika>();

            }


            // Each non-empty array adds a parameter of comma-joined ids, and the trailing comma is
            // removed after its loop. Example: avtors ["5","7"] and tags ["2"] give
            // "&author=5,7&tag=2".
            if (f.avtors.Length != 0)
            {
                all = "&author=";
                foreach (var av in f.avtors)
                {
                    all += av + ",";
                }
                all = all.Remove(all.Length - 1, 1);
            }

            if (f.types.Length != 0)
            {
                all += "&type=";
                foreach (var av in f.types)
                {
                    all += av + ",";
                }
                all = all.Remove(all.Length - 1, 1);
            }

            if (f.tags.Length != 0)
            {
                all += "&tag=";
                foreach (var av in f.tags)
                {
                    all += av + ",";
                }
                all = all.Remove(all.Length - 1, 1);
            }

            // The flag is true exactly when at least one of the three arrays is non-empty.
            if (all != "")
            {
                Manager_Configuration.filter_analitika = true;
            }
            else
            {
                Manager_Configuration.filter_analitika = false;
            }
        }

        var data = "";
        try
        {
            MT5Request request = new MT5Request();
            JArray res = null;
            var isResult = false;
            var count = 0;

            var arrayViewed = new string[] { };
            // The viewed history is one string of ids joined by colons, stored under
            // "ViewedAnalitika1", the key that GetAnalitika, GetFreshNews and the other article
            // lists in this class also read.
            var idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
            if (idViewed != "")
            {
                arrayViewed = idViewed.Split(":");
            }
            // Caps the history once it exceeds 160 ids. Example: with 170 ids, indices 0..80 and
            // 161..169 are dropped, the 80 ids that remain are saved back, and the same trimmed
            // array decides this call's viewed flags.
            if (arrayViewed.Length > 160)
            {
                var array = arrayViewed.ToArray();
                var array2 = new string[80];

                System.Array.Copy(array, 81, array2, 0, array2.Length);

                idViewed = array2[0];
                for (var i = 1; i < array2.Length; i++)
                {
                    idViewed += ":" + array2[i];
                }
                editor.PutString("ViewedAnalitika1", idViewed);
                arrayViewed = array2;
            }
            #region contenttype
            // Maps content-type ids to display names from the bundled spisok_analitik resource;
            // Dictionary.Add throws on a repeated id, and none of the handlers in this method
            // catch that exception.
            var contentTypesArray = JArray.Parse(context.Resources.GetString(Resource.String.spisok_analitik));
            Dictionary<string, string> contentTypeData =
                new Dictionary<string, string>(contentTypesArray.Count);
            foreach (var obj in contentTypesArray)
            {
                contentTypeData.Add(obj["id"] + "", obj["name"] + "");
            }

            #endregion

            JObject response = null;
            var is_end = false;
            var n = 0;

            // domen_main cycles 0, 1, 2 across calls: only at 0, and only outside the euro
            // configuration, is the domain requested again; at 1 or 2 the saved "domen" is
            // restored. Example: stored 2 restores the saved domain and writes 0, so the next call
            // fetches.
            var domen_main = sharedPreferences.GetInt("domen_main", 0);
            if (Manager_Configuration.is_euro == false)
            {
                if (domen_main == 0)
                {
                    while (is_end == false && n < 2)
                    {
                        try
                        {
                            // This request passes an empty third argument and then reads "result"
                            // from the parsed object itself, unlike the list requests here, which
                            // pass "result".
                            data = request.GetSyncMT5Request(context,
                                "https://api.newsportal.example/get-obtefen-domain?_format=json&_lang=" +
                                Manager_Configuration.user_Settings.language, "");

                            is_end = true;
                            response = JObject.Parse(data);
                            if (response["result"].ToString().Contains("http"))
                            {
                                Manager_Configuration.brirara_domen =
                                    System.Text.RegularExpressions.Regex.Match(response["result"].ToString(),
                                        @"(?<=www.)(.*?)\/").Value;
                                Manager_Configuration.brirara_domen = Manager_Configuration.brirara_domen.Substring(0, Manager_Configuration.brirara_domen.Length - 1);
                                editor.PutString("domen", Manager_Configuration.brirara_domen);
                            }

                        }
                        catch (JsonReaderException)
                        {
                            n++;
                        }
                    }
                }
                else
                {
                    // The current static value is the default when no domain has been saved yet.
                    Manager_Configuration.brirara_domen = sharedPreferences.GetString("domen", Manager_Configuration.brirara_domen);
                }


            }
            else
            {
                // The euro configuration uses one fixed domain and does not query the API for it.
                Manager_Configuration.brirara_domen = "obtefen.eu";
            }

            // Advanced and saved on every call that gets this far; 3 wraps back to 0.
            domen_main += 1;
            response = null;
            if (domen_main == 3)
            {
                domen_main = 0;
            }
            editor.PutInt("domen_main", domen_main);
            // This Apply also commits the history trim and any default values staged above, before
            // the requests that follow.
            editor.Apply();

            data = "";
            n = 0;
            is_end = false;

            byte contenterAnalitika = (byte)sharedPreferences.GetInt("countenterAnalitika", 0);
            // The same refresh as ReloadFiltersAnalitika, run when the counter is 0 or the author
            // list is empty, with up to four attempts and the bundled lists taken for replies
            // under 500 characters.
            if (contenterAnalitika == 0 || sharedPreferences.GetString("AnalitikaFilterAvtors", "") == "")
            {
                while (is_end == false && n < 4)
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-analytics-filters-params?_format=json&array&_lang=" + Manager_Configuration.user_Settings.language, "result");
                    try
                    {
                        JArray tags;
                        JArray types;
                        JArray avtors;
                        if (data.Length < 500)
                        {
                            tags = JArray.Parse(context.Resources.GetString(Resource.String.tags));
                            types = JArray.Parse(context.Resources.GetString(Resource.String.types) +
                                                 context.Resources.GetString(Resource.String.types2));
                            avtors = JArray.Parse(context.Resources.GetString(Resource.String.avtors));
                        }
                        else
                        {
                            var itemsArray = JArray.Parse(data);
                            tags = JArray.Parse(itemsArray[1]?.ToString() ?? "");
                            types = JArray.Parse(itemsArray[0]?.ToString() ?? "");
                            avtors = JArray.Parse(itemsArray[2]?.ToString() ?? "");
                        }

                        var a = new Commontitle[avtors.Count];
                        for (var i = 0; i < avtors.Count; i++)
                        {
                            var contentsObj = (JObject)avtors[i];
                            a[i] = new Commontitle
                            {
                                id_lang = contentsObj["id"]?.ToString() ?? "",
                                name = contentsObj["name"]?.ToString() ?? ""
                            };
                        }
                        editor.PutString("AnalitikaFilterAvtors", JArray.FromObject(a) + "");

                        a = new Commontitle[tags.Count];
                        for (var i = 0; i < tags.Count; i++)
                        {
                            var contentsObj = (JObject)tags[i];
                            a[i] = new Commontitle
                            {
                                id_lang = contentsObj["id"]?.ToString() ?? "",
                                name = contentsObj["name"]?.ToString() ?? ""
                            };
                        }
                        editor.PutString("AnalitikaFilterTags", JArray.FromObject(a) + "");

                        a = new Commontitle[types.Count];
                        for (var i = 0; i < types.Count; i++)
                        {
                            var contentsObj = (JObject)types[i];
                            a[i] = new Commontitle
                            {
                                id_lang = contentsObj["id"]?.ToString() ?? "",
                                name = contentsObj["name"]?.ToString() ?? ""
                            };
                        }
                        editor.PutString("AnalitikaFilterTypes", JArray.FromObject(a) + "");
                        is_end = true;
                    }
                    catch (JsonReaderException)
                    {
                        n++;
                    }
                    catch (ArgumentNullException)
                    {
                        n++;
                    }
                }
            }
            // Unlike ReloadFiltersAnalitika, this advances the counter on every call whether or
            // not the lists were refreshed, so with saved lists they are refreshed once every 20
            // calls. Example: 19 becomes 20 and is saved as 0, so the next call refreshes.
            contenterAnalitika++;
            if (contenterAnalitika == 20) contenterAnalitika = 0;
            editor.PutInt("countenterAnalitika", contenterAnalitika);

            is_end = false;
            data = "";
            response = null;

            data = "";
            response = null;
            while (!isResult && count < 2)
            {
                try
                {
                    // Requests 30 top items across a fixed set of category ids; each of the two
                    // attempts ends on a parse error or on a null reply, which the parser rejects
                    // with ArgumentNullException.
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-zenvodex-top?_format=json&limit=30&category=4348,7697,19119,9607,12395,15307,19111&period=86400&_lang=" + Manager_Configuration.user_Settings.language + "&array", "result");

                    res = JArray.Parse(data);
                    isResult = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
                catch (ArgumentNullException)
                {
                    count++;
                }
            }

            if (count != 2 && res != null)
            {
                result = res.ToObject<TopNews[]>();

                var count_news = result.Length;
                var str_today = context.Resources.GetString(Resource.String.now);


                Dictionary<String, TypeofNews> type;

                // Two palettes keyed by the server's type id "1" to "14": the default theme and
                // every other theme get different colours, while the small and large drawables are
                // the same in both.
                if(Manager_Configuration.user_Settings.tema == Resource.Style.DefaultAppTheme)
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(235, 107, 66), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(0,  150, 136), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(3, 155, 229), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(141,110,99), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(0,172,193), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(0,  121, 107), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(109, 76, 65), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(104, 159, 56), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,111,0), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(229, 57, 53), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(63, 81, 181), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(249, 168, 37), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(126, 87, 194), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(84, 110, 122), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };

                }
                else
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(255,146,112), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(128,203,196), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(129,212,250), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(215,204,200), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(77,208,225), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(38,166,154), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(161,136,127), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(174,213,129), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,171,145), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(239,83,80), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(121,134,203), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(253,216,53), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(149,117,205), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(144,164,174), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };
                }

                // Each item starts with the analysis page URL; the branches below replace the
                // label and, for some types, the URL. Content type 15307 gets the humor label and
                // page, 7697 keeps the server's type_name, 12395 gets the photo label and page,
                // and any other code takes its name from contentTypeData, where an unknown code
                // throws KeyNotFoundException out of this method.
                foreach (var x in result)
                {
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/analysis/" + x.article_id;
                    if(x.content_type == "15307")
                    {
                        x.name_type = context.Resources.GetString(Resource.String.humor);
                        x.type_name = "";
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-humor/" + x.article_id;
                    }
                    else if (x.content_type == "7697")
                    {
                        // Image paths not already on the image service host get their "analytics"
                        // segment replaced by "appsimage_analytics"; the same rewrite appears in
                        // the final branch below.
                        if (x.first_image.Contains("https://api.tradeimages.example") != true)
                        {
                            x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                        }
                        x.name_type = x.type_name;
                    }
                    else if (x.content_type == "12395")
                    {
                        x.name_type = context.Resources.GetString(Resource.String.photo);
                        x.type_name = "";
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/photonews/" + x.article_id;
                    }

                    else
                    {
                        if (x.first_image.Contains("https://api.tradeimages.example") != true)
                        {
                            x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                        }
                        x.name_type = contentTypeData[x.content_type];
                    }
                    // Codes 4348 and 9607 take their label from contentTypeData in the branch
                    // above but link to the russian-economy section.
                    if (x.content_type == "4348" || x.content_type == "9607")
                    {
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/russian-economy/" + x.article_id;
                    }

                    // Dropping "amp;" turns each escaped "&amp;" into "&": "A &amp; B" becomes "A
                    // & B".
                    if(x.description != null)
                        x.description = x.description.Replace("amp;", "");
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);

                    if (arrayViewed.Contains(x.article_id))
                    {
                        x.viewed = true;
                    }

                    // A colour and icon style is attached only when type is one of the keys "1" to
                    // "14" and author renders to more than 20 characters; otherwise item_type
                    // keeps its default.
                    if(x.type != "" && type.ContainsKey(x.type) && x.author is {} && x.author.ToString().Length > 20)
                    {
                        x.item_type = type[x.type];
                    }
                }
                // Saved as JSON under "TopNews"; the failure branch writes a status text to the
                // same key, so the key holds either a JSON array or a short status string.
                editor.PutString("TopNews", JArray.FromObject(result) + "");
                editor.Apply();
            }
            else
            {

                // A reply shorter than 6 characters, an empty one for example, becomes
                // "badgateaway"; a longer reply that did not parse is stored and returned as is,
                // as the title of the only item.
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }
                editor.PutString("TopNews", data);
                editor.Apply();
                result = new[] { new TopNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {

        }
        catch (ArgumentOutOfRangeException)
        {
            // Reached, for example, through the domain Substring above; the status item is stored
            // and returned just as for a network failure.
            data = "badgateaway";
            editor.PutString("TopNews", data);
            editor.Apply();
            result = new[] { new TopNews { title = data } };
        }

        // Set after the success path and after both handled exceptions.
        Manager_Configuration.status_top = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of analytics articles, 20 at a time starting at from (0 for the newest page),
    /// with sort appended raw to the query. Without filterByAvtorOrTag the filter comes from the
    /// stored "selectorAnalitika" selector; with it, that text is used as the query fragment. Items
    /// get image paths, dates, viewed flags, a style and a URL, and only the first unfiltered page
    /// is cached under "Analitika". On failure the single returned item's title is the status text,
    /// or "selectorAnalitika" when a filter was active and the reply was not a network marker.
    /// </summary>
    public static Analitika[] GetAnalitika(Context context, long from, CancellationToken token, string sort = "", string filterByAvtorOrTag = "", bool fromQuoteView = false)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        Analitika[] result = new Analitika[] { };

        try
        {
            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;

            string filters_all = "";
            string select1 = "";
            string url = "";

            if (filterByAvtorOrTag == "")
            {
                select1 = sharedPreferences.GetString("selectorAnalitika", "");
                FilterAnalitika f = null;

                // An empty selector is replaced by one with three empty arrays; this write is
                // saved only if a later Apply runs.
                if (select1 == "")
                {
                    editor.PutString("selectorAnalitika", JObject.FromObject(new FilterAnalitika { avtors = Array.Empty<string>(), types = Array.Empty<string>(), tags = Array.Empty<string>() }) + "");
                    f = new FilterAnalitika { avtors = Array.Empty<string>(), types = Array.Empty<string>(), tags = Array.Empty<string>() };
                }
                else
                {
                    f = JObject.Parse(select1).ToObject<FilterAnalitika>();

                }

                // Same fragment format as in GetTop: authors "5" and "7" with type "3" give
                // "&author=5,7&type=3".
                if (f.avtors.Length != 0)
                {
                    filters_all = "&author=";
                    foreach (var av in f.avtors)
                    {
                        filters_all += av + ",";
                    }
                    filters_all = filters_all.Remove(filters_all.Length - 1, 1);

                }

                if (f.types.Length != 0)
                {
                    filters_all += "&type=";
                    foreach (var av in f.types)
                    {
                        filters_all += av + ",";
                    }
                    filters_all = filters_all.Remove(filters_all.Length - 1, 1);
                }

                if (f.tags.Length != 0)
                {
                    filters_all += "&tag=";
                    foreach (var av in f.tags)
                    {
                        filters_all += av + ",";
                    }
                    filters_all = filters_all.Remove(filters_all.Length - 1, 1);
                }
            }
            else
            {
                // A caller-supplied fragment bypasses the stored selector completely and must
                // already start with "&", since it is placed directly after the format parameter.
                filters_all = filterByAvtorOrTag;
            }
            var data = "";

            // First pages (from == 0) get at most two attempts; later pages keep retrying after
            // parse errors until a reply parses or the token is cancelled. Example: with from = 5
            // and a reply that never parses, the loop runs until cancellation.
            while (is_result == false && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                if (filterByAvtorOrTag == "")
                {
                    url = "https://api.newsportal.example/get-analytics?_format=json" + filters_all + "&from=" + from + "&_lang=" + Manager_Configuration.user_Settings.language + "&limit=20&offset=0&array" + sort;
                    data = request.GetSyncMT5Request(context, url, "result");
                }
                else
                {
                    url = "https://api.newsportal.example/get-analytics?_format=json" + filters_all + "&from=" + from + "&_lang=" + Manager_Configuration.user_Settings.language + "&limit=20&offset=0&array" + sort;
                    // Both branches send the same URL; the filtered one passes an extra "total"
                    // argument to GetSyncMT5Request.
                    data = request.GetSyncMT5Request(context, url, "result", "total");
                }
                try
                {
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }

            // A one-element array is treated like a failure, while an empty array counts as
            // success and returns no items.
            if (count != 2 && res.Count != 1)
            {
                result = res.ToObject<Analitika[]>();

                string[] arrayViewed = new string[] { };
                select1 = sharedPreferences.GetString("ViewedAnalitika1", "");
                if (select1 != "")
                {
                    arrayViewed = select1.Split(":");
                }
                var str_today = context.Resources.GetString(Resource.String.now);

                Dictionary<String, TypeofNews> type;

                if(Manager_Configuration.user_Settings.tema == Resource.Style.DefaultAppTheme)
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(235, 107, 66), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(0,  150, 136), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(3, 155, 229), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(141,110,99), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(0,172,193), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(0,  121, 107), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(109, 76, 65), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(104, 159, 56), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,111,0), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(229, 57, 53), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(63, 81, 181), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(249, 168, 37), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(126, 87, 194), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(84, 110, 122), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };

                }
                else
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(255,146,112), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(128,203,196), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(129,212,250), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(215,204,200), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(77,208,225), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(38,166,154), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(161,136,127), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(174,213,129), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,171,145), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(239,83,80), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(121,134,203), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(253,216,53), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(149,117,205), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(144,164,174), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };
                }

                foreach (var x in result)
                {
                    // The same image path rewrite as the other lists: "analytics" becomes
                    // "appsimage_analytics" unless the path is already on the image service.
                    if (x.first_image.Contains("https://api.tradeimages.example") != true)
                    {
                        x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                    }
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);

                    if (x.description != null)
                        x.description = x.description.Replace("amp;", "");

                    if (arrayViewed.Contains(x.id))
                    {
                        x.viewed = true;
                    }
                    // Unlike the top and fresh lists, no author condition applies here: any known
                    // type key gets a style.
                    if (x.type != "" && type.ContainsKey(x.type))
                    {
                        x.item_type = type[x.type];
                    }
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/analysis/" + x.id;
                }
                // Only the first page of the unfiltered list is cached, so later pages and author
                // or tag views do not overwrite "Analitika".
                if (from == 0 && filterByAvtorOrTag == "")
                {
                    editor.PutString("Analitika", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {
                // With no filter, or when the reply is one of the network markers "badgateaway" or
                // "nointernet", the status text is stored and returned; otherwise
                // "selectorAnalitika" is used. Example: with a filter active, a one-item reply
                // gives the "selectorAnalitika" item.
                if (filters_all == "" || data == "badgateaway" || data == "nointernet")
                {
                    // Replies shorter than 6 characters, an empty reply included, become
                    // "badgateaway".
                    if (data.Length < 6)
                    {
                        data = "badgateaway";
                    }

                    editor.PutString("Analitika", data);
                    result = new[] { new Analitika { title = data } };
                }
                else
                {
                    editor.PutString("Analitika", "selectorAnalitika");
                    result = new[] { new Analitika { title = "selectorAnalitika" } };
                }
                editor.Apply();
            }
        }
        catch (NullReferenceException)
        {
        }

        // Author or tag views leave the shared status untouched, so only the main list's loading
        // state changes here.
        if(filterByAvtorOrTag == "")
            Manager_Configuration.status_analitics = StatusLoading.complete;

        return result;
    }

    /// <summary>
    /// Loads the 20 most popular forum posts, splits each body into text pieces and image
    /// addresses, removes quote entities from title and description, and marks posts found in the
    /// "ViewedForum1" history. Two attempts, each ended by a parse error. Success caches the posts
    /// under "Forum"; failure stores and returns a one-item status array, and status_forum is
    /// marked complete at the end.
    /// </summary>
    public static ForumPost[] GetForumData(Context context)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        ForumPost[] result = null;

        try
        {
            var request = new MT5Request();
            JArray res = null;

            int count = 0;
            bool is_result = false;

            string[] arrayViewed = new string[] { };
            string idViewed = sharedPreferences.GetString("ViewedForum1", "");
            if (idViewed != "")
            {
                arrayViewed = idViewed.Split(":");
            }

            // The forum history has a lower cap than the article history: above 40 ids only the 20
            // at indices 21 to 40 are kept. Example: 45 ids keep indices 21 to 40 and lose the
            // rest.
            if (arrayViewed.Length > 40)
            {
                var array = arrayViewed.ToArray();
                var array2 = new string[20];

                System.Array.Copy(array, 21, array2, 0, array2.Length);

                idViewed = array2[0];
                for (var i = 1; i < array2.Length; i++)
                {
                    idViewed += ":" + array2[i];
                }
                editor.PutString("ViewedForum1", idViewed);
                arrayViewed = array2;
            }
            string data = "";
            while (!is_result && count < 2)
            {
                data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-forum-popular-post?array&_format=json&limit=20&_lang=" + Manager_Configuration.user_Settings.language, "result");

                try
                {
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            // Success needs a parse and any count other than one element, with one exception: for
            // language "pt" a single post is accepted when the reply is longer than 100
            // characters. Example: a one-element reply of 150 characters counts for "pt" but is a
            // failure for "ru".
            if (count != 2 && (res.Count != 1 || (data.Length > 100 && Manager_Configuration.user_Settings.language == "pt")))
            {
                var str_today = context.Resources.GetString(Resource.String.now);
                result = res.ToObject<ForumPost[]>();
                foreach (var p in result)
                {
                    var post = p.body;
                    // Finds image addresses: the lookbehind consumes "<img src=" plus two more
                    // characters, the opening quote and the first letter of the address, and the
                    // match runs up to the closing quote. The loop below removes that quote and
                    // puts an "h" back in front, so each stored address is "h" followed by the
                    // rest of the match.
                    var post_m = System.Text.RegularExpressions.Regex.Matches(post, "(?<=<img src=..)\\S*\"");
                    // Splits the body at each image tag, together with a pair of <br /> tags
                    // placed just before it; because that pair is a capturing group, Regex.Split
                    // also puts the captured text into the array among the text pieces.
                    p.text_post = System.Text.RegularExpressions.Regex.Split(post, "(<br \\/><br \\/>)?<img src=\\S* ?\\\">|<img src=\\S* \\/>");
                    var titl = p.title;
                    // The dot matches the "&" of an escaped "&quot;", removing it from titles and
                    // descriptions.
                    p.title = System.Text.RegularExpressions.Regex.Replace(titl, ".quot;", "");
                    titl = p.description;
                    p.description = System.Text.RegularExpressions.Regex.Replace(titl, ".quot;", "");

                    p.images = new string[post_m.Count];
                    var i = 0;
                    // The post's own link becomes its URL, unlike the other lists, which build one
                    // from the language and id.
                    p.url = p.link;
                    foreach (System.Text.RegularExpressions.Match m_p in post_m)
                    {
                        p.images[i] = "h" + m_p.Value.Substring(0, m_p.Value.Length - 1);
                        i++;
                    }

                    if (arrayViewed.Contains(p.id))
                    {
                        p.viewed = true;
                    }
                    p.date = Manager_Configuration.setDate(p.timestamp, str_today);
                    
                }
                editor.PutString("Forum", JArray.FromObject(result) + "");
                editor.Apply();
            }
            else
            {
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("Forum", data);
                editor.Apply();
                result = new[] { new ForumPost { title = data } };
            }
        }
        catch (NullReferenceException)
        {

        }
        Manager_Configuration.status_forum = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of forex news (20 items from from, 0 for the newest) and gives each item a
    /// random accent colour, an animal icon chosen from its title, a date, a viewed flag, a web URL
    /// and a cleaned body. Paging retries continue until a parse or cancellation, as in
    /// GetAnalitika, and a one-element reply counts as failure. Only the first page is cached under
    /// "ForexNews".
    /// </summary>
    public static ForexNews[] GetNewsForex(Context context, long from, CancellationToken token)
    {
        ForexNews[] result = null;
        try
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
            var editor = sharedPreferences.Edit();
            var request = new MT5Request();
            bool is_result = false;
            sbyte count = 0;
            JArray res = null;
            string data = "";

            while (is_result == false && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-news-forex?_format=json&from=" + from + "&_lang=" + Manager_Configuration.user_Settings.language + "&limit=20&offset=0&cols=timestamp,title,body,tag&array", "result");
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res.Count != 1)
            {
                result = res.ToObject<ForexNews[]>();


                #region pray
                Dictionary<String, int> animals = null;
                // The animal names resource holds names separated by "|"; it is lowercased so the
                // dictionary keys match text taken from the lowercased title below, where the same
                // string also serves as the regex pattern with each "|" acting as alternation.
                var all_animal = context.Resources.GetString(Resource.String.animals_name).ToLower();
                string[] array_animal = all_animal.Split("|");
                // Entries 0 to 58 of the split list are used, so the resource needs at least 59
                // names; several names share one icon, and two equal names would make the
                // initializer throw ArgumentException.
                animals = new Dictionary<String, int> {
                    {array_animal[0], Resource.Mipmap.hamster},
                    {array_animal[1], Resource.Mipmap.dino },
                    {array_animal[2], Resource.Mipmap.amphibia},
                    {array_animal[3], Resource.Mipmap.snake},
                    {array_animal[4], Resource.Mipmap.snake},
                    {array_animal[5], Resource.Mipmap.owl},
                    {array_animal[6], Resource.Mipmap.owl},
                    {array_animal[7], Resource.Mipmap.cat},
                    {array_animal[8], Resource.Mipmap.crocodile},
                    {array_animal[9], Resource.Mipmap.crocodile },
                    {array_animal[10], Resource.Mipmap.turtle},
                    {array_animal[11], Resource.Mipmap.turtle2},

                    {array_animal[12], Resource.Mipmap.ant},
                    {array_animal[13], Resource.Mipmap.fish},
                    {array_animal[14], Resource.Mipmap.fish},
                    {array_animal[15], Resource.Mipmap.fish},
                    {array_animal[16], Resource.Mipmap.fish},
                    {array_animal[17], Resource.Mipmap.fish},
                    {array_animal[18], Resource.Mipmap.wing},
                    {array_animal[19], Resource.Mipmap.wing},
                    {array_animal[20], Resource.Mipmap.locust},
                    {array_animal[21], Resource.Mipmap.locust},
                    {array_animal[22], Resource.Mipmap.bird},
                    {array_animal[23], Resource.Mipmap.bird},
                    {array_animal[24], Resource.Mipmap.bird},
                    {array_animal[25], Resource.Mipmap.giraffe},


                    {array_animal[26], Resource.Mipmap.goat},
                    {array_animal[27], Resource.Mipmap.puppy},
                    {array_animal[28], Resource.Mipmap.horse},
                    {array_animal[29], Resource.Mipmap.goose},


                    {array_animal[30], Resource.Mipmap.bull},
                    {array_animal[31], Resource.Mipmap.bull},
                    {array_animal[32], Resource.Mipmap.duck},
                    {array_animal[33], Resource.Mipmap.pig},
                    {array_animal[34], Resource.Mipmap.rhino},
                    {array_animal[35], Resource.Mipmap.rhino2},
                    {array_animal[36], Resource.Mipmap.rhino3},
                    {array_animal[37], Resource.Mipmap.spider},
                    {array_animal[38], Resource.Mipmap.fat},
                    {array_animal[39], Resource.Mipmap.worm},
                    {array_animal[40], Resource.Mipmap.chameleon},
                    {array_animal[41], Resource.Mipmap.cow},
                    {array_animal[42], Resource.Mipmap.cow2},
                    {array_animal[43], Resource.Mipmap.rooster},
                    {array_animal[44], Resource.Mipmap.rooster2},
                    {array_animal[45], Resource.Mipmap.falcon},
                    {array_animal[46], Resource.Mipmap.falcon},
                    {array_animal[47], Resource.Mipmap.chicken},
                    {array_animal[48], Resource.Mipmap.goose2},
                    {array_animal[49], Resource.Mipmap.gorilla},
                    {array_animal[50], Resource.Mipmap.pinguin},
                    {array_animal[51], Resource.Mipmap.elephant},
                    {array_animal[52], Resource.Mipmap.unknown1},
                    {array_animal[53], Resource.Mipmap.unknown1},
                    {array_animal[54], Resource.Mipmap.unknown2},
                    {array_animal[55], Resource.Mipmap.unknown3},
                    {array_animal[56], Resource.Mipmap.unknown4},
                    {array_animal[57], Resource.Mipmap.unknown5},
                    {array_animal[58], Resource.Mipmap.unknown6}
                };
                #endregion

                #region color
                // Fourteen accent colours; with a new Random per call, each item draws one
                // independently, so colours change between loads and can repeat within a page.
                var color = new Android.Graphics.Color[] { new(255, 70, 90), new(166, 83, 251), new(47, 158, 225), new(8, 187, 109), new(191, 75, 176), new(239, 180, 46), new(24, 164, 173), new(128, 86, 249), new(32, 193, 168), new(80, 200, 50), new(228, 93, 40), new(228, 84, 84), new(168, 108, 108), new(114, 91, 125) };
                int length_color = color.Length;
                Random random = new Random();
                #endregion
                string[] arrayViewed = new string[] { };
                string idViewed = sharedPreferences.GetString("ViewedForexNews1", "");
                if (idViewed != "")
                {
                    arrayViewed = idViewed.Split(":");
                }
                // Capped like the article history: above 160 ids, the 80 ids from index 81 onward
                // are kept and saved back under "ViewedForexNews1".
                if (arrayViewed.Length > 160)
                {
                    var array = arrayViewed.ToArray();
                    var array2 = new string[80];

                    System.Array.Copy(array, 81, array2, 0, array2.Length);

                    idViewed = array2[0];
                    for (var i = 1; i < array2.Length; i++)
                    {
                        idViewed += ":" + array2[i];
                    }
                    editor.PutString("ViewedForexNews1", idViewed);
                    arrayViewed = array2;
                }

                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    x.color = color[random.Next(0, length_color)].ToArgb();
                    // The first name found in the lowercased title selects the icon; no match, or
                    // matched text that is not a key, gives the unknown icon. Example: a title
                    // containing one listed name gets that name's mipmap.
                    var matches = System.Text.RegularExpressions.Regex.Matches(x.title.ToLower(), all_animal, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                    if (matches.Count != 0)
                    {
                        try
                        {
                            x.id_img = animals[matches[0].Value];
                        }
                        catch (KeyNotFoundException)
                        {
                            x.id_img = Resource.Mipmap.unknown;
                        }
                    }
                    else
                    {
                        x.id_img = Resource.Mipmap.unknown;
                    }

                    if (arrayViewed.Contains(x.id))
                    {
                        x.viewed = true;
                    }
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-news/" + x.id;
                    // Removes every "&gt;" together with the single character before it: "a-&gt;b"
                    // becomes "ab".
                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, ".&gt;", "");
                }
                // Only the first page is cached, so loading further pages leaves the saved list
                // unchanged.
                if (from == 0)
                {
                    editor.PutString("ForexNews", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }
                editor.PutString("ForexNews", data);
                editor.Apply();
                result = new[] { new ForexNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_newsforex = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of photo news (20 items from from) with the same retry, cache and status
    /// rules as the other paged lists. Each item gets "..." appended to its description, a date, a
    /// viewed flag from "ViewedAnalitika1" (read here but not trimmed) and a photonews URL. A
    /// NullReferenceException inside one item is swallowed for that item alone, leaving it partly
    /// filled while the loop moves on.
    /// </summary>
    public static PhotoNews[] GetNewsPhoto(Context context, long from, CancellationToken token)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        PhotoNews[] result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;
            string data = "";

            while (!is_result && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-news-photo?from=" + from + "&_format=json&_lang=" + Manager_Configuration.user_Settings.language + "&limit=20&array", "result");
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res.Count != 1)
            {
                result = res.ToObject<PhotoNews[]>();

                string[] arrayViewed = new string[] { };
                string idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
                if (idViewed != "")
                {
                    arrayViewed = idViewed.Split(":");
                }
                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    try
                    {
                        // Appending to a null description yields "..." because string
                        // concatenation treats null as empty.
                        x.description += "...";
                        x.date = Manager_Configuration.setDate(x.timestamp, str_today);

                        if (arrayViewed.Contains(x.id))
                        {
                            x.viewed = true;
                        }
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/photonews/" + x.id;
                    }
                    catch (NullReferenceException)
                    {
                    }
                }
                if (from == 0)
                {
                    editor.PutString("PhotoNews", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("PhotoNews", data);
                editor.Apply();
                result = new[] { new PhotoNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_newsphoto = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of humor items (20 from from) with the paged retry rules. Each item's small
    /// image is set to its full image, div tags are stripped from the body, and the date, viewed
    /// flag and forex-humor URL are set. Unlike the photo and article lists, success needs only a
    /// parsed array, so a one-element reply is accepted; the first page is cached under "Humor".
    /// </summary>
    public static HumorNews[] GetHumor(Context context, long from, CancellationToken token)
    {
        HumorNews[] result = null;
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;
            string data = "";

            while (!is_result && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-humor?_format=json&from=" + from + "&limit=20&_lang=" + Manager_Configuration.user_Settings.language + "&array", "result");

                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res != null)
            {
                result = res.ToObject<HumorNews[]>();

                string[] arrayViewed = new string[] { };
                string idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
                if (idViewed != "")
                {
                    arrayViewed = idViewed.Split(":");
                }
                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    // small is the full image unchanged here, whereas GetNewsById rewrites humor
                    // image paths into separate small and little variants.
                    x.small = x.image;
                    idViewed = System.Text.RegularExpressions.Regex.Replace(x.body, "<\\/?div>", "");
                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, "<\\/?div>", "");

                    if (arrayViewed.Contains(x.id))
                    {
                        x.viewed = true;
                    }
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-humor/" + x.id;
                }
                if (from == 0)
                {
                    editor.PutString("Humor", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {

                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("Humor", data);
                editor.Apply();
                result = new[] { new HumorNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_humor = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of crypto news (20 from from) with the paged retry rules. Items get the image
    /// path rewrite, a source host in domen, a date and a viewed flag, and no URL is set. A parsed
    /// array of any length counts as success, and only the first page is cached under "CryptoNews".
    /// </summary>
    public static CryptoNews[] GetCryptoNews(Context context, long from, CancellationToken token)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        CryptoNews[] result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;
            string data = "";

            while (!is_result && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-news-crypto-currency?_format=json&from=" + from + "&limit=20&_lang=" + Manager_Configuration.user_Settings.language + "&array", "result");
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res != null)
            {
                result = res.ToObject<CryptoNews[]>();

                string[] arrayViewed = new string[] { };
                string idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
                if (idViewed != "")
                {
                    arrayViewed = idViewed.Split(":");
                }
                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    if (x.first_image.Contains("https://api.tradeimages.example") != true)
                    {
                        x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                    }

                    // domen is the first run of lowercase letters, digits, dots or pipe characters
                    // that ends in a dot followed by letters, which for a scheme-prefixed address
                    // is its host name; an uppercase letter or a hyphen ends the run.
                    x.domen = System.Text.RegularExpressions.Regex.Match(x.original_url, @"([a-z|\.|0-9]+\.[a-z]+)").Value;
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                    if (arrayViewed.Contains(x.id))
                    {
                        x.viewed = true;
                    }
                }
                if (from == 0)
                {
                    editor.PutString("CryptoNews", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("CryptoNews", data);
                editor.Apply();
                result = new[] { new CryptoNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_crypto = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Returns interest rates, served from the static rates cache once a load has produced more
    /// than one entry. Otherwise it makes two attempts, formats each entry's date and sorts by
    /// current_exchange_rate, highest first. A failure returns one ProcentRate whose name carries
    /// the reply text; that item is not cached, so the next call tries again. Nothing is written to
    /// preferences.
    /// </summary>
    public static ProcentRate[] GetProcentRates(Context context)
    {
        if (rates != null)
        {
            return rates;
        }

        ProcentRate[] result = null;
        try
        {
            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;
            string data = "";

            while (!is_result && count < 2)
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-interest-rates?_format=json&array&_lang=" + Manager_Configuration.user_Settings.language, "result");
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res != null)
            {
                result = res.ToObject<ProcentRate[]>();

                string[] arrayViewed = new string[] { };
                var str_today = context.Resources.GetString(Resource.String.now);

                foreach (var x in result)
                {
                    // Older rates show their date by this pattern.
                    x.date = Manager_Configuration.setDate(x.timestamp, "dd MMMM YYYY", str_today);
                }
                // OrderByDescending is a stable sort, so entries with equal rates keep the
                // server's order.
                result = result.OrderByDescending(n => n.current_exchange_rate).ToArray();
            }
            else
            {
                result = new[] { new ProcentRate { name = data } };
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_rates = StatusLoading.complete;
        // Caching only multi-entry results keeps status items and single-entry replies out of
        // rates.
        if (result.Length > 1)
        {
            rates = result;
        }
        return result;
    }

    /// <summary>
    /// Loads one page of Russian economy news (20 from from); the request always asks for Russian,
    /// while the page URL uses the user's language. Items get the image rewrite, a date, a viewed
    /// flag matched by article_id and a russian-economy URL built from id. Paged retry and status
    /// rules match the other lists, and only the first page is cached under "RussiaNews".
    /// </summary>
    public static EconomyRussia[] GetEconomicRusssia(Context context, long from, CancellationToken token)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        EconomyRussia[] result = null;

        try
        {
            var request = new MT5Request();
            bool is_come = false;
            JArray res = null;
            sbyte count = 0;
            string data = "";

            while (!is_come && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-russian-economy?from=" + from + "&_format=json&_lang=ru&limit=20&array", "result");
                    res = JArray.Parse(data);
                    is_come = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }
            if (count != 2 && res != null)
            {
                result = res.ToObject<EconomyRussia[]>();

                string[] arrayViewed = new string[] { };
                string idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
                if (idViewed != "")
                {
                    arrayViewed = idViewed.Split(":");
                }

                // This cap copies from index 80, so 170 ids keep indices 80 to 159 and those 80
                // are saved back under "ViewedAnalitika1".
                if (arrayViewed.Length > 160)
                {
                    var array = arrayViewed.ToArray();
                    var array2 = new string[80];

                    System.Array.Copy(array, 80, array2, 0, array2.Length);

                    idViewed = array2[0];
                    for (var i = 1; i < array2.Length; i++)
                    {
                        idViewed += ":" + array2[i];
                    }
                    editor.PutString("ViewedAnalitika1", idViewed);
                    arrayViewed = array2;
                }

                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    if (x.first_image.Contains("https://api.tradeimages.example") != true)
                    {
                        x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                    }

                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                    if (arrayViewed.Contains(x.article_id))
                    {
                        x.viewed = true;
                    }
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/russian-economy/" + x.id;
                }
                if (from == 0)
                {
                    editor.PutString("RussiaNews", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {

                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("RussiaNews", data);
                editor.Apply();
                result = new[] { new EconomyRussia { title = data } };
            }
        }
        catch (NullReferenceException)
        {
        }
        Manager_Configuration.status_economyrussia = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads one page of forex TV videos, where from is a page token ("" for the first page) rather
    /// than a timestamp, and returns the items together with the token for the next page. Replies
    /// of 40 characters or fewer count as a failed attempt. Each description loses matching site
    /// links and paragraph tags and gains "...", titles have "&amp;amp;" decoded, and dates and
    /// URLs are set. Only the first page is cached under "VideoNews", as the whole object.
    /// </summary>
    public static pocketVideoNews GetVideo(Context context, string from, CancellationToken token)
    {
        VideoNews[] result =  null;
        string next = "";
        var news = new pocketVideoNews();
        try
        {
            var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
            var editor = sharedPreferences.Edit();

            var request = new MT5Request();
            bool is_result = false;
            JArray res = null;
            sbyte count = 0;
            JObject page = null;
            var data = "";

            
            // Paging with a non-empty token keeps retrying until success or cancellation; the
            // first page gets two attempts.
            while (!is_result && (count < 2 || (from != "" && !token.IsCancellationRequested)))
            {
                try
                {
                    // Passes null as the third argument and reads both "result" and
                    // "nextPageToken" from the parsed object.
                    data = request.GetSyncMT5Request(context,
                        "https://api.newsportal.example/get-forex-tv-playlist?_format=json&limit=20&pageToken=" + from + "&_lang=" +
                        Manager_Configuration.user_Settings.language + "&i=without_deleted&array", null);

                    if (data.Length > 40)
                    {
                        page =  JObject.Parse(data);
                        res = JArray.Parse(page["result"]?.ToString() ?? "");
                        
                        is_result = true;
                    }
                    else
                    {
                        count++;
                    }
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }


            if (count != 2 && res != null)
            {
                try
                {
                    result = res.ToObject<VideoNews[]>();

                    string[] arrayViewed = new string[] { };
                    string idViewed = sharedPreferences.GetString("ViewedVideoNews1", "");
                    if (idViewed != "")
                    {
                        arrayViewed = idViewed.Split(":");
                    }

                    // The video history is capped above 100 ids, keeping the 50 at indices 51 to
                    // 100; for example, 120 ids are cut to those 50 and saved.
                    if (arrayViewed.Length > 100)
                    {
                        var array = arrayViewed.ToArray();
                        var array2 = new string[50];

                        System.Array.Copy(array, 51, array2, 0, array2.Length);

                        idViewed = array2[0];
                        for (var i = 1; i < array2.Length; i++)
                        {
                            idViewed += ":" + array2[i];
                        }

                        editor.PutString("ViewedVideoNews1", idViewed);
                        arrayViewed = array2;
                    }

                    var str_today = context.Resources.GetString(Resource.String.now);

                    // Matches a site link up to and including the next whitespace character, so a
                    // link at the very end of a description with nothing after it stays.
                    var rgx = new System.Text.RegularExpressions.Regex(@"https:\/\/www.obtefen.com.*?\s");

                    foreach (var x in result)
                    {

                        var descri = rgx.Replace(x.description, "");
                        // The pattern <.?p> removes both <p> and </p>.
                        descri = System.Text.RegularExpressions.Regex.Replace(descri, "<.?p>", "");
                        x.description = descri + "...";

                        // Only "&amp;" is decoded in titles; other entities stay as they are.
                        x.title = x.title.Replace("&amp;", "&");
                        x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-tv/" + x.id;
                    }

                    // An envelope with no next token gives an empty next token.
                    next = page["nextPageToken"]?.ToString() ?? "";
                    news.news = result;
                    news.next = next;

                    // Only the first page (empty token) is cached, stored as the whole object with
                    // news and next.
                    if (from == "")
                    {
                        editor.PutString("VideoNews", JObject.FromObject(news) + "");
                        editor.Apply();
                    }
                }
                catch (JsonSerializationException)
                {

                    // A result array whose entries cannot be converted to VideoNews ends here; the
                    // status item carries an empty next token and is written over the cached first
                    // page.
                    data = "badgateaway";
                    editor.PutString("VideoNews", data);
                    editor.Apply();

                    news.news = new VideoNews[] { new VideoNews { title = data } };
                    news.next = "";
                }
            }
            else
            {
                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("VideoNews", data);
                editor.Apply();
                news.news = new VideoNews[] { new VideoNews { title = data } };
                news.next = "";
            }
        }
        catch (NullReferenceException)
        {
        }

        Manager_Configuration.status_Video = StatusLoading.complete;
        return news;
    }

    /// <summary>
    /// Returns the course list from the static cache or fetches it once: two attempts, each needing
    /// a reply longer than 100 characters that parses. If both fail, the list bundled in the
    /// lessons resource is used and cached in memory the same way, so a network copy does not
    /// replace it later in the process.
    /// </summary>
    public static Lesson[] GetLessons(Context context)
    {
        if (lessons != null)
        {
            return lessons;
        }
        MT5Request request = new MT5Request();

        bool isComplete = false;
        int count = 0;
        JArray res = null;

        while (isComplete == false && count < 2)
        {
            var response = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-forex-courses-list?_format=json&_lang=" + Manager_Configuration.user_Settings.language + "&array", "result");
            try
            {
                // The length test runs before parsing; replies of 100 characters or fewer count as
                // a failed attempt.
                if (response.Length > 100)
                {
                    res = JArray.Parse(response);

                    isComplete = true;
                }
                else
                {
                    count++;
                }
            }
            catch (JsonReaderException)
            {
                count++;
            }
        }

        if (res != null)
        {
            lessons = res.ToObject<Lesson[]>();
        }
        else
        {
            lessons = JArray.Parse(context.Resources.GetString(Resource.String.lessons)).ToObject<Lesson[]>();
        }

        return lessons;
    }

    /// <summary>
    /// Loads the newest articles across sections (30 per page from from), with the category set
    /// chosen by language, and fills each item like GetTop: section label, URL, image path, date,
    /// viewed flag and optional style. Paged retry rules match the other lists, only the first page
    /// is cached under "FreshNews", and failures store and return a one-item status array.
    /// status_fresh is marked complete at the end.
    /// </summary>
    public static TopNews[] GetFreshNews(Context context, long from = 0, CancellationToken token = default)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        TopNews[] result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            JArray res = null;

            var arrayViewed = new string[] { };
            var idViewed = sharedPreferences.GetString("ViewedAnalitika1", "");
            if (idViewed != "")
            {
                arrayViewed = idViewed.Split(":");
            }
            // This history is trimmed above 160 entries, keeping indices 81 to 160.
            if (arrayViewed.Length > 160)
            {
                var array = arrayViewed.ToArray();
                var array2 = new string[80];

                System.Array.Copy(array, 81, array2, 0, array2.Length);

                idViewed = array2[0];
                for (var i = 1; i < array2.Length; i++)
                {
                    idViewed += ":" + array2[i];
                }
                editor.PutString("ViewedAnalitika1", idViewed);
                arrayViewed = array2;
            }
            #region contenttype
            var contentTypesArray = JArray.Parse(context.Resources.GetString(Resource.String.spisok_analitik));
            Dictionary<string, string> contentTypeData =
                new Dictionary<string, string>(contentTypesArray.Count);
            foreach (var obj in contentTypesArray)
            {
                contentTypeData.Add(obj["id"] + "", obj["name"] + "");
            }
            #endregion

            bool isResult = false;
            sbyte count = 0;
            string data = "";

            while (!isResult && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    // Russian uses seven categories including 4348 and 9607; any other language
                    // drops those two and sends its own language code. Example: language "en"
                    // requests 7697,19119,12395,15307,19111.
                    var url = "get-last-articles?from=" + from + "&_format=json&_lang=ru&limit=30&category=4348,7697,9607,12395,15307,19111,19119&array";
                    if (Manager_Configuration.user_Settings.language != "ru")
                    {
                        url = "get-last-articles?from=" + from + "&_format=json&_lang=" + Manager_Configuration.user_Settings.language + "&limit=30&category=7697,19119,12395,15307,19111&array";
                    }

                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/" + url, "result");

                    res = JArray.Parse(data);
                    isResult = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }

            if (count != 2 && res != null)
            {
                result = res.ToObject<TopNews[]>();

                var count_news = result.Length;
                #region type
                Dictionary<String, TypeofNews> type;

                if(Manager_Configuration.user_Settings.tema == Resource.Style.DefaultAppTheme)
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(235, 107, 66), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(0,  150, 136), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(3, 155, 229), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(141,110,99), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(0,172,193), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(0,  121, 107), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(109, 76, 65), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(104, 159, 56), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,111,0), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(229, 57, 53), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(63, 81, 181), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(249, 168, 37), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(126, 87, 194), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(84, 110, 122), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };

                }
                else
                {
                    type = new Dictionary<String, TypeofNews> {
                        { "1", new TypeofNews { color = new Android.Graphics.Color(255,146,112), img = Resource.Drawable.type1, img_big = Resource.Drawable.type1b }},
                        { "2", new TypeofNews { color = new Android.Graphics.Color(128,203,196), img = Resource.Drawable.type2, img_big = Resource.Drawable.type2b }},
                        { "3", new TypeofNews { color = new Android.Graphics.Color(129,212,250), img = Resource.Drawable.type3, img_big = Resource.Drawable.type3b }},
                        { "4", new TypeofNews { color = new Android.Graphics.Color(215,204,200), img = Resource.Drawable.type4, img_big = Resource.Drawable.type4b }},
                        { "5", new TypeofNews { color = new Android.Graphics.Color(77,208,225), img = Resource.Drawable.type5, img_big = Resource.Drawable.type5b }},
                        { "6", new TypeofNews { color = new Android.Graphics.Color(38,166,154), img = Resource.Drawable.type6, img_big = Resource.Drawable.type6b }},
                        { "7", new TypeofNews { color = new Android.Graphics.Color(161,136,127), img = Resource.Drawable.type7, img_big = Resource.Drawable.type7b }},
                        { "8", new TypeofNews { color = new Android.Graphics.Color(174,213,129), img = Resource.Drawable.type8, img_big = Resource.Drawable.type8b }},
                        { "9", new TypeofNews { color = new Android.Graphics.Color(255,171,145), img = Resource.Drawable.type9, img_big = Resource.Drawable.type9b }},
                        { "10", new TypeofNews { color = new Android.Graphics.Color(239,83,80), img = Resource.Drawable.type10, img_big = Resource.Drawable.type10b }},
                        { "11", new TypeofNews { color = new Android.Graphics.Color(121,134,203), img = Resource.Drawable.type11, img_big = Resource.Drawable.type11b }},
                        { "12", new TypeofNews { color = new Android.Graphics.Color(253,216,53), img = Resource.Drawable.type12, img_big = Resource.Drawable.type12b }},
                        { "13", new TypeofNews { color = new Android.Graphics.Color(149,117,205), img = Resource.Drawable.type13, img_big = Resource.Drawable.type13b }},
                        { "14", new TypeofNews { color = new Android.Graphics.Color(144,164,174), img = Resource.Drawable.type14, img_big = Resource.Drawable.type14b }},
                    };
                }

                #endregion

                var str_today = context.Resources.GetString(Resource.String.now);

                foreach (var x in result)
                {
                    x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/analysis/" + x.article_id;

                    if (x.content_type == "15307")
                    {
                        x.name_type = context.Resources.GetString(Resource.String.humor);
                        x.type_name = "";
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/forex-humor/" + x.article_id;
                    }

                    // Here the image rewrite runs for every content type, including 12395 and
                    // 15307.
                    if (x.first_image.Contains("https://api.tradeimages.example") != true)
                    {
                        x.first_image = x.first_image.Replace("analytics", "appsimage_analytics");
                    }

                    if (x.content_type == "7697")
                    {
                        x.name_type = x.type_name;
                    }
                    else if (x.content_type == "12395")
                    {
                        x.name_type = context.Resources.GetString(Resource.String.photo);
                        x.type_name = "";
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/photonews/" + x.article_id;
                    }

                    else
                    {
                        x.name_type = contentTypeData[x.content_type];
                    }
                    if (x.content_type == "4348" || x.content_type == "9607")
                    {
                        x.url = "https://www.newsportal.example/" + Manager_Configuration.user_Settings.language + "/russian-economy/" + x.article_id;
                    }

                    if (x.description != null)
                        x.description = x.description.Replace("amp;", "");

                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);

                    if (arrayViewed.Contains(x.article_id))
                    {
                        x.viewed = true;
                    }

                    // The same styling rule as the top list: a known type key and an author that
                    // renders to more than 20 characters.
                    if (x.type != "" && type.ContainsKey(x.type) && x.author is {} && x.author.ToString().Length > 20)
                    {
                        x.item_type = type[x.type];
                    }
                }

                

                if (from == 0)
                {
                    editor.PutString("FreshNews", JArray.FromObject(result) + "");
                    editor.Apply();
                }
            }
            else
            {

                if (data.Length < 6)
                {
                    data = "badgateaway";
                }

                editor.PutString("FreshNews", data);
                editor.Apply();
                result = new[] { new TopNews { title = data } };
            }
        }
        catch (NullReferenceException)
        {

        }
        Manager_Configuration.status_fresh = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Refreshes the glossary only when the counter "countenterglossary" is 0; otherwise it returns
    /// null without a request. A refresh takes up to two attempts, each needing a reply longer than
    /// 2000 characters, then stores the raw text under "glossary", parses it into Glossary items
    /// and advances the counter. In this class only that branch changes the counter, so after a
    /// saved refresh later calls return null. status_glossary is marked complete after the handled
    /// paths.
    /// </summary>
    public static Glossary[] GetGlossary(Context context)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        Glossary[] result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            byte contenterGlossary = (byte)sharedPreferences.GetInt("countenterglossary", 0);

            if (contenterGlossary == 0)
            {
                var request = new MT5Request();
                string data = "";
                var isCome = false;
                sbyte count = 0;
                while (isCome == false && count < 2)
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-glossary?_format=json&_lang=" + Manager_Configuration.user_Settings.language, "result");
                    if (data.Length > 2000)
                    {
                        isCome = true;
                    }
                    else
                    {
                        count++;
                    }
                }

                if (isCome && data.Length > 200)
                {
                    contenterGlossary++;
                    if (contenterGlossary == 20)
                        contenterGlossary = 0;
                    editor.PutInt("countenterglossary", contenterGlossary);
                    result = JArray.Parse(data).ToObject<Glossary[]>();
                    editor.PutString("glossary", data);
                    editor.Apply();
                }
            }

        }
        catch (NullReferenceException)
        {
        }
        Manager_Configuration.status_glossary = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Loads economic calendar events for a named period and filters them by the stored country and
    /// importance selections. It refreshes the saved country list on one call in 41, fetches events
    /// with the user's UTC offset, turns JSON nulls into empty strings, and reshapes each event's
    /// date, body, importance icon and value fields. The filtered list is saved under the period
    /// name itself, while a network marker, an empty reply or an empty filtered list produce a
    /// one-item status array. The matching status_calendar flag is set for the six known period
    /// names.
    /// </summary>
    public static MyCalendar[] GetCalendarData(Context context, string period)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        // Default result: any failure path that does not replace it returns this
        // "selectorAnalitika" item.
        var result = new[] { new MyCalendar { title = "selectorAnalitika" } };
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            JArray res = null;

            var count_loaded_country = sharedPreferences.GetInt("countryCountLoaded", 0);

            var is_result = false;
            sbyte count = 0;

            var data = "";

            // User_uts holds the offset in minutes; integer division gives whole hours and the
            // remainder adds ".5" or ".75". Examples: 330 gives "5.5", 345 gives "5.75", -210
            // gives "-3" by truncation plus ".5", so "-3.5", and 200 gives "3" because a remainder
            // of 20 adds nothing.
            var utc = (Manager_Configuration.user_Settings.User_uts / 60) + "";
            var utstemp = Math.Abs(Manager_Configuration.user_Settings.User_uts) % 60;
            if (utstemp == 30)
            {
                utc = utc + "." + 5;
            }
            else if (utstemp == 45)
            {
                utc = utc + "." + 75;
            }

            // The country list is refreshed when countryCountLoaded is 0; replies of 200
            // characters or fewer, or any exception while parsing, store the bundled spisok_stran
            // list instead.
            if (count_loaded_country == 0)
            {
                data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-economic-calendar-countries?_format=json&&array&_lang=" + Manager_Configuration.user_Settings.language, "result");
                try
                {
                    if (data.Length > 200)
                    {
                        // Parsing here only validates the reply; the raw text, not the parsed
                        // array, is what gets stored.
                        var mass = JArray.Parse(data);
                        sharedPreferences.Edit().PutString("countryCalendar", data).Apply();
                    }
                    else
                    {
                        sharedPreferences.Edit().PutString("countryCalendar", context.Resources.GetString(Resource.String.spisok_stran)).Apply();
                    }

                }
                catch (Exception)
                {
                    sharedPreferences.Edit().PutString("countryCalendar", context.Resources.GetString(Resource.String.spisok_stran)).Apply();
                }
            }
            while (is_result == false && count < 2)
            {
                try
                {
                    data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-economic-calendar?period=" + period + "&sort_direction=asc&_lang=" +  Manager_Configuration.user_Settings.language + "&_format=json&array&utc=" + utc, "result");


                    if (res + "" == "[]")
                    {
                        break;
                    }

                    // Turns a JSON null that follows a space and precedes a comma into an empty
                    // string, so the fields compared with "" below hold "" instead of null.
                    // Example: "actual": null, becomes "actual": "",.
                    data = data.Replace(" null,", "\"\",");
                    res = JArray.Parse(data);
                    is_result = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }

            // Wraps after 40, so the stored value runs 0 to 40 and the country refresh above
            // happens whenever it is 0.
            if (count_loaded_country == 40)
            {
                count_loaded_country = 0;
            }
            else
            {
                count_loaded_country++;
            }
            sharedPreferences.Edit().PutInt("countryCountLoaded", count_loaded_country).Apply();

            // An empty array counts as no data and falls through to the status check at the end.
            if (count != 2 && res != null && res + "" != "[]")
            {
                result = res.ToObject<MyCalendar[]>();
                List<MyCalendar> list = new List<MyCalendar>();

                var len_r = result.Length;

                // Country ids and importance levels the user selected, each from a string set that
                // is empty when nothing is selected.
                var arrayFilter = sharedPreferences.GetStringSet("FilterCalendar_country", new string[] { }).ToArray();
                var arrayImp = sharedPreferences.GetStringSet("FilterCalendar_imp", new string[] { }).ToArray();

                // This method only ever sets the calendar filter flag to true; it never sets it
                // back to false.
                if (arrayImp.Length != 0 || arrayFilter.Length != 0)
                {
                    Manager_Configuration.filter_calendar = true;
                }

                var str_today = context.Resources.GetString(Resource.String.now);

                foreach (var x in result)
                {
                    Manager_Configuration.setDateCalendar(x, str_today);

                    // date_short is the last space-separated token of the date that
                    // setDateCalendar just formatted.
                    var masstemp = x.date.Split(" ");
                    x.date_short = masstemp[masstemp.Length - 1];

                    // Removes <p>, </p>, <br> and </br>, then decodes "&gt;" and "&lt;"; other
                    // entities remain.
                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, "<.?p>|<.?br>", "");

                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, "&gt;", ">");

                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, "&lt;", "<");

                    // Importance maps low, medium and high to icons 1, 2 and 3; any other value
                    // leaves id_image unchanged.
                    switch (x.importance)
                    {
                        case "low":
                            x.id_image = 1;
                            break;
                        case "medium":
                            x.id_image = 2;
                            break;
                        case "high":
                            x.id_image = 3;
                            break;

                    }

                    // Builds a display suffix: period "Q1" with comparison "y/y" becomes ", Q1,
                    // y/y", and an empty period with comparison "y/y" becomes ", y/y".
                    if (x.period != "")
                    {
                        x.period = ", " + x.period;
                    }

                    if (x.period_comparison != "")
                    {
                        x.period = x.period + ", " + x.period_comparison;
                    }

                    // Multi-value fields are split into lines at ";" with an optional space, and a
                    // dot followed by a digit becomes Manager_Configuration.sep. Example with sep
                    // ",": "1.5; 2.0" becomes "1,5" and "2,0" on two lines. Empty values display
                    // as "-".
                    if (x.previous != "")
                    {
                        x.previous = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(x.previous, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                    }
                    else
                    {
                        x.previous = "-";
                    }
                    if (x.forecast != "")
                    {
                        x.forecast = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(x.forecast, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                    }
                    else
                    {
                        x.forecast = "-";
                    }
                    if (x.actual != "")
                    {
                        x.actual = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(x.actual, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                    }
                    else
                    {
                        x.actual = "-";
                    }

                    // With countries selected, an event passes only if its country id is selected
                    // and, when importances are selected too, its importance is one of them; with
                    // only importances selected, the importance must match; with neither, every
                    // event passes. Example: countries {"5"} and importances {"high"} keep only
                    // high-importance events from country 5.
                    var f = false;
                    if (arrayFilter.Length != 0)
                    {

                        for (var i = 0; i < arrayFilter.Length; i++)
                        {
                            if (arrayFilter[i] == x.country.id + "")
                            {
                                if (arrayImp.Length == 0)
                                {
                                    f = true;
                                    break;
                                }
                                else
                                {
                                    for (var f2 = 0; f2 < arrayImp.Length; f2++)
                                    {
                                        if (arrayImp[f2] == x.importance)
                                        {
                                            f = true;
                                            break;
                                        }
                                    }
                                }

                                // The country was found, so the search stops whether or not the
                                // importance matched.
                                break;
                            }
                        }
                    }
                    else if (arrayImp.Length != 0)
                    {
                        for (var f2 = 0; f2 < arrayImp.Length; f2++)
                        {
                            if (arrayImp[f2] == x.importance)
                            {
                                f = true;
                                break;
                            }
                        }
                    }

                    if (f == true || (arrayImp.Length == 0 && arrayFilter.Length == 0))
                    {
                        list.Add(x);
                    }
                }
                result = list.ToArray();
                // Saved under the period name, so each period has its own cache key holding the
                // filtered list.
                editor.PutString(period, JArray.FromObject(result) + "");
                editor.Apply();
            }
            else
            {
                // Only the two network markers are stored and returned; any other failure keeps
                // the "selectorAnalitika" item set at the start.
                if (data == "badgateaway" || data == "nointernet")
                {
                    editor.PutString(period, data);
                    editor.Apply();
                    result = new[] { new MyCalendar { title = data } };
                }
            }

            // An empty server array, or a filter that removed every event, yields the
            // "selectorAnalitika" item, also stored under the period key.
            if (res + "" == "[]" || result.Length == 0)
            {
                editor.PutString(period, "selectorAnalitika");
                editor.Apply();
                result = new[] { new MyCalendar { title = "selectorAnalitika" } };
            }

        }
        catch (NullReferenceException)
        {
        }

        // Periods other than these six set no status flag.
        switch (period)
        {
            case "soon":
                Manager_Configuration.status_calendar_soon = StatusLoading.complete;
                break;
            case "yesterday":
                Manager_Configuration.status_calendar_yesterday = StatusLoading.complete;
                break;
            case "today":
                Manager_Configuration.status_calendar_today = StatusLoading.complete;
                break;
            case "tomorrow":
                Manager_Configuration.status_calendar_tomorrow = StatusLoading.complete;
                break;
            case "current_week":
                Manager_Configuration.status_calendar_current_week = StatusLoading.complete;
                break;
            case "next_week":
                Manager_Configuration.status_calendar_next_week = StatusLoading.complete;
                break;
        }
        return result;
    }

    /// <summary>
    /// Fetches one item by id from the endpoint in url and writes it into the matching ref
    /// parameter: calendar events go to node, patterns to Pnode and signals to Snode, and the other
    /// two keep what was passed. It uses the same UTC offset rule and null-to-empty rewrite as
    /// GetCalendarData and two attempts, then formats the item the way the list methods do. An
    /// unknown url, an empty array or two failed parses leave every parameter unchanged.
    /// </summary>
    public static void getItemById(ref MyCalendar node, ref MyPattern Pnode, ref Signal Snode, string url, string id, Context context)
    {
        var request = new MT5Request();
        JArray res = null;
        var is_result = false;
        var count = 0;
        var data = "";

        var utc = (Manager_Configuration.user_Settings.User_uts / 60) + "";
        var utstemp = Math.Abs(Manager_Configuration.user_Settings.User_uts) % 60;
        if (utstemp == 30)
        {
            utc = utc + "." + 5;
        }
        else if (utstemp == 45)
        {
            utc = utc + "." + 75;
        }
        while (is_result == false && count < 2)
        {
            try
            {
                data = request.GetSyncMT5Request(context, "https://api.newsportal.example/" + url + "?_lang=" + Manager_Configuration.user_Settings.language + "&_format=json&id=" + id +
                                                          "&array&utc=" + utc, "result");


                if (res + "" == "[]")
                {
                    break;
                }

                data = data.Replace(" null,", "\"\",");
                res = JArray.Parse(data);
                is_result = true;
            }
            catch (JsonReaderException)
            {
                count++;
            }
        }

        if (count != 2 && res != null && res + "" != "[]")
        {
            if (url == "get-economic-calendar-by-id")
            {
                // The calendar item gets the same date, tag, period and value formatting as in
                // GetCalendarData, but no entity decoding and no importance icon.
                node = res.ToObject<MyCalendar[]>()[0];
                var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);

                var str_today = context.Resources.GetString(Resource.String.now);
                Manager_Configuration.setDateCalendar(node, str_today);

                node.body = System.Text.RegularExpressions.Regex.Replace(node.body, "<.?p>|<.?br>", "");

                if (node.period != "")
                {
                    node.period = ", " + node.period;
                }
                if (node.period_comparison != "")
                {
                    node.period = node.period + ", " + node.period_comparison;
                }

                if (node.previous != "")
                {
                    node.previous = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(node.previous, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                }
                else
                {
                    node.previous = "-";
                }
                if (node.forecast != "")
                {
                    node.forecast = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(node.forecast, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                }
                else
                {
                    node.forecast = "-";
                }
                if (node.actual != "")
                {
                    node.actual = System.Text.RegularExpressions.Regex.Replace(System.Text.RegularExpressions.Regex.Replace(node.actual, "; ?", "\n"), "\\.(?=\\d)", Manager_Configuration.sep);
                }
                else
                {
                    node.actual = "-";
                }
            }
            else if (url == "get-patterns-by-id")
            {
                Pnode = res.ToObject<MyPattern[]>()[0];
                var str_today = context.Resources.GetString(Resource.String.now);
                Pnode.date = Manager_Configuration.setDate(Pnode.timestamp, str_today);
                Pnode.body = System.Text.RegularExpressions.Regex.Replace(Pnode.body, "<\\/?p>|<a target=\\\"_blank\\\" href=\\\"https:..www.([A-Za-z]|\\.|\\/|_)+.\">|<\\/a>", "");

                // first_image is derived from image_url with the same substring replacement that
                // GetPatterns applies to first_image.
                Pnode.first_image = Pnode.image_url.Replace("obtefen", "ifxdb");
            }
            else if ((url == "get-signals-by-id"))
            {
                Snode = res.ToObject<Signal[]>()[0];

                var str_today = context.Resources.GetString(Resource.String.now);
                // Signals use a day.month pattern with the localized "now" text embedded as a
                // quoted literal, followed by the hour and minutes.
                Snode.date = Manager_Configuration.setDate(Snode.timestamp, "dd.MM '" + str_today + "' H:mm", str_today);
            }
        }
    }

    /// <summary>
    /// Loads one page of technical-analysis patterns (20 from from). With fromViewKotirovkar false
    /// it builds the query from the stored "selector" object and sets filter_pattern when any
    /// filter is present; with it true it uses the caller's filter text instead and leaves the
    /// counter and status_patterns alone. After the page, main-list first-page calls refresh the
    /// figure, timeframe and instrument lists on one call in 20. Failures return one status item:
    /// the network status, or "selectorAnalitika" when a filter was active.
    /// </summary>
    public static MyPattern[] GetPatterns(Context context, long from, CancellationToken token, string filter, bool fromViewKotirovkar)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        MyPattern[] result = new MyPattern[] { };
        var editor = sharedPreferences.Edit();

        try
        {
            var request = new MT5Request();
            bool is_come = false;
            JArray res = null;
            int count = 0;
            var data = "";

            var url = "";
            var all_form_zapros = "";
            Selector node = null;
            try
            {
                // A stored selector that is unset or not valid JSON leaves node null, and the
                // query then carries no stored filters.
                node = JObject.Parse(sharedPreferences.GetString("selector", "")).ToObject<Selector>();
                 
            }
            catch (JsonReaderException)
            {
            }

            if (node != null)
            {
                // trend_strength codes expand into server values: "2" becomes 2,3, "3" becomes 4,5
                // and anything else becomes 1. Example: ["1","3"] gives "&trend_strength=1,4,5".
                if (node.trend_strength != null && node.trend_strength.Length != 0)
                {
                    if (node.trend_strength.Length != 0)
                    {
                        if (node.trend_strength[0] == "2")
                        {
                            all_form_zapros += "&trend_strength=2,3";
                        }
                        else if (node.trend_strength[0] == "3")
                        {
                            all_form_zapros += "&trend_strength=4,5";
                        }
                        else
                        {
                            all_form_zapros += "&trend_strength=1";
                        }
                    }
                    if (node.trend_strength.Length > 1)
                    {
                        for (var i = 1; i < node.trend_strength.Length; i++)
                        {
                            if (node.trend_strength[i] == "2")
                            {
                                all_form_zapros += ",2,3";
                            }
                            else if (node.trend_strength[i] == "3")
                            {
                                all_form_zapros += ",4,5";
                            }
                            else
                            {
                                all_form_zapros += ",1";
                            }
                        }
                    }
                }

                // Timeframes, instruments and figures are sent as comma-joined lists: timeframe
                // ["H1","D1"] gives "&timeframe=H1,D1".
                if (node.timeframe != null)
                {
                    if (node.timeframe.Length != 0)
                    {
                        all_form_zapros += "&timeframe=" + node.timeframe[0];
                    }

                    if (node.timeframe.Length > 1)
                    {
                        for (var i = 1; i < node.timeframe.Length; i++)
                        {
                            all_form_zapros += "," + node.timeframe[i];
                        }
                    }
                }

                // One direction is sent as is, and two selected directions become "all"; none, or
                // more than two, adds nothing.
                if (node.trend_direction != null)
                {
                    if (node.trend_direction.Length == 1)
                    {
                        all_form_zapros += "&trend_direction=" + node.trend_direction[0];
                    }
                    else if (node.trend_direction.Length == 2)
                    {
                        all_form_zapros += "&trend_direction=all";
                    }
                }

                if (node.instrument != null)
                {
                    if (node.instrument.Length != 0)
                    {
                        all_form_zapros += "&instrument=" + node.instrument[0];
                    }

                    if (node.instrument.Length > 1)
                    {
                        for (var i = 1; i < node.instrument.Length; i++)
                        {
                            all_form_zapros += "," + node.instrument[i];
                        }
                    }
                }

                if (node.figure != null)
                {
                    if (node.figure.Length != 0)
                    {
                        all_form_zapros += "&figure=" + node.figure[0];
                    }

                    if (node.figure.Length > 1)
                    {
                        for (var i = 1; i < node.figure.Length; i++)
                        {
                            all_form_zapros += "," + node.figure[i];
                        }
                    }
                }
            }

            while (is_come == false && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                
                // The stored filter applies only to the main list; a quote-view call ignores it
                // and appends the caller's filter, which must start with "&".
                if (all_form_zapros != "" && fromViewKotirovkar == false)
                {
                    Manager_Configuration.filter_pattern = true;
                    url = "https://api.newsportal.example/get-technical-analysis?from=" + from +
                          "&limit=20&offset=0&_lang=" + Manager_Configuration.user_Settings.language +
                          "&_format=json&cols=*&i=without_duplicate&array" + all_form_zapros;
                    data = request.GetSyncMT5Request(context, url, "result");
                }
                else
                {
                    url = "https://api.newsportal.example/get-technical-analysis?from=" + from +
                          "&limit=20&offset=0&_lang=" + Manager_Configuration.user_Settings.language +
                          "&_format=json&cols=*&i=without_duplicate&array" + filter;
                    data = request.GetSyncMT5Request(context, url, "result");
                }
                // An empty reply counts as a failed attempt without being parsed.
                if (data != "")
                {
                    try
                    {
                        res = JArray.Parse(data);
                        is_come = true;
                    }
                    catch (JsonReaderException)
                    {
                        count++;
                    }
                }
                else
                {
                    count++;
                }
            }

            // Each pattern gets a date, a body stripped of paragraph and simple anchor tags, and a
            // first_image with one substring replaced.
            if (res != null && count != 2)
            {
                var str_today = context.Resources.GetString(Resource.String.now);
                result = res.ToObject<MyPattern[]>();
                foreach (var x in result)
                {
                    x.date = Manager_Configuration.setDate(x.timestamp, str_today);
                    x.body = System.Text.RegularExpressions.Regex.Replace(x.body, "<\\/?p>|<a target=\\\"_blank\\\" href=\\\"https:..www.([A-Za-z]|\\.|\\/|_)+.\">|<\\/a>", "");
                    x.first_image = x.first_image.Replace("obtefen", "ifxdb");
                }
                // Only the first page of the main list is cached under "patterns"; the Apply at
                // the end commits it.
                if (from == 0 && fromViewKotirovkar == false)
                {
                    editor.PutString("patterns", JArray.FromObject(result) + "");
                }
            }
            else
            {
                // With no stored filter or a network-marker reply, quote views get
                // "selectorAnalitika" while the main list stores and returns the status text; with
                // a stored filter and any other reply, "selectorAnalitika" is stored and returned.
                if (all_form_zapros == "" || data == "badgateaway" || data == "nointernet")
                {
                    if (fromViewKotirovkar == true)
                    {
                        result = new[] { new MyPattern { title = "selectorAnalitika" } };
                    }
                    else
                    {
                        if (data.Length < 6)
                        {
                            data = "badgateaway";
                        }

                        editor.PutString("patterns", data);
                        result = new[] { new MyPattern { title = data } };
                    }
                }
                else
                {
                    editor.PutString("patterns", "selectorAnalitika");
                    result = new[] { new MyPattern { title = "selectorAnalitika" } };
                }
            }

            is_come = false;
            count = 0;
            var good_fig = "";
            var good_tim = "";
            var good_inst = "";

            // The reference lists are fetched only on a main-list first page with the counter at
            // 0; each reply longer than 40 characters is stored as is, and a shorter one is
            // replaced by the bundled resource list.
            var contenterpatterns = (byte)sharedPreferences.GetInt("countenterpatterns", 0);
            if (contenterpatterns == 0 && from == 0 && fromViewKotirovkar == false)
            {
                good_fig = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-patterns-figures?_format=json&array", null);

                good_tim = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-patterns-timeframes?_format=json&array", null);

                good_inst = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-patterns-instruments?_format=json&array", null);
                if (good_inst.Length > 40)
                {
                    editor.PutString("PatternInstrument", good_inst + "");
                }
                else
                {
                    editor.PutString("PatternInstrument", context.Resources.GetString(Resource.String.patterns_instruments));
                }

                if (good_tim.Length > 40)
                {
                    editor.PutString("PatternTimeFrame", good_tim + "");
                }
                else
                {
                    editor.PutString("PatternTimeFrame", context.Resources.GetString(Resource.String.patterns_timeframes));
                }

                if (good_fig.Length > 40)
                {
                    editor.PutString("PatternFigures", good_fig + "");
                }
                else
                {
                    editor.PutString("PatternFigures", context.Resources.GetString(Resource.String.patterns_figures));
                }

            }
            // The counter advances on every call but is saved only for main-list first pages, so
            // paging and quote views do not move the refresh cycle. Example: a stored 19 on a
            // first page becomes 20, is saved as 0, and the next first page refreshes the lists.
            contenterpatterns++;
            if (contenterpatterns == 20)
            {
                contenterpatterns = 0;
            }
            if (from == 0 && fromViewKotirovkar == false)
            {
                editor.PutInt("countenterpatterns", contenterpatterns);
            }
            // A single Apply commits the page cache, the status text and any reference lists
            // staged above.
            editor.Apply();
        }
        catch (NullReferenceException)
        {
        }


        if (!fromViewKotirovkar)
        {
            Manager_Configuration.status_patterns = StatusLoading.complete;
        }
        
        return result;
    }

    /// <summary>
    /// Loads up to 50 trading signals from from for the selected pairs and refreshes the instrument
    /// list on one first-page call in 20. Pairs come from the "selectedsignals" set, or from filter
    /// when it is non-empty. Success needs a parse and a reply longer than 3 characters, so "[]"
    /// counts as failure. Only main-view first pages cache a result array under "signal", and a
    /// failure puts the status text or "selectorAnalitika" into the pair field of the single
    /// returned item.
    /// </summary>
    public static Signal[] GetSignals(Context context, long from, CancellationToken token, string filter = "", bool fromViewKotirovka = false)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        Signal[] result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();
            bool is_come = false;
            var response = "";
            sbyte count = 0;
            byte contenterSignal = (byte)sharedPreferences.GetInt("countentersignal", 0);
            // Instrument refresh: two attempts, each needing a reply longer than 500 characters,
            // which is saved raw under "instrumentsignal".
            if (contenterSignal == 0 && from == 0)
            {
                while (is_come == false && count < 2)
                {
                    response = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-signals-instruments?_format=json&array", "result");
                    if (response.Length > 500)
                    {
                        editor.PutString("instrumentsignal", response);
                        is_come = true;
                    }
                    else
                    {
                        count++;
                    }
                }
            }

            // A reply shorter than 22 characters, including the empty text left when no refresh
            // ran, is replaced by the saved list or, if none is saved, by the bundled
            // signal_instruments resource.
            if (response.Length < 22)
            {
                var instrument_signal = sharedPreferences.GetString("instrumentsignal", "");

                if (instrument_signal == "")
                {
                    response = context.Resources.GetString(Resource.String.signal_instruments);
                }
                else
                {
                    response = instrument_signal;
                }
            }

            var temp_instruments = JArray.Parse(response).ToObject<InstumentSignal[]>();

            // Advanced on every call and saved by the Apply at the end; 19 becomes 20 and is saved
            // as 0, so the next first page refreshes the instruments.
            contenterSignal++;
            if (contenterSignal == 20)
            {
                contenterSignal = 0;
            }
            editor.PutInt("countentersignal", contenterSignal);

            JArray res = null;

            count = 0;
            is_come = false;
            var arrayFilter = sharedPreferences.GetStringSet("selectedsignals", new string[] { });
            var allfilters = "";
            // Joins the selected pairs with commas in whatever order the set enumerates them.
            if (arrayFilter.Count != 0)
            {
                allfilters = arrayFilter.ToArray()[0];
                if (arrayFilter.Count > 1)
                {
                    for (var i = 1; i < arrayFilter.Count; i++)
                    {
                        allfilters = allfilters + "," + arrayFilter.ToArray()[i];
                    }
                }
            }
            else
            {
                // The default pairs are saved for later calls only; this call keeps allfilters
                // empty and uses the pair list written into the request URL below.
                editor.PutStringSet("selectedsignals", new string[] { "CADCHF", "CADJPY", "EURCAD", "EURGBP", "EURNZD", "EURRUR", "GBPAUD", "GBPCAD", "GBPCHF", "GBPNZD", "GBPJPY", "NZDCAD", "NZDCHF", "NZDJPY", "USDCAD", "USDRUR", "USDNOK", "USDDKK", "AUDCAD", "EURUSD", "GBPUSD", "EURAUD", "EURJPY", "USDJPY", "AUDJPY", "EURCHF", "USDCHF", "CHFJPY", "AUDCHF", "NZDUSD", "AUDNZD", "AUDUSD", "USDSEK", "NZDUSD", "#Bitcoin", "#Litecoin", "#Ethereum", "#Ripple" });
            }
            if (filter != "")
            {
                allfilters = filter;
            }
            while (is_come == false && (count < 2 || (from != 0 && !token.IsCancellationRequested)))
            {
                try
                {
                    if (allfilters != "")
                    {
                        // "#" in pair names is percent-encoded as %23 so that it is not read as
                        // the start of a URL fragment.
                        response = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-signals?from=" + from + "&_format=json&limit=50&trading_system=3&array&pair=" + allfilters.Replace("#", "%23"), "result");
                    }
                    else
                    {
                        response = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-signals?from=" + from + "&_format=json&limit=50&trading_system=3&array&pair=CADCHF,CADJPY,EURCAD,EURGBP,EURNZD,EURRUR,GBPAUD,GBPCAD,GBPCHF,GBPNZD,GBPJPY,NZDCAD,NZDCHF,NZDJPY,USDCAD,USDRUR,USDNOK,USDDKK,AUDCAD,EURUSD,GBPUSD,EURAUD,EURJPY,USDJPY,AUDJPY,EURCHF,USDCHF,CHFJPY,AUDCHF,NZDUSD,AUDNZD,AUDUSD,USDSEK,NZDUSD,Bitcoin,Litecoin,Ethereum,Ripple", "result");

                    }

                    res = JArray.Parse(response);
                    is_come = true;
                }
                catch (JsonReaderException)
                {
                    count++;
                }
            }

            // Requires a parse and a reply longer than 3 characters: "[]", at 2 characters, is a
            // failure even though it parses.
            if (count != 2 && response.Length > 3)
            {
                result = res.ToObject<Signal[]>();
                var str_today = context.Resources.GetString(Resource.String.now);
                foreach (var x in result)
                {
                    // Signals show the day and month name, the localized "now" text as a literal,
                    // and the hour.
                    x.date = Manager_Configuration.setDate(x.timestamp, "d MMMM '" + str_today + "' H:mm", str_today);
                }
                if (from == 0 && fromViewKotirovka == false)
                {
                    editor.PutString("signal", JArray.FromObject(result) + "");
                }

            }
            else
            {
                // With no pair filter, or a network-marker reply, the status text goes into pair
                // (replies under 6 characters become "badgateaway"); otherwise "selectorAnalitika"
                // is used.
                if (allfilters == "" || response == "badgateaway" || response == "nointernet")
                {
                    if (response.Length < 6)
                    {
                        response = "badgateaway";
                    }
                    editor.PutString("signal", response);
                    result = new[] { new Signal { pair = response } };
                }
                else
                {
                    editor.PutString("signal", "selectorAnalitika");
                    result = new[] { new Signal { pair = "selectorAnalitika" } };

                }
            }
            editor.Apply();
        }
        catch (NullReferenceException)
        {
        }

        if (!fromViewKotirovka)
        {
            Manager_Configuration.status_signal = StatusLoading.complete;
        }

        return result;
    }

    /// <summary>
    /// Fetches the trading-session data with two attempts, each needing a reply longer than 200
    /// characters. A good reply is saved raw under "watch" and returned parsed as an object;
    /// otherwise null is returned and nothing new is stored. status_watch is marked complete after
    /// the handled paths.
    /// </summary>
    public static JObject GetWatch(Context context)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        JObject result = null;
        var editor = sharedPreferences.Edit();
        try
        {
            var request = new MT5Request();

            string resp = "";
            bool is_come = false;
            sbyte count = 0;

            while (!is_come && count < 2)
            {
                resp = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-trading-sessions?_format=json&mode=full21", "result");
                if (resp.Length > 200)
                {
                    is_come = true;
                }
                else
                {
                    count++;
                }
            }
            if (is_come && resp.Length > 80)
            {
                editor.PutString("watch", resp);
                result = JObject.Parse(resp);
            }
            editor.Apply();
        }
        catch (NullReferenceException)
        {
        }
        Manager_Configuration.status_watch = StatusLoading.complete;
        return result;
    }

    /// <summary>
    /// Fetches the promo data as a JSON object, appending fake to the query as is, so it must be
    /// empty or start with "&amp;". Two attempts, each ended by a parse error; success saves the
    /// object under "promo1" and returns it, and failure returns null without setting any status
    /// flag.
    /// </summary>
    public static JObject GetPromo(Context context, String fake)
    {
        var sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
        var editor = sharedPreferences.Edit();
        MT5Request request = new MT5Request();
        JObject res = null;
        bool is_result = false;
        sbyte count = 0;

        while (is_result == false && count < 2)
        {
            var data = "";
            try
            {
                data = request.GetSyncMT5Request(context, "https://api.newsportal.example/get-promo-array?_lang=" +
                                                          Manager_Configuration.user_Settings.language +
                                                          "&_format=json&type=1&name_id=0" + fake, "result");
                res = JObject.Parse(data);
                is_result = true;
            }
            catch (JsonReaderException)
            {
                count++;
            }
        }

        if (count != 2 && res != null)
        {
            editor.PutString("promo1", res + "");
            editor.Apply();
            return res;
        }

        return null;
    }
}
