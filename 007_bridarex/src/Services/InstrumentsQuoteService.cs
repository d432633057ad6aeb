/*
 * Fetches instrument lists and price quotes over HTTP through MT5Request, parses the JSON with
 * Newtonsoft and caches the results in Android default shared preferences. GetInstruments sorts
 * the instrument catalogue by category into the static arrays and into preference keys
 * "0instruments" to "5instruments", falling back to bundled string resources when the download
 * fails. The quote methods build a query URL from symbols and try the request at most twice.
 * Instead of throwing, they turn failures into a single Kotirovka whose symbol carries the reply
 * text or "badgateaway". Loading progress is reported through Manager_Configuration status fields.
 */
using System;
using System.Linq;
using Android.Content;
using AndroidX.Preference;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace bridarex.Services
{
    public class InstrumentsQuoteService
    {
        public static Instrument[] portfolio;
        /// <summary>
        /// These six arrays are assigned only by GetInstruments and stay null until it has run one
        /// of its branches; cfg receives the "shares" category and crypto receives the "crypto"
        /// one.
        /// </summary>
        public static Instrument[] forex;
        public static Instrument[] crypto;
        public static Instrument[] metals;
        public static Instrument[] cfg;
        public static Instrument[] futures;
        public static Instrument[] indices;

        /// <summary>
        /// status_instmnts is set to loading at the start and to complete at the end, even when a
        /// NullReferenceException was swallowed in between.
        /// </summary>
        public static void GetInstruments(Android.Content.Context context)
        {

            ISharedPreferences spref = PreferenceManager.GetDefaultSharedPreferences(context);
            ISharedPreferencesEditor edit = spref.Edit();
            try
            {

                MT5Request req = new MT5Request();
                bool ok = false;
                string instrumentsString = "";
                JArray instruments = null;
                Manager_Configuration.status_instmnts = StatusLoading.loading;
                int i = 0;
                // At most two attempts are made. Only a JsonReaderException counts as a failed
                // attempt, so a parsable first reply ends the loop with i still 0.
                while (!ok && i<2)
                {
                    try
                    {
                        instrumentsString = req.GetSyncMT5Request(context, "https://quotes-list.example/v2/get-quotes-list?_format=json&server=usa&array", "result");
                        instruments = JArray.Parse(instrumentsString);
                        ok = true;
                    }
                    catch (Newtonsoft.Json.JsonReaderException ex)
                    {
                        i += 1;
                    }
                }
                // Two failed attempts leave i at 2, and the short-circuit then keeps the null
                // instruments from being dereferenced. A reply with exactly one element is also
                // treated as unusable and takes the resource fallback.
                if(i!=2 && instruments.Count != 1)
                {
                    JArray forexs = new JArray();
                    JArray stocks = new JArray();
                    JArray metalss = new JArray();
                    JArray cfgs = new JArray();
                    JArray futuress = new JArray();
                    JArray indicess = new JArray();

                    foreach (var obj in instruments)
                    {
                        try
                        {
                            // Objects without a category, or with a category outside the six
                            // handled names, are dropped.
                            if (obj["category"] != null)
                            {
                                if (obj["category"]?.ToString() == "forex")
                                {
                                    forexs.Add(obj);
                                }
                                else if (obj["category"]?.ToString() == "crypto")
                                {
                                    // Crypto items collect in cfgs, which feeds the crypto field
                                    // and key 1; shares collect in stocks, which feeds the cfg
                                    // field and key 3.
                                    cfgs.Add(obj);
                                }
                                else if (obj["category"]?.ToString() == "futures")
                                {
                                    futuress.Add(obj);
                                }
                                else if (obj["category"]?.ToString() == "shares")
                                {
                                    stocks.Add(obj);
                                }
                                else if (obj["category"]?.ToString() == "indices")
                                {
                                    indicess.Add(obj);
                                }
                                else if (obj["category"]?.ToString() == "metals")
                                {
                                    metalss.Add(obj);
                                }
                            }
                        }
                        catch (JsonReaderException)
                        {

                        }
                    }

                    ok = true;
                    // Keys are built by concatenation, so 0 + "instruments" is "0instruments".
                    // This index-to-category mapping must match the fallback branch below.
                    edit.PutString(0 + "instruments", forexs?.ToString() ?? "");
                    forex = forexs?.ToObject<Instrument[]>();

                    edit.PutString(1 + "instruments", cfgs?.ToString() ?? "");
                    crypto = cfgs?.ToObject<Instrument[]>();

                    edit.PutString(2 + "instruments", metalss?.ToString() ?? "");
                    metals = metalss?.ToObject<Instrument[]>();

                    edit.PutString(3 + "instruments", stocks?.ToString() ?? "");
                    cfg = stocks?.ToObject<Instrument[]>();

                    edit.PutString(4 + "instruments", futuress?.ToString() ?? "");
                    futures = futuress?.ToObject<Instrument[]>();

                    edit.PutString(5 + "instruments", indicess?.ToString() ?? "");
                    indices = indicess?.ToObject<Instrument[]>();
                    edit.Apply();
                }
                else
                {
                    // The fallback parses JSON arrays bundled as string resources; the resource
                    // named indeces feeds the indices array.
                    forex = JArray.Parse(context.Resources.GetString(Resource.String.forex) ?? "").ToObject<Instrument[]>();
                    crypto = JArray.Parse(context.Resources.GetString(Resource.String.crypto) ?? "").ToObject<Instrument[]>();
                    metals = JArray.Parse(context.Resources.GetString(Resource.String.metals) ?? "").ToObject<Instrument[]>();
                    cfg = JArray.Parse(context.Resources.GetString(Resource.String.cfg) ?? "").ToObject<Instrument[]>();
                    futures = JArray.Parse(context.Resources.GetString(Resource.String.futures) ?? "").ToObject<Instrument[]>();
                    indices = JArray.Parse(context.Resources.GetString(Resource.String.indeces) ?? "").ToObject<Instrument[]>();

                    // These preference writes are persisted when the editor is applied below.
                    edit.PutString(0 + "instruments", context.Resources.GetString(Resource.String.forex) ?? "");
                    edit.PutString(1 + "instruments", context.Resources.GetString(Resource.String.crypto) ?? "");
                    edit.PutString(2 + "instruments", context.Resources.GetString(Resource.String.metals) ?? "");
                    edit.PutString(3 + "instruments", context.Resources.GetString(Resource.String.cfg) ?? "");
                    edit.PutString(4 + "instruments", context.Resources.GetString(Resource.String.futures) ?? "");
                    edit.PutString(5 + "instruments", context.Resources.GetString(Resource.String.indeces) ?? "");
                    edit.Apply();
                }
            }
            catch (NullReferenceException nullEx)
            {

            }
            Manager_Configuration.status_instmnts = StatusLoading.complete;
        }

        /// <summary>
        /// Fetches quotes for a caller-supplied symbol list and caches the JSON array under the
        /// preference key pref_s. Only '#' is encoded, so "#Bitcoin,EURUSD" is sent as
        /// "%23Bitcoin,EURUSD".
        /// </summary>
        public static Kotirovka[] GetPreviewKotirovki(Android.Content.Context context, string pairs, string pref_s)
        {
            try
            {
                string url = "https://quote-ticks.example/api/quotesTick?f=symbol,bid,position,change24h,change,position,minmax,description,currency&q=" + pairs;
                ISharedPreferences spref = PreferenceManager.GetDefaultSharedPreferences(context);
                ISharedPreferencesEditor edit = spref.Edit();


                MT5Request req = new MT5Request();
                bool ok = false;
                int i = 0;
                JArray jsnQ = null;
                string answr = "";
                while (!ok && (i < 2))
                {
                    try
                    {
                        answr = req.GetSyncMT5Request(context, url.Replace("#", "%23"), "");
						// A reply of 25 characters or fewer is counted as a failed attempt without
						// being parsed; a parse error also uses up one of the two attempts.
						if (answr.Length > 25)
                        {
                            jsnQ = JArray.Parse(answr);
                            edit.PutString(pref_s, jsnQ?.ToString() ?? "");
                            edit.Apply();

                            ok = true;
                        }
                        else
                        {
                            i++;
                        }
                    }
                    catch (JsonReaderException jsonEx)
                    {
                        i++;
                    }
                }
                // A short reply is wrapped as the symbol of a single quote so callers can detect
                // it. If both attempts returned long but unparsable text, jsnQ stays null and the
                // dereference below lands in the catch, which returns an empty array.
                if (answr.Length <= 25)
                {
                    jsnQ = new JArray();
                    jsnQ.Add(JToken.Parse("{\"symbol\": \"" + answr + "\"}"));
                }

                return jsnQ.ToObject<Kotirovka[]>();
            }
            catch (Exception ex)
            {
                return new Kotirovka[] { };
            }
        }

        /// <summary>
        /// Always saves the result to the "kotirovki" preference on success.
        /// </summary>
        public static Kotirovka[] GetKotirovka(Android.Content.Context context, string url)
        {
            return GetKotirovka(context, url, true);
        }

        /// <summary>
        /// url holds symbols joined by encoded commas, or is empty to use the saved pairs, in which
        /// case quotes come back in saved-pair order. Failures return one Kotirovka whose symbol
        /// holds the error text or "badgateaway".
        /// </summary>
        public static Kotirovka[] GetKotirovka(Android.Content.Context context, string url, bool withSave)
        {
            try
            {
                Kotirovka[] result = null;
                {
                    ISharedPreferences spref = PreferenceManager.GetDefaultSharedPreferences(context);
                    ISharedPreferencesEditor edit = spref.Edit();

                    // Seeds HistoryKotirovki with an empty JSON array. Like every put on this
                    // editor, it is persisted only if a later Apply on the same editor runs.
                    string hist_kotirovki = spref.GetString("HistoryKotirovki", "");
                    if (hist_kotirovki == "")
                    {
                        edit.PutString("HistoryKotirovki", JArray.FromObject(new HistoryKotirovka[] { }).ToString());
                    }
                    Instrument[] instruments = null;

                    if (url == "")
                    {
                        string idata = spref.GetString("pairs_kotirovki", "");
                        if (idata != "")
                        {
                            instruments = JArray.Parse(idata).ToObject<Instrument[]>();
                        }
                        // Falls back to twelve default symbols with positions 0 to 11 when nothing
                        // is stored, the stored text carries an error marker, or it parses to an
                        // empty array; the default is then saved as the pair list.
                        if (idata.Contains("badgateaway") || idata.Contains("nointernet") || idata == "" ||
                            (instruments != null && instruments.Length == 0))
                        {
                            instruments = new Instrument[] {
                            new Instrument() { symbol = "#Bitcoin", position = 0 },
                            new Instrument() { symbol = "EURUSD", position = 1 },
                            new Instrument() { symbol = "GBPUSD", position = 2 },
                            new Instrument() { symbol = "GOLD", position = 3 },
                            new Instrument() { symbol = "USDJPY", position = 4 },
                            new Instrument() { symbol = "USDCHF", position = 5 },
                            new Instrument() { symbol = "USDCAD", position = 6 },
                            new Instrument() { symbol = "EURJPY", position = 7 },
                            new Instrument() { symbol = "GBPCHF", position = 8 },
                            new Instrument() { symbol = "GBPJPY", position = 9 },
                            new Instrument() { symbol = "EURGBP", position = 10 },
                            new Instrument() { symbol = "EURCHF", position = 11 },
                        };

                            edit.PutString("pairs_kotirovki", JArray.FromObject(instruments)?.ToString() ?? "");
                        }

                        // Each symbol is followed by %2C, an encoded comma, so the default list
                        // yields "#Bitcoin%2CEURUSD%2C...EURCHF%2C" with a trailing separator.
                        foreach (Instrument instrum in instruments)
                        {
                            url = url + instrum.symbol + "%2C";
                        }
                    }

                    // Encoding happens after the list is built, turning "#Bitcoin" into
                    // "%23Bitcoin"; a caller-supplied url gets the same treatment.
                    url = url.Replace("#", "%23");

                    url = "https://quote-ticks.example/api/quotesTick?f=symbol,bid,position,change24h,change,minmax,description,currency&q=" + url;





                    MT5Request req = new MT5Request();
                    bool ok = false;
                    int i = 0;
                    string respString = "";
                    // Any reply longer than 15 characters counts as success whether or not it is
                    // valid JSON; parsing happens after the loop.
                    while (!ok && (i < 2))
                    {
                        try
                        {
                            respString = req.GetSyncMT5Request(context, url, "");

                            if (respString.Length > 15)
                            {
                                ok = true;
                            }
                            else
                            {
                                i++;
                            }
                        }
                        catch (JsonReaderException ex2)
                        {
                            i++;
                        }
                    }

                    if (respString != null &&respString.Length > 15)
                    {
                        try
                        {
                            JArray jsnQ = JArray.Parse(respString, new JsonLoadSettings() { });
                            result = jsnQ.ToObject<Kotirovka[]>();
							// Reorders the quotes to follow the saved instrument order: for each
							// instrument, the first quote with the same symbol is taken and given
							// that instrument's isIndex flag. Quotes without a matching instrument
							// are left out, so the trailing slots of resuln stay null. When the
							// caller supplied url, instruments is null and the server order is
							// kept.
							Kotirovka[] resuln = new Kotirovka[result.Length];
							byte st = 0;

							if (instruments != null)
							{
								foreach (Instrument instrum in instruments)
								{
									foreach (Kotirovka instrum1 in result)
									{
										if (instrum.symbol == instrum1.symbol)
										{
											resuln[st] = instrum1;
											resuln[st].isIndex = instrum.isIndex;
											st++;
											break;
										}
									}
								}


								result = resuln;
							}
                            // With withSave false, nothing is applied on this path, including the
                            // pending HistoryKotirovki and default-pair puts.
                            if (withSave)
                            {
                                edit.PutString("kotirovki", JArray.FromObject(result)?.ToString() ?? "");
                                edit.Apply();
                            }
                        }
                        catch (JsonReaderException ex)
						{
							// An unparsable long reply is stored and returned as the badgateaway
							// marker, regardless of withSave.
							respString = "badgateaway";
							edit.PutString("kotirovki", respString);
							edit.Apply();
							result = new Kotirovka[] { new Kotirovka() { symbol = respString } };
						}
                    }
                    else
                    {
                        // Replies under 6 characters become "badgateaway", while those of 6 to 15
                        // characters are kept verbatim as the marker symbol. Either way, they
                        // replace the cached "kotirovki" value even when withSave is false.
                        if(respString.Length<6)
                        {
                            respString = "badgateaway";
                        }
						edit.PutString("kotirovki", respString);
						edit.Apply();
						result = new Kotirovka[] { new Kotirovka() { symbol = respString } };
					}


                }

                // status_pairs is marked complete only on this path; an exception reaching the
                // outer catch returns the marker without touching the status.
                Manager_Configuration.status_pairs = StatusLoading.complete;
                return result;
            }
            catch (Exception ex)
            {
                return new Kotirovka[] { new Kotirovka() { symbol = "badgateaway" } };
            }
        }

        /// <summary>
        /// Slashes are removed and '#' is encoded, so "EUR/USD" is requested as "EURUSD". A literal
        /// "badgateaway" reply or a JSON parse error uses up one of the two attempts.
        /// </summary>
        public static Kotirovka GetKotirovkaForSearch(Context context, string symbol)
        {
            string url = "https://quote-ticks.example/api/quotesTick?f=symbol,bid,position,change24h,change,minmax,description,currency&q=" + symbol.Replace("/", "").Replace("#", "%23"); ;

            MT5Request req = new MT5Request();
            bool ok = false;
            int x = 0;
            Kotirovka[] result = null;
            while (!ok && (x < 2))
            {
                try
                {
                    string respString = req.GetSyncMT5Request(context, url, "");
                    if (respString != "badgateaway")
                    {
                        JArray jsnQ = JArray.Parse(respString, new JsonLoadSettings() { });
                        result = jsnQ.ToObject<Kotirovka[]>();
                        ok = true;
                    }
                    else
                    {
                        x += 1;
                    }
                }
                catch (JsonReaderException ex)
                {
                    x += 1;
                }
            }
            // An empty array or two failed attempts both yield the badgateaway marker, so the
            // array returned from here always has an element; only the first quote is returned.
            if (result == null || result.Length == 0)
            {
                result = new Kotirovka[] { new Kotirovka() { symbol = "badgateaway" } };
            }

            return result[0];
        }


        /// <summary>
        /// Unlike the quote methods, this strips '#' and "%23" from the symbol instead of encoding
        /// it, so "#Bitcoin" is sent as "Bitcoin".
        /// </summary>
        public static JObject GetInfoKotirovka(Android.Content.Context context, string symbol, string period)
        {
            MT5Request req = new MT5Request();
            bool ok = false;
            int x = 0;
            JObject ajson = null;
            while (!ok && (x < 2))
            {
                try
                {
                    var strData = req.GetSyncMT5Request(context, "https://quotes-list.example/get-indicators?symbol=" + symbol.Replace("#", "").Replace("%23", "") +
                    "&period=" + period + "&_format=json", "result");
                    // A reply of 100 characters or fewer counts as a failed attempt without being
                    // parsed. After two failures the method returns null, so callers must handle a
                    // null JObject.
                    if (strData.Length > 100)
                    {
                        ajson = JObject.Parse(strData);
                        ok = true;
                    }
                    else
                    {
                        x++;
                    }
                }
                catch (JsonReaderException ex)
                {
                    x += 1;
                }
            }
            return ajson;
        }
    }
}
