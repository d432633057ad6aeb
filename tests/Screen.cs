// Test helpers: a fresh device for each test, and reading the screen.
using System.Collections.Generic;
using System.Linq;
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
        /// <summary>Starts the program from its launcher on a freshly reset device.</summary>
        public static Activity Start()
        {
            Host.Reset();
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
