// Stand-in for the Android resource system: ids of the app's Resource class and the values of Resources/values*/*.xml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Runtime
{
    public static partial class ResourceTable
    {
        static string directory = Path.Combine(AppContext.BaseDirectory, "Resources");
        /// <summary>The folder holding layout/, values/…; setting it drops what was read.</summary>
        public static string Directory { get => directory; set { directory = value; values.Clear(); } }

        static Dictionary<(string, string), int> ids;
        static Dictionary<int, (string Kind, string Name)> names;

        static readonly Dictionary<string, string> kinds = new Dictionary<string, string>
        {
            ["Attribute"] = "attr", ["Dimension"] = "dimen", ["Animation"] = "anim", ["Boolean"] = "bool",
        };

        static void LoadIds()
        {
            if (ids != null) return;
            var resource = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic)
                .SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); } })
                .Where(t => t.Name == "Resource" && t.GetNestedType("Layout") != null && t.Assembly != typeof(ResourceTable).Assembly)
                .OrderByDescending(t => t.GetNestedType("Layout").GetFields().Length).FirstOrDefault();
            if (resource == null) return;
            var byName = new Dictionary<(string, string), int>();
            var byId = new Dictionary<int, (string, string)>();
            foreach (var nested in resource.GetNestedTypes())
            {
                string kind = kinds.TryGetValue(nested.Name, out var k) ? k : nested.Name.ToLowerInvariant();
                foreach (var f in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int)) continue;
                    int id = (int)f.GetValue(null);
                    byName[(kind, f.Name)] = id;
                    if (!byId.ContainsKey(id)) byId[id] = (kind, f.Name);
                }
            }
            names = byId; ids = byName;
        }

        static string Field(string name) => name.Replace('.', '_').Replace(':', '_');

        public static int Id(string kind, string name)
        {
            LoadIds();
            if (ids == null || name == null) return 0;
            return ids.TryGetValue((kind, Field(name)), out int id) ? id : 0;
        }

        public static string Name(int id) { LoadIds(); return names != null && names.TryGetValue(id, out var n) ? n.Name : null; }

        public static string Kind(int id) { LoadIds(); return names != null && names.TryGetValue(id, out var n) ? n.Kind : null; }

        /// <summary>"@kind/name" (or "@+id/name", "?attr/name") to the id; 0 when it is none.</summary>
        public static int IdOf(string reference)
        {
            if (string.IsNullOrEmpty(reference) || (reference[0] != '@' && reference[0] != '?')) return 0;
            var parts = reference.Substring(1).TrimStart('+').Split('/');
            if (parts.Length != 2) return 0;
            return Id(parts[0].Contains(':') ? parts[0].Substring(parts[0].IndexOf(':') + 1) : parts[0], parts[1]);
        }

        // ---- values ----

        public sealed class Style
        {
            public string Name; public string Parent;
            public readonly Dictionary<string, string> Items = new Dictionary<string, string>();
        }

        sealed class Values
        {
            public readonly Dictionary<(string, string), string> Scalars = new Dictionary<(string, string), string>();
            public readonly Dictionary<string, string[]> Arrays = new Dictionary<string, string[]>();
            public readonly Dictionary<string, Style> Styles = new Dictionary<string, Style>();
        }

        static readonly Dictionary<string, Values> values = new Dictionary<string, Values>();

        /// <summary>The language that picks values-&lt;lang&gt; folders (the default locale's).</summary>
        public static string Language => Java.Util.Locale.Default.Language;

        static Values Current
        {
            get
            {
                string lang = Language ?? "";
                lock (values)
                {
                    if (values.TryGetValue(lang, out var v)) return v;
                    v = new Values();
                    if (System.IO.Directory.Exists(directory))
                    {
                        // Only folders whose qualifiers are the current language or a version such
                        // as v21 are read, and every version folder is read whatever
                        // Build.VERSION.SdkInt says. Android also matches region, night,
                        // orientation and other qualifiers, and uses a version folder only when
                        // the device's API level reaches it. Here a later folder overwrites names
                        // read from an earlier one, and folders for the language come last.
                        var folders = System.IO.Directory.GetDirectories(directory, "values*")
                            .Select(d => (Path: d, Q: Path.GetFileName(d).Substring(6).Split('-', StringSplitOptions.RemoveEmptyEntries)))
                            .Where(f => f.Q.All(q => q == lang || (q.Length > 1 && q[0] == 'v' && char.IsDigit(q[1]))))
                            .OrderBy(f => f.Q.Count(q => q == lang)).ThenBy(f => f.Path, StringComparer.Ordinal);
                        foreach (var f in folders)
                            foreach (var file in System.IO.Directory.GetFiles(f.Path, "*.xml").OrderBy(x => x, StringComparer.Ordinal))
                                Read(v, file);
                    }
                    values[lang] = v;
                    return v;
                }
            }
        }

        static void Read(Values v, string file)
        {
            XElement root;
            try { root = XDocument.Load(file).Root; } catch (System.Xml.XmlException) { return; }
            foreach (var e in root.Elements())
            {
                string name = (string)e.Attribute("name");
                if (name == null) continue;
                string tag = e.Name.LocalName;
                switch (tag)
                {
                    case "string-array": case "array": case "integer-array":
                        v.Arrays[name] = e.Elements("item").Select(i => Text(i)).ToArray(); break;
                    case "style":
                        var style = new Style { Name = name, Parent = (string)e.Attribute("parent") };
                        if (style.Parent == null && name.Contains('.')) style.Parent = name.Substring(0, name.LastIndexOf('.'));
                        foreach (var i in e.Elements("item")) style.Items[(string)i.Attribute("name") ?? ""] = i.Value.Trim();
                        v.Styles[name] = style; break;
                    case "item":
                        v.Scalars[((string)e.Attribute("type") ?? "string", name)] = e.Value.Trim(); break;
                    // Plurals are skipped, so this stub has no quantity strings, while Android
                    // picks one by the locale's plural rules.
                    case "plurals": break;
                    default:
                        v.Scalars[(tag, name)] = tag == "string" ? Text(e) : e.Value.Trim(); break;
                }
            }
        }

        // Android string text: surrounding quotes dropped, \n \t \' \" \\ \@ unescaped; inner markup kept as text.
        static string Text(XElement e)
        {
            string s = string.Concat(e.Nodes().Select(n => n is XText t ? t.Value : n.ToString()));
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') s = s.Substring(1, s.Length - 2);
            var sb = new System.Text.StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 'n' ? '\n' : c == 't' ? '\t' : c);
                }
                else sb.Append(s[i]);
            }
            return sb.ToString();
        }

        /// <summary>The raw text of a value resource (string, color, dimen, integer, bool…) by kind and name.</summary>
        public static string Value(string kind, string name)
        {
            if (name == null) return null;
            var v = Current;
            if (v.Scalars.TryGetValue((kind, name), out var s)) return s;
            foreach (var key in v.Scalars.Keys) if (key.Item1 == kind && Field(key.Item2) == name) return v.Scalars[key];
            return null;
        }

        public static string Value(int id) => Value(Kind(id), Name(id));

        public static string[] Array(int id)
        {
            string name = Name(id);
            if (name == null) return null;
            var v = Current;
            return v.Arrays.TryGetValue(name, out var a) ? a.Select(ResolveReference).ToArray() : null;
        }

        public static Style StyleOf(string name)
        {
            if (name == null) return null;
            if (name.StartsWith("@")) name = name.Substring(name.IndexOf('/') + 1);
            var v = Current;
            if (v.Styles.TryGetValue(name, out var s)) return s;
            return v.Styles.Values.FirstOrDefault(x => Field(x.Name) == Field(name));
        }

        /// <summary>An item of a style, looked up through its parents; also under "android:".</summary>
        public static string StyleItem(int styleId, string attr)
        {
            var style = StyleOf(Name(styleId));
            for (int depth = 0; style != null && depth < 32; depth++)
            {
                if (style.Items.TryGetValue(attr, out var x) || style.Items.TryGetValue("android:" + attr, out x)) return x;
                style = StyleOf(style.Parent);
            }
            return null;
        }

        /// <summary>"@string/x" (and other value references) to their text; other values unchanged.</summary>
        public static string ResolveReference(string value)
        {
            for (int depth = 0; depth < 8 && value != null && value.StartsWith("@") && value.Contains('/'); depth++)
            {
                var parts = value.Substring(1).Split('/');
                string kind = parts[0].Contains(':') ? parts[0].Substring(parts[0].IndexOf(':') + 1) : parts[0];
                if (kind == "id" || kind == "+id" || kind == "layout" || kind == "drawable" || kind == "mipmap" || kind == "style") return value;
                var next = Value(kind, parts[1]);
                if (next == null) return value;
                value = next;
            }
            return value;
        }

        /// <summary>Colour text ("#RGB", "#ARGB", "#RRGGBB", "#AARRGGBB" or a reference to one) as ARGB.</summary>
        public static int Color(string value)
        {
            value = ResolveReference(value)?.Trim();
            if (string.IsNullOrEmpty(value) || value[0] != '#') return 0;
            string h = value.Substring(1);
            if (h.Length <= 4) h = string.Concat(h.Select(c => new string(c, 2)));
            if (h.Length == 6) h = "FF" + h;
            return uint.TryParse(h, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint argb) ? unchecked((int)argb) : 0;
        }

        /// <summary>Pixels per dp (and per sp) of the device: 3 (xxhdpi, a 1080 px wide screen is 360 dp).</summary>
        public static float Density = 3f;

        /// <summary>Dimension text ("12dp", "14sp", "3px", "1.5", or a reference to one) in pixels.</summary>
        public static float Dimension(string value)
        {
            value = ResolveReference(value)?.Trim();
            if (string.IsNullOrEmpty(value)) return 0;
            string number = new string(value.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray());
            float.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out float f);
            string unit = value.Substring(number.Length);
            // Units other than dp, dip and sp (such as pt, in or mm) are taken as pixels, and sp
            // ignores any font scale. Android converts all of these units.
            return unit == "dp" || unit == "dip" || unit == "sp" ? f * Density : f;
        }
    }
}

namespace Android.Runtime
{
    /// <summary>Called by the app's Resource class; the ids are already final here.</summary>
    public static partial class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }
}
