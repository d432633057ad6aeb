/*
 * Wraps the app's HTTP calls over RestSharp. GET helpers return a body or one JSON property, POST
 * helpers send forms for messaging, registration, account opening and PIN checks, fire-and-forget
 * posts send statistics, and a two-step exchange gets a terminal token. Most methods block on the
 * async call with .Result, so they hold the calling thread until a response arrives or the client
 * timeout expires; the Task-returning POSTs do that work on a pool thread instead. Failures come
 * back as marker strings rather than exceptions: "nointernet" and "badgateaway" from the GET
 * helpers, and "" after a NullReferenceException in most POSTs. Callers must compare results
 * against these markers before treating them as data.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace bridarex
{
	/// <summary>
	/// Holds no state of its own, and each call builds a fresh RestClient. Calls share only
	/// Manager_Configuration's static settings and the count written to
	/// ListOfNewByAvtorOrTag.total.
	/// </summary>
	internal class MT5Request
	{
		public MT5Request()
		{
		}

		/// <summary>
		/// Returns the raw GET body with no JSON parsing, adding the bearer header only when
		/// useBaearer is true.
		/// </summary>
		public string getRequestGet(Context context,string stringURL, bool useBaearer)
		{
			// Checking connectivity before building the request lets an offline device get
			// "nointernet" at once instead of waiting out the timeout.
			if (!Manager_Configuration.isInternetAvailable(context))
			{
				return "nointernet";
			}


			RestClientOptions option = new RestClientOptions();
			option.MaxTimeout = 5000;
			var client = new RestClient(option);
			var request = new RestRequest(stringURL);
			request.AddHeader("cache-control", "no-cache");
			
			if(useBaearer)
			request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");
			
			// A timeout or transport failure shows up as a non-null ErrorMessage on the response
			// rather than as an exception.
			var response = client.ExecuteGetAsync(request).Result;

			// Three cases count as failure: a status text containing "Gateway" (such as Bad
			// Gateway or Gateway Timeout), a body shorter than four characters (so "", "[]" and
			// "{}" all fail), or any transport error.
			if ((response.StatusDescription != null && response.StatusDescription.Contains("Gateway")) || 
				(response.Content != null && response.Content.Length < 4) || response.ErrorMessage != null)
			{
				// Connectivity is checked again, so a failure caused by the connection dropping
				// mid-request reports "nointernet" rather than "badgateaway".
				var result = Manager_Configuration.isInternetAvailable(context);
				if (!result)
				{
					return "nointernet";
				}

				return "badgateaway";
			}
			return response.Content;
		}
		/// <summary>
		/// Uses a 15-second timeout and chooses the result by nameOfArray. An empty name returns
		/// the whole body, and a non-null name returns that top-level property as text. With a null
		/// name, the body is returned unless it is a JSON object with a "name" property.
		/// </summary>
		public string GetSyncMT5Request(Context context, string stringURL, string nameOfArray)
		{
			if (!Manager_Configuration.isInternetAvailable(context))
			{
				return "nointernet";
			}


			var option = new RestClientOptions(stringURL);
			option.MaxTimeout = 15000;
			var client = new RestClient(option);
			var request = new RestRequest(stringURL);
			request.AddHeader("cache-control", "no-cache");
			request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

			var response = client.ExecuteGetAsync(request).Result;

			if ((response.StatusDescription != null && response.StatusDescription.Contains("Gateway")) || 
				(response.Content != null && response.Content.Length < 4) || response.ErrorMessage != null)
			{
				var result = Manager_Configuration.isInternetAvailable(context);
				if (!result)
				{
					return "nointernet";
				}

				return "badgateaway";
			}
			// This check comes before any parsing, so bodies that are not JSON are still returned.
			if (nameOfArray == "")
			{
				return response.Content;
			}

			if (nameOfArray != null)
			{
				try
				{
					//Парсинг Json array
					JObject obj = null;
					// If the body does not parse, one leading character is dropped and parsing is
					// retried once; "x{\"a\":1}" becomes "{\"a\":1}". If the retry also fails, its
					// exception is caught by the outer handler, which returns "badgateaway".
					try
					{
						obj = JObject.Parse(response.Content);
					}
					catch (Newtonsoft.Json.JsonReaderException)
					{
						if (response.Content != null && response.Content.Length > 2)
						{
							string result;
							result = response.Content.Remove(0, 1);
							obj = JObject.Parse(result);
						}
						else
						{
							return "badgateaway";
						}
					}


					// Any status other than "error", including a missing one, returns the result
					// property, or "badgateaway" when it is absent. An error status returns ""
					// only for the description "Something went wrong", and "badgateaway" for any
					// other.
					if (nameOfArray == "result")
					{
						if (obj["status"]?.ToString() != "error")
						{
							if (obj[nameOfArray] != null)
							{
								return obj[nameOfArray].ToString();
							}
							else
							{
								return "badgateaway";
							}
						}
						else
						{
							// Returning "" here lets callers see this one server error as an empty
							// result instead of a failure.
							if ((obj["description"]?.ToString() ?? "") == "Something went wrong")
							{
								return "";
							}
							else
							{
								return "badgateaway";
							}
						}
					}
					// The property is returned through JToken.ToString: indented JSON for objects
					// and arrays, and unquoted text for strings.
					return obj[nameOfArray]?.ToString() ?? "badgateaway";
				}
				catch (Newtonsoft.Json.JsonReaderException)
				{
					return "badgateaway";
				}

			}
			// A JSON object with "name" returns "badgateaway". An object without it throws
			// NullReferenceException on ToString, and a non-object body throws
			// JsonReaderException; both of those return the body unchanged.
			try
			{
				JObject objl1 = JObject.Parse(response.Content);
				string text1 = objl1["name"].ToString();
				return "badgateaway";

			}
			catch (Newtonsoft.Json.JsonReaderException)
			{
				//Если нет такого массива,то просто возвращаем то что пришло.
				return response.Content;
			}
			catch (System.NullReferenceException)
			{
				return response.Content;
			}
		}
		/// <summary>
		/// Same flow as the three-argument overload, with a 5-second timeout. It also copies the
		/// property named by total into the static ListOfNewByAvtorOrTag.total, or "" when that
		/// property is absent.
		/// </summary>
		public string GetSyncMT5Request(Context context, string stringURL, string nameOfArray, string total)
		{

			if (!Manager_Configuration.isInternetAvailable(context))
			{
				return "nointernet";
			}


			RestClientOptions option = new RestClientOptions();
			option.MaxTimeout = 5000;
			var client = new RestClient(option);
			var request = new RestRequest(stringURL);
			request.AddHeader("cache-control", "no-cache");
			request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

			var response = client.ExecuteGetAsync(request).Result;

			if ((response.StatusDescription != null && response.StatusDescription.Contains("Gateway")) || 
				(response.Content != null && response.Content.Length < 4) || response.ErrorMessage != null)
			{
				var result = Manager_Configuration.isInternetAvailable(context);
				if (!result)
				{
					return "nointernet";
				}

				return "badgateaway";
			}
			if (nameOfArray == "")
			{
				return response.Content;
			}
			if (nameOfArray != null)
			{
				try
				{
					// Парсинг Json array
					JObject obj = null;
					try
					{
						obj = JObject.Parse(response.Content);
						// The count is written only when the body parses on the first attempt.
						// After the one-character fallback, or with a null nameOfArray,
						// ListOfNewByAvtorOrTag.total keeps its earlier value.
						ListOfNewByAvtorOrTag.total = obj[total]?.ToString() ?? "";
					}
					catch (Newtonsoft.Json.JsonReaderException)
					{
						if (response.Content != null && response.Content.Length > 2)
						{
							string result;
							result = response.Content.Remove(0, 1);
							obj = JObject.Parse(result);
						}
						else
						{
							return "badgateaway";
						}
					}


					if (nameOfArray == "result")
					{
						if (obj["status"].ToString() != "error")
						{
							if (obj[nameOfArray] != null)
							{
								return obj[nameOfArray].ToString();
							}
							else
							{
								return "badgateaway";
							}
						}
						else
						{
							if ((obj["description"]?.ToString() ?? "") == "Something went wrong")
							{
								return "";
							}
							else
							{
								return "badgateaway";
							}
						}
					}
					return obj[nameOfArray].ToString();
				}
				catch (Newtonsoft.Json.JsonReaderException)
				{
					return "badgateaway";
				}

			}
			else
			{
				try
				{
					JObject objl1 = JObject.Parse(response.Content);
					string text1 = objl1["name"].ToString();
					return "badgateaway";

				}
				catch (Newtonsoft.Json.JsonReaderException)
				{
					//Если нет такого массива,то просто возвращаем то что пришло.
					return response.Content;
				}
				catch (System.NullReferenceException)
				{
					return response.Content;
				}
			}
		}


		/// <summary>
		/// Wraps the whole flow in one outer try. A NullReferenceException anywhere, such as from a
		/// missing key, returns "", and JSON that fails both parse attempts returns "badgateaway".
		/// Any "result" response whose status is "error" returns "badgateaway".
		/// </summary>
		public string GetMT5Request(Context context, string stringURL, string nameOfArray, int MaxTimeout)
		{
			try
			{
				if (!Manager_Configuration.isInternetAvailable(context))
				{
					return "nointernet";
				}


				RestClientOptions option = new RestClientOptions();
				option.MaxTimeout = 5000;
				var client = new RestClient(option);
				var request = new RestRequest(stringURL);
				request.AddHeader("cache-control", "no-cache");
				request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

				var response = client.ExecuteGetAsync(request).Result;
				if ((response.StatusDescription != null && response.StatusDescription.Contains("Gateway")) || 
					(response.Content != null && response.Content.Length < 4) || response.ErrorMessage != null)
				{
					var result = Manager_Configuration.isInternetAvailable(context);
					if (!result)
					{
						return "nointernet";
					}

					return "badgateaway";
				}

				if (nameOfArray != null)
				{
					//Парсинг Json array
					JObject obj = null;
					try
					{
						obj = JObject.Parse(response.Content);
					}
					catch (Newtonsoft.Json.JsonReaderException)
					{
						// If this retry fails too, its JsonReaderException reaches the outer catch
						// and becomes "badgateaway". A null body makes Remove throw
						// NullReferenceException, which becomes "".
						obj = JObject.Parse(response.Content.Remove(0, 1));
					}


					if (nameOfArray == "result")
					{
						if (obj["status"].ToString() != "error")
						{
							return obj[nameOfArray].ToString();
						}
						else
						{
							return "badgateaway";
						}
					}
					return obj[nameOfArray].ToString();

				}
				else
				{
					try
					{
						JObject objl1 = JObject.Parse(response.Content);
						string text1 = objl1["name"].ToString();
						return "badgateaway";

					}
					catch (Newtonsoft.Json.JsonReaderException)
					{
						//Если нет такого массива,то просто возвращаем то что пришло.
						return response.Content;
					}
					catch (System.NullReferenceException)
					{
						return response.Content;
					}
				}
			}
			catch (System.NullReferenceException)
			{
				return "";
			}
			catch (Newtonsoft.Json.JsonReaderException)
			{
				return "badgateaway";
			}
		}

		public Task<string> PostMT5Request(string URL, System.Collections.Generic.Dictionary<string, object> paramentrs, Context context)
		{
			return PostMT5Request("", URL, paramentrs, context);
		}
		/// <summary>
		/// Posts the form, then passes paramentrs["token"] to HomeWindow.RegisterUserMessenger
		/// whatever the response was, and returns the body. The dictionary needs a "token" key and
		/// non-null values, since every value is converted with ToString.
		/// </summary>
		public async Task<string> RegisterWithNewLanguage(string URL, System.Collections.Generic.Dictionary<string, object> paramentrs, Context context)
		{
			string result = await Task.Run(() =>
			{

				RestClientOptions option = new RestClientOptions();
				option.MaxTimeout = 8000;

				var client = new RestClient(option);
				var request = new RestRequest(URL, Method.Post);
				request.AddHeader("cache-control", "no-cache");
				request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
				request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");
				for (int i = 0; i < paramentrs.Count; i++)
				{
					request.AddParameter(paramentrs.ElementAt(i).Key, paramentrs.ElementAt(i).Value.ToString());
				}
				var response = client.ExecutePostAsync(request).Result;
				var a = paramentrs["token"].ToString();
				HomeWindow.RegisterUserMessenger(a, context);
				// Task.Run unwraps the Task<string> returned by the lambda, so awaiting it yields
				// the body string itself.
				return Task.FromResult(response.Content);
			});

			return result;


		}
		/// <summary>
		/// Posts paramentrs as form fields on a pool thread and returns the body. A body containing
		/// "User not found" triggers messenger registration with paramentrs["token"], then one
		/// resend of the same request, whose body is returned as is.
		/// </summary>
		public Task<string> PostMT5Request(string newtoken,string URL, System.Collections.Generic.Dictionary<string, object> paramentrs,Context context)
		{
			System.Console.WriteLine(URL);
			return Task.Run(() =>
	   {
		   try
		   {
			  
				   RestClientOptions option = new RestClientOptions();
				   option.MaxTimeout = 8000;
				   
				   var client = new RestClient(option);
				   var request = new RestRequest(URL, Method.Post);
				   request.AddHeader("cache-control", "no-cache");
				   request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
				   request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");
				   for (int i = 0; i < paramentrs.Count; i++)
				   {
					   request.AddParameter(paramentrs.ElementAt(i).Key, paramentrs.ElementAt(i).Value.ToString());
				   }
				   var response = client.ExecuteAsync(request).Result;
				   if (response.Content.Contains("User not found"))
				   {
					   var a = paramentrs["token"].ToString();
					   HomeWindow.RegisterUserMessenger(a, context);
					   // On this path, a caller awaiting the task waits at least eight seconds
					   // longer.
					   System.Threading.Thread.Sleep(8000);
					   response = client.ExecuteAsync(request).Result;
				   }
				   return response.Content;
				   
		   }
		   catch (System.NullReferenceException)
		   {
			   // Reached when the body or a dictionary value is null. A missing "token" key raises
			   // KeyNotFoundException instead, which faults the returned task.
			   return "";
		   }
	   });


			
		
	}
	/// <summary>
	/// The task is discarded and the response never read, so the caller returns immediately and
	/// learns nothing of the outcome or of any exception.
	/// </summary>
	public void PostMT5RequestArticle(string type, string rapiid, double time)
	{
		_ = Task.Run(async () =>
		{
			RestClientOptions optionWeb = new RestClientOptions();
			optionWeb.MaxTimeout = 8000;

				var clientWeb = new RestClient(optionWeb);
			var requestWeb = new RestRequest("https://stats.portal.example/", Method.Post);
			requestWeb.AddHeader("x-requested-with", "XMLHttpRequest");
			requestWeb.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			// type, rapiid and time are joined into a pre-encoded body without escaping, and time
			// is formatted with double.ToString under the current culture.
			requestWeb.AddParameter("application/x-www-form-urlencoded", "agent=FX%20Portal%20App&referrer=&type=" + type + "&userid=0&data=%5B%7B%22id%22%3A%20%22rapi=" + rapiid + "%22%2C%20%22tv%22%3A%20" + time.ToString() + "%2C%20%22site%22%3A%20%22Example%20Portal%20App%22%7D%5D", ParameterType.RequestBody);

			var responseWeb = clientWeb.ExecuteAsync(requestWeb).Result;
		});
	}
	/// <summary>
	/// Sends one event hit to the analytics collect endpoint in the background, using the stored
	/// user id as client id. type is appended after "&amp;", so it must already be key=value pairs
	/// joined by "&amp;".
	/// </summary>
	public void GoogleAnaliticsPost(string type)
	{
		_ = Task.Run(async () =>
		{
			RestClientOptions optionWeb = new RestClientOptions();
			optionWeb.MaxTimeout = 8000;

			var clientWeb = new RestClient(optionWeb);
			var requestWeb = new RestRequest("https://www.google-analytics.com/collect?v=1&tid=YOUR_TRACKING_ID&cid="+ Manager_Configuration.user_Settings.user_id+"&t=event&"+type, Method.Post);

			var responseWeb = clientWeb.ExecuteAsync(requestWeb).Result;
		});
	}
	public string PostMT5OpenEuro(JObject paramentr)
	{
		try
		{
			RestClientOptions option = new RestClientOptions();
			option.MaxTimeout = 8000;

			var client = new RestClient(option);
			var request = new RestRequest("https://api.portal.example/eu-user-register?_format=json", Method.Post);
			request.AddHeader("Cache-Control", "no-cache");
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

			// Each listed key must exist in paramentr; a missing one throws
			// NullReferenceException, which the catch below turns into "".
			request.AddParameter("title", paramentr["title"].ToString());
			request.AddParameter("phone", "+" + paramentr["phone"].ToString());
			request.AddParameter("email", paramentr["email"].ToString());
			request.AddParameter("language", Manager_Configuration.user_Settings.language);
			request.AddParameter("firstName", paramentr["firstName"].ToString());
			request.AddParameter("lastName", paramentr["lastName"].ToString());
			request.AddParameter("customFields", paramentr["customFields"].ToString());
			var response = client.ExecuteAsync(request).Result;
			var s = response.Content;
			// Only a body containing "Error" triggers the single retry. The retry builds a new
			// request with the phone unprefixed, so "+4912345" is sent first and "4912345" second,
			// and the second body is returned.
			if (s.Contains("Error"))
			{
				request = new RestRequest("https://api.portal.example/eu-user-register?_format=json", Method.Post);
				request.AddHeader("Cache-Control", "no-cache");
				request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
				request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

				request.AddParameter("title", paramentr["title"].ToString());
				request.AddParameter("phone", paramentr["phone"].ToString());
				request.AddParameter("email", paramentr["email"].ToString());
				request.AddParameter("language", Manager_Configuration.user_Settings.language);
				request.AddParameter("firstName", paramentr["firstName"].ToString());
				request.AddParameter("lastName", paramentr["lastName"].ToString());
				request.AddParameter("customFields", paramentr["customFields"].ToString());
				response = client.ExecuteAsync(request).Result;
				s = response.Content;

			}
			return s;
		}
		catch (System.NullReferenceException)
		{
			return "";
		}
	}
	/// <summary>
	/// Posts to a path under the API base and returns the raw body, or "" when paramentr has no id.
	/// </summary>
	public string sendPin(string url, JObject paramentr)
	{
		try
		{
			RestClientOptions option = new RestClientOptions();
			option.MaxTimeout = 8000;

			var client = new RestClient(option);
			var request = new RestRequest("https://api.portal.example/"+url, Method.Post);
			request.AddHeader("Cache-Control", "no-cache");
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			request.AddHeader("Authorization", "Bearer YOUR_API_TOKEN");

			request.AddParameter("id", paramentr["id"].ToString());
			// code is sent only when the key exists and its text is non-empty, so
			// {"id":5,"code":""} and {"id":5} both post id alone.
			if (paramentr["code"]!=null)
			{
				if ((paramentr["code"]?.ToString() ?? "") != "")
				{
					request.AddParameter("code", paramentr["code"].ToString());

				}
				
			}
			var response = client.ExecuteAsync(request).Result;
			var s = response.Content;

			return s;
		}
		catch (System.NullReferenceException)
		{
			return "";
		}
	}
	/// <summary>
	/// Submits an anonymous account-opening form that mixes fields from paramentr with fixed
	/// values, the region, the IP and the language setting. It returns "" when rigion or any read
	/// key is null.
	/// </summary>
	public string PostMT5Open(JObject paramentr, string rigion, string ip)
	{
		try
		{
			RestClientOptions option = new RestClientOptions();
			option.MaxTimeout = 18000;
			var client = new RestClient(option);
			var request = new RestRequest("https://client-api.accounts.example/api/openaccount/anonymous", Method.Post);
			request.AddHeader("Cache-Control", "no-cache");
			request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
			// "Russian Federation", or any name containing "Federation", is sent as "Russia".
			if(rigion.Contains("Federation"))
			{
				rigion = "Russia";
			}
			request.AddParameter("AffiliateCode", paramentr["ref"].ToString());
			request.AddParameter("Country", rigion);
			request.AddParameter("Name", paramentr["Name"].ToString());
			request.AddParameter("Phone", paramentr["Phone"].ToString());
			request.AddParameter("Email", paramentr["Email"].ToString());
			request.AddParameter("NotificationLanguage", Manager_Configuration.user_Settings.language);
			request.AddParameter("SendEducationalLetter", true);
			request.AddParameter("IsSwapFree", false);
			request.AddParameter("Ip", ip);
			// SendEmail takes the caller's SendEducationalLetter value, while the
			// SendEducationalLetter field itself is always sent as true.
			request.AddParameter("SendEmail", paramentr["SendEducationalLetter"].ToString());
			request.AddParameter("UniqueSourceID", 67);
			request.AddParameter("IsForNdb", paramentr["IsForNdb"].ToString());
			request.AddParameter("SendSms", true);
			// A JSON boolean renders as "True" or "False", so true contains "ue" and adds the flag
			// while false does not.
			if(paramentr["IsForNdb"].ToString().Contains("ue"))
			{
				request.AddParameter("IsUltraLowSpreadAccount", true);
			}
			var response = client.ExecuteAsync(request).Result;
			var s = response.Content;
			
			return s;
		}
		catch (System.NullReferenceException)
		{
			return "";
		}
	}
	/// <summary>
	/// Runs a two-step JSON-RPC exchange, each step posted as a text/plain body "rpc=&lt;escaped
	/// JSON&gt;". When first_token is "", authorize stores result.token_info.token into it, and
	/// through ref the caller can reuse it and skip that step later. autoToken then returns
	/// result.token, or "". A null first_token skips authorize.
	/// </summary>
	public string PostMT5Open(string acc,string pass, ref string first_token)
	{
		string application = "YOUR_APPLICATION_ID";
		RestClientOptions option = new RestClientOptions();
		option.MaxTimeout = 8000;

		var client = new RestClient(option);
		var request = new RestRequest("https://webtrader.portal.example", Method.Post);

		string parametrs = "";

		if (first_token=="")
		{ 

			
			request.AddHeader("Content-Type", "text/plain");
			
			JObject authorizeRpc = new JObject(
				new JProperty("method", "authorize"),
				new JProperty("params", new JObject(
					new JProperty("account", acc ?? ""),
					new JProperty("password", pass ?? ""),
					new JProperty("application", application))));
			// EscapeDataString percent-encodes the compact JSON, so quotes, braces and password
			// characters survive inside the rpc= value.
			parametrs = "rpc=" + Uri.EscapeDataString(authorizeRpc.ToString(Newtonsoft.Json.Formatting.None));
			request.AddParameter("text/plain", parametrs, ParameterType.RequestBody);
			var response = client.ExecutePostAsync(request).Result;
			if (response.Content != "")
			{
				var js = Newtonsoft.Json.Linq.JObject.Parse(response.Content);
				var jsf = js as Newtonsoft.Json.Linq.JObject;
				// Each level must be a JObject; a missing or non-object level leaves first_token
				// unchanged. A non-JSON body makes JObject.Parse throw out of this method, since
				// nothing here catches it.
				if ((jsf?.ToString() ?? "") != "")
				{
					var jsf2 = jsf["result"] as Newtonsoft.Json.Linq.JObject;
					if ((jsf2?.ToString() ?? "") != "")
					{
						var jsf3 = jsf2["token_info"] as Newtonsoft.Json.Linq.JObject;
						if ((jsf3?.ToString() ?? "") != "")
						{

							first_token = jsf3["token"]?.ToString() ?? "";
						}
					}
				}
			}
		}

		// This step runs even when authorize yielded no token, and then sends an empty token.
		request = new RestRequest("https://webtrader.portal.example", Method.Post);
		request.AddHeader("Content-Type", "text/plain");
		JObject autoTokenRpc = new JObject(
			new JProperty("method", "autoToken"),
			new JProperty("params", new JObject(
				new JProperty("account", acc ?? ""),
				new JProperty("token", first_token ?? ""))));
		parametrs = "rpc=" + Uri.EscapeDataString(autoTokenRpc.ToString(Newtonsoft.Json.Formatting.None));
		request.AddParameter("text/plain", parametrs, ParameterType.RequestBody);
		var responsew = client.ExecutePostAsync(request).Result;
		string tokenw = "";
		if(responsew.Content!="")
		{
			var jsw = Newtonsoft.Json.Linq.JObject.Parse(responsew.Content);
			var jswf = jsw as Newtonsoft.Json.Linq.JObject;
			if ((jswf?.ToString() ?? "") != "")
			{
				var jswf2 = jswf["result"] as Newtonsoft.Json.Linq.JObject;
				if ((jswf2?.ToString() ?? "") != "")
				{

					tokenw = jswf2["token"]?.ToString() ?? "";
				}
			}
		}
		return tokenw;
	}

}
}
