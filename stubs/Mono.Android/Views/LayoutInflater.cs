// Stand-in for Android.Views.LayoutInflater and MenuInflater of Mono.Android: view trees and menus from the app's
// Resources/layout/*.xml and Resources/menu/*.xml (found through Android.Runtime.ResourceTable).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class LayoutInflater : Java.Lang.Object
    {
        const string AndroidNs = "http://schemas.android.com/apk/res/android";
        static readonly string[] frameworkNamespaces = { "android.widget.", "android.views.", "android.webkit." };
        static readonly Dictionary<string, Type> viewTypes = new Dictionary<string, Type>();

        LayoutInflater(Context context) { Context = context; }
        public Context Context { get; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);
        // As Android: with a root and attach, the view is added to root and root is returned; with a root and no
        // attach, the view gets the root's kind of LayoutParams; with no root it gets none until it is added.
        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var top = Load("layout", resource);
            if (top.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot) throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                AddChildren(top, root);
                return root;
            }
            var view = Build(top, root);
            if (root != null && attachToRoot) { root.AddView(view); return root; }
            // The params are always wrap_content in this stub, while Android builds them through
            // the root's generateLayoutParams from the element's layout_width and layout_height.
            if (root != null) view.LayoutParameters = root.CreateLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
            return view;
        }

        internal static XElement Load(string kind, int id)
        {
            string name = ResourceTable.Name(id);
            string path = name == null ? null : Path.Combine(ResourceTable.Directory, kind, name + ".xml");
            if (path == null || !File.Exists(path)) throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " (" + kind + "/" + name + ")");
            return XDocument.Load(path).Root;
        }

        View Build(XElement e, ViewGroup parent)
        {
            if (e.Name.LocalName == "include")
            {
                var inc = Load("layout", ResourceTable.IdOf((string)e.Attribute("layout")));
                if (inc.Name.LocalName == "merge") { AddChildren(inc, parent); return null; }
                var v = Build(inc, parent);
                int incId = ResourceTable.IdOf((string)e.Attribute(XName.Get("id", AndroidNs)));
                // Of the include element's own attributes only android:id is applied here, while
                // Android also applies its layout_* attributes.
                if (incId != 0) v.Id = incId;
                return v;
            }
            var attrs = new XmlAttributeSet(e);
            var type = ViewType(e.Name.LocalName);
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo c2
                ? c2.Invoke(new object[] { Context, attrs })
                : Activator.CreateInstance(type, Context));
            string A(string n) => (string)e.Attribute(XName.Get(n, AndroidNs));
            int id = ResourceTable.IdOf(A("id"));
            if (id != 0) view.Id = id;
            if (A("text") is string text && view is Widget.TextView tv) tv.Text = ResourceTable.ResolveReference(text);
            if (A("hint") is string hint && view is Widget.TextView th) th.Hint = ResourceTable.ResolveReference(hint);
            if (A("tag") is string tag) view.Tag = tag;
            if (ResourceTable.IdOf(A("background")) is int background && background != 0) view.Background = Context.Resources.GetDrawable(background);
            switch (A("visibility")) { case "invisible": view.Visibility = ViewStates.Invisible; break; case "gone": view.Visibility = ViewStates.Gone; break; }
            if (A("orientation") is string o && view is Widget.LinearLayout ll) ll.Orientation = o == "vertical" ? Widget.Orientation.Vertical : Widget.Orientation.Horizontal;
            if (view is ViewGroup g) AddChildren(e, g);
            view.OnFinishInflate();
            return view;
        }

        void AddChildren(XElement e, ViewGroup parent)
        {
            foreach (var child in e.Elements())
            {
                var v = Build(child, parent);
                // Children always get wrap_content here, whatever their layout_* attributes say,
                // while Android reads those into the params.
                if (v != null) parent.AddView(v, parent.CreateLayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            }
        }

        // Framework short names ("TextView") are looked up in Android.Widget, Android.Views and Android.Webkit, then as the only
        // view class of that name; dotted names are the .NET full name, case-insensitively, also without a leading "com." or "com.github.".
        static Type ViewType(string name)
        {
            lock (viewTypes)
            {
                if (viewTypes.Count == 0 || Find(name) == null) Scan();
                return Find(name) ?? throw new InvalidOperationException("Error inflating class " + name + ": no view class of that name");
            }
        }
        static Type Find(string name)
        {
            string n = name.ToLowerInvariant();
            var keys = n.Contains('.') ? new[] { n, n.StartsWith("com.github.") ? n.Substring(11) : null, n.StartsWith("com.") ? n.Substring(4) : null }
                                       : frameworkNamespaces.Select(p => p + n).Append("." + n).ToArray();
            foreach (var k in keys) if (k != null && viewTypes.TryGetValue(k, out var t)) return t;
            return null;
        }
        static void Scan()
        {
            viewTypes.Clear();
            var simple = new Dictionary<string, Type>();
            foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException ex) { types = ex.Types.Where(t => t != null).ToArray(); }
                foreach (var t in types)
                {
                    if (t.IsAbstract || !typeof(View).IsAssignableFrom(t) || t.FullName == null) continue;
                    viewTypes[t.FullName.Replace('+', '.').ToLowerInvariant()] = t;
                    string s = "." + t.Name.ToLowerInvariant();
                    simple[s] = simple.ContainsKey(s) ? null : t;
                }
            }
            foreach (var kv in simple) if (kv.Value != null) viewTypes[kv.Key] = kv.Value;
        }

        // The element's attributes, for views that read their own (app:menu, …).
        sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
        {
            readonly XElement e;
            public XmlAttributeSet(XElement e) { this.e = e; }
            public string GetAttributeValue(string namespaceUri, string name) => (string)e.Attribute(XName.Get(name, namespaceUri ?? ""));
        }
    }

    public partial class View { protected internal virtual void OnFinishInflate() { } }

    public partial class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { }
        // Items of Resources/menu/<name>.xml: android:id and android:title.
        public void Inflate(int menuRes, IMenu menu)
        {
            const string ns = "http://schemas.android.com/apk/res/android";
            var m = (MenuBuilder)menu;
            // Only top-level item elements and their id and title are read in this stub, while
            // Android also inflates group and nested menu elements and attributes such as icon.
            foreach (var item in LayoutInflater.Load("menu", menuRes).Elements("item"))
                m.Add(ResourceTable.IdOf((string)item.Attribute(XName.Get("id", ns))), ResourceTable.ResolveReference((string)item.Attribute(XName.Get("title", ns)) ?? ""));
        }
    }

    // The menu a toolbar or a navigation view holds; Changed is raised when items come or go.
    internal sealed partial class MenuBuilder : Java.Lang.Object, IMenu
    {
        readonly List<MenuItemImpl> items = new List<MenuItemImpl>();
        public event Action Changed;
        public IMenuItem Add(int id, string title) { var i = new MenuItemImpl(id, title); items.Add(i); Changed?.Invoke(); return i; }
        public void Clear() { items.Clear(); Changed?.Invoke(); }
        public int Size() => items.Count;
        public IMenuItem GetItem(int index) => items[index];
        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id);
    }
    internal sealed partial class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        public MenuItemImpl(int id, string title) { ItemId = id; Title = title; }
        public int ItemId { get; }
        public string Title { get; set; }
        public Java.Lang.ICharSequence TitleFormatted => new Text.SpannedString(Title);
        public bool IsChecked { get; private set; }
        public int IconRes { get; private set; }
        public IMenuItem SetChecked(bool check) { IsChecked = check; return this; }
        public IMenuItem SetIcon(int iconRes) { IconRes = iconRes; return this; }
        public override string ToString() => Title;
    }
}
