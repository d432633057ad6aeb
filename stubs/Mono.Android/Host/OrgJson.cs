// Stand-in for Org.Json: JSONObject and JSONArray over Newtonsoft.Json; ToString gives the JSON text.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Org.Json
{
    public partial class JSONObject : Java.Lang.Object
    {
        public JObject Token { get; } = new JObject();

        public JSONObject Put(string name, string value) { Token[name] = value; return this; }
        public JSONObject Put(string name, Java.Lang.Object value)
        {
            // A null value is stored here as a JSON null under the name, whereas Android's
            // JSONObject.put with a null value removes the name.
            Token[name] = value switch { JSONObject o => o.Token, JSONArray a => a.Token, null => JValue.CreateNull(), _ => new JValue(value.ToString()) };
            return this;
        }

        public override string ToString() => Token.ToString(Formatting.None);
    }

    public partial class JSONArray : Java.Lang.Object
    {
        public JArray Token { get; } = new JArray();

        public JSONArray Put(string value) { Token.Add(value); return this; }

        public override string ToString() => Token.ToString(Formatting.None);
    }
}
