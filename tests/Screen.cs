// Test helpers: a fresh device for each test, and reading the screen.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Views;
using Android.Widget;
using Device;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Screen
    {
        // The app's static fields as a new process has them: a test starts as after a restart of the app.
        static readonly (FieldInfo Field, object Value)[] fresh = typeof(bridarex.HomeWindow).Assembly.GetTypes()
            .Where(t => !t.ContainsGenericParameters)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            .Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToArray();

        /// <summary>Starts the program from its launcher on a freshly reset device (set to a locale, if given).</summary>
        public static Activity Start(string locale = null)
        {
            Host.Reset();
            if (locale != null) Java.Util.Locale.Default = new Java.Util.Locale(locale);
            foreach (var (field, value) in fresh) field.SetValue(null, value);
            return Phone.Launch();
        }

        public static IEnumerable<View> All(View root = null)
        {
            root ??= Phone.Screen;
            yield return root;
            if (root is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var v in All(g.GetChildAt(i))) yield return v;
        }

        /// <summary>The texts of the visible text views with this id name.</summary>
        public static List<string> Texts(string idName)
        {
            int id = Android.Runtime.ResourceTable.Id("id", idName);
            return All().OfType<TextView>().Where(t => t.Id == id && t.IsShown).Select(t => t.Text).ToList();
        }
    }
}
