// Stand-in for the Android device: it does the host's part and no more. It creates the app's MainLauncher
// activity, pumps the UI queue until the app is idle, applies the taps named on the command line and prints
// the top activity's view tree.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Device
{
    public static class Phone
    {
        /// <summary>Starts the activity marked MainLauncher and lets it settle.</summary>
        public static Activity Launch()
        {
            SocketFeed.Replacement.Register();
            var launcher = typeof(bridarex.HomeWindow).Assembly.GetTypes()
                .First(t => (Attribute.GetCustomAttribute(t, typeof(ActivityAttribute)) as ActivityAttribute)?.MainLauncher == true);
            Host.Start(launcher, null);
            Settle();
            return Host.TopActivity;
        }

        /// <summary>Pumps the UI queue until nothing new is posted for <paramref name="quietMs"/> (background work posts back).</summary>
        public static void Settle(int quietMs = 800)
        {
            // A screen that keeps posting (a countdown, a poll) is never quiet: after 10 s it counts as settled.
            var quiet = DateTime.UtcNow.AddMilliseconds(quietMs);
            var limit = DateTime.UtcNow.AddSeconds(10);
            while (DateTime.UtcNow < quiet && DateTime.UtcNow < limit)
            {
                if (Host.RunOne()) { Host.PumpUntilIdle(); quiet = DateTime.UtcNow.AddMilliseconds(quietMs); }
                else Thread.Sleep(20);
            }
        }

        /// <summary>The screen: the top activity's window, or the newest dialog shown over it.</summary>
        public static View Screen => Host.Dialogs.LastOrDefault(d => d.IsShowing)?.Window?.DecorView ?? Host.TopActivity?.Window.DecorView;

        /// <summary>The shown view with this id name; "name:N" is the N-th of them (from 0) in the tree, e.g. a list row.</summary>
        public static View Find(string idName)
        {
            var parts = idName.Split(':');
            int id = ResourceTable.Id("id", parts[0]);
            return id == 0 ? null : Shown(Screen).Where(v => v.Id == id).ElementAtOrDefault(parts.Length > 1 ? int.Parse(parts[1]) : 0);
        }

        static System.Collections.Generic.IEnumerable<View> Shown(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible) yield break;
            yield return view;
            if (view is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++)
                    foreach (var v in Shown(g.GetChildAt(i))) yield return v;
        }

        static EditText typedLast;

        /// <summary>Taps the view with this id name ("back" presses the back key, "name/N" its N-th child, "long:name" holds it),
        /// types into it ("name=text"; "enter" then presses the keyboard's action key in that field), then lets the app settle.</summary>
        public static void Tap(string idName)
        {
            if (idName == "back") Host.TopActivity.OnBackPressed();
            else if (idName.StartsWith("long:")) { if (Find(idName.Substring(5))?.PerformLongClick() != true) throw new ArgumentException("nothing holds " + idName); }
            else if (idName == "enter") typedLast?.OnEditorAction(Android.Views.InputMethods.ImeAction.Done);
            // "name=text" replaces the field's text as the keyboard does, so its text-change listeners fire.
            else if (idName.IndexOf('=') is int at and > 0)
            {
                typedLast = Find(idName.Substring(0, at)) as EditText ?? throw new ArgumentException("no text field " + idName.Substring(0, at) + " on the screen");
                typedLast.Text = idName.Substring(at + 1);
            }
            // "name/N" taps the N-th child of that view, e.g. a tab of a TabLayout (tabs have no ids).
            else if (idName.Split('/') is [var parent, var n] && Find(parent) is ViewGroup g && g.GetChildAt(int.Parse(n)) is View c) c.PerformClick();
            else if (Find(idName) is View v)
            {
                // A touch goes to the innermost view that handles clicks: a row's text taps the row.
                while (!v.PerformClick() && v is not CompoundButton && v.Parent is View p) v = p;
            }
            else throw new ArgumentException("no view with id " + idName + " on the screen");
            Settle();
        }

        public static void Print(TextWriter output, View view = null, int depth = 0)
        {
            view ??= Screen;
            if (view == null) return;
            string id = view.Id > 0 ? ResourceTable.Name(view.Id) : null;
            string text = (view as TextView)?.Text;
            output.WriteLine(new string(' ', depth * 2) + view.GetType().Name + (id != null ? " #" + id : "")
                + (view.Visibility != ViewStates.Visible ? " [" + view.Visibility.ToString().ToLowerInvariant() + "]" : "")
                + (string.IsNullOrEmpty(text) ? "" : " \"" + text.Replace("\n", "\\n") + "\""));
            if (view is ViewGroup g)
                for (int i = 0; i < g.ChildCount; i++) Print(output, g.GetChildAt(i), depth + 1);
        }

        public static void Main(string[] taps)
        {
            Launch();
            // A user looks at each screen for 2 s before the next step, so short delayed work (a progress spinner) ends.
            foreach (var tap in taps) { Tap(tap); Host.Advance(TimeSpan.FromSeconds(2)); Settle(); }
            Console.WriteLine(Host.TopActivity?.GetType().Name);
            Print(Console.Out);
        }
    }
}
