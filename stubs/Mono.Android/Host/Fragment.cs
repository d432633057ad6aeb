// Stand-in for AndroidX.Fragment.App: fragments with their lifecycle, the fragment manager and its transactions,
// FragmentActivity; and AndroidX.Lifecycle.Lifecycle that the pager adapters take.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace AndroidX.Fragment.App
{
    public partial class Fragment
    {
        // 0 none, 1 created (view made), 2 started, 3 resumed
        internal int State;
        internal int ContainerId;
        internal FragmentManager Manager;
        FragmentManager child;
        readonly AndroidX.Lifecycle.Lifecycle.Owned lifecycle;

        public Fragment() { lifecycle = new AndroidX.Lifecycle.Lifecycle.Owned(() => State); }

        public FragmentActivity Activity => Manager?.HostActivity;
        public Context Context => Activity;
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public bool IsAdded => Manager != null && State > 0;
        public Resources Resources => RequireContext().Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context);
        public AndroidX.Lifecycle.Lifecycle Lifecycle => lifecycle;
        public FragmentManager FragmentManager => Manager;
        public FragmentManager ChildFragmentManager => child ??= new FragmentManager(this);

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached.");
        public Context RequireContext() => Context ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached.");
        public string GetString(int resId) => Resources.GetString(resId);

        public void StartActivity(Intent intent) => Android.App.Activity.Launch(RequireActivity(), intent, -1, null);
        public void StartActivityForResult(Intent intent, int requestCode) => Android.App.Activity.Launch(RequireActivity(), intent, requestCode, this);

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnActivityResult(int requestCode, int resultCode, Intent data) => OnActivityResult(requestCode, (Result)resultCode, data);
        public virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        /// <summary>Moves the fragment (and its children) up or down to a state, calling the callbacks on the way.</summary>
        internal void MoveTo(int target, ViewGroup container)
        {
            while (State < target)
            {
                switch (State)
                {
                    case 0:
                        State = 1;
                        // The saved state passed to the callbacks is always null in this stub.
                        View = OnCreateView(LayoutInflater.From(Context), container, null);
                        if (View != null)
                        {
                            container?.AddView(View);
                            OnViewCreated(View, null);
                        }
                        break;
                    case 1: State = 2; OnStart(); break;
                    case 2: State = 3; OnResume(); break;
                }
                child?.MoveAll(State);
            }
            while (State > target)
            {
                child?.MoveAll(State - 1);
                switch (State)
                {
                    case 3: State = 2; OnPause(); break;
                    case 2: State = 1; OnStop(); break;
                    case 1:
                        State = 0;
                        if (View != null) OnDestroyView();
                        if (View?.Parent is ViewGroup parent) parent.RemoveView(View);
                        View = null;
                        OnDestroy();
                        break;
                }
            }
        }
    }

    /// <summary>Keeps the fragments of an activity (or of a parent fragment) and runs transactions on them.</summary>
    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity activity;
        internal readonly Fragment ParentFragment;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();

        internal FragmentManager(FragmentActivity activity) { this.activity = activity; }
        internal FragmentManager(Fragment parent) { ParentFragment = parent; }

        internal FragmentActivity HostActivity => activity ?? ParentFragment?.Activity;
        int HostState => ParentFragment?.State ?? activity.LifeState;

        public IList<Fragment> Fragments => added.ToList();

        public Fragment FindFragmentById(int id) => added.LastOrDefault(f => f.ContainerId == id);
        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal ViewGroup Container(int id)
        {
            if (id == 0) return null;
            var root = ParentFragment != null ? ParentFragment.View : HostActivity?.Window.DecorView;
            return root?.FindViewById(id) as ViewGroup;
        }


        internal void MoveAll(int state) { foreach (var f in added.ToList()) f.MoveTo(state, Container(f.ContainerId)); }

        internal void DoAdd(Fragment f, int containerId, string tag)
        {
            f.Manager = this; f.ContainerId = containerId; if (tag != null) f.Tag = tag;
            if (!added.Contains(f)) added.Add(f);
            f.MoveTo(HostState, Container(containerId));
        }

        internal void DoRemove(Fragment f)
        {
            if (f == null || !added.Remove(f)) return;
            f.MoveTo(0, null);
        }

        internal void Record(FragmentTransaction t) => backStack.Add(t);

        internal bool PopBackStackImmediate()
        {
            if (backStack.Count == 0) return false;
            var t = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            t.Reverse();
            return true;
        }

    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(char Op, Fragment Fragment, int ContainerId, string Tag)> ops = new List<(char, Fragment, int, string)>();
        readonly List<(char Op, Fragment Fragment, int ContainerId, string Tag)> done = new List<(char, Fragment, int, string)>();
        bool toBackStack, committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Add(int containerViewId, Fragment fragment) => Add(containerViewId, fragment, null);
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { ops.Add(('a', fragment, containerViewId, tag)); return this; }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { ops.Add(('r', fragment, containerViewId, tag)); return this; }
        public FragmentTransaction Remove(Fragment fragment) { ops.Add(('d', fragment, 0, null)); return this; }
        /// <summary>
        /// The name is ignored in this stub.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; return this; }
        /// <summary>
        /// Animations are ignored in this stub: the arguments are dropped and nothing is animated.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;

        /// <summary>
        /// In this stub the result is always 0, unlike Android, which returns the back stack entry
        /// id, or a negative number when the transaction is not added to the back stack.
        /// </summary>
        public int CommitAllowingStateLoss() { Android.App.Host.Post(Run); return 0; }
        public void CommitNowAllowingStateLoss() => Run();

        void Run()
        {
            // A second commit is silently ignored here, unlike Android, which throws an
            // IllegalStateException.
            if (committed) return;
            committed = true;
            foreach (var (op, f, id, tag) in ops)
            {
                switch (op)
                {
                    case 'a': manager.DoAdd(f, id, tag); done.Add(('a', f, id, tag)); break;
                    case 'r':
                        foreach (var old in manager.Fragments.Where(x => x.ContainerId == id && x != f))
                        {
                            done.Add(('d', old, old.ContainerId, old.Tag));
                            manager.DoRemove(old);
                        }
                        manager.DoAdd(f, id, tag); done.Add(('a', f, id, tag)); break;
                    case 'd': if (f != null) done.Add(('d', f, f.ContainerId, f.Tag)); manager.DoRemove(f); break;
                }
            }
            if (toBackStack) manager.Record(this);
        }

        /// <summary>Undoes the transaction (back stack pop).</summary>
        internal void Reverse()
        {
            for (int i = done.Count - 1; i >= 0; i--)
            {
                var (op, f, id, tag) = done[i];
                switch (op)
                {
                    case 'a': manager.DoRemove(f); break;
                    case 'd': manager.DoAdd(f, id, tag); break;
                }
            }
        }
    }

    public partial class FragmentActivity
    {
        FragmentManager fragments;
        public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this);

        internal override void LifeChanged() => fragments?.MoveAll(LifeState);

        public override void OnBackPressed()
        {
            if (fragments != null && fragments.PopBackStackImmediate()) return;
            base.OnBackPressed();
        }
    }
}

namespace AndroidX.Core.App
{
    public partial class ComponentActivity
    {
        AndroidX.Lifecycle.Lifecycle lifecycle;
        public AndroidX.Lifecycle.Lifecycle Lifecycle => lifecycle ??= new AndroidX.Lifecycle.Lifecycle.Owned(() => LifeState);
    }
}

namespace AndroidX.Lifecycle
{
    public abstract partial class Lifecycle : Java.Lang.Object
    {
        internal sealed class Owned : Lifecycle
        {
            readonly Func<int> state;
            public Owned(Func<int> state) { this.state = state; }
            /// <summary>
            /// This stub never reports Destroyed: state 0 maps to Initialized, even after the
            /// fragment has been torn down.
            /// </summary>
            public override State CurrentState => state() switch { 0 => State.Initialized, 1 => State.Created, 2 => State.Started, _ => State.Resumed };
        }

        public abstract State CurrentState { get; }

        public sealed partial class State : Java.Lang.Object
        {
            readonly int order;
            State(int order) { this.order = order; }
            public static readonly State Destroyed = new State(0), Initialized = new State(1), Created = new State(2), Started = new State(3), Resumed = new State(4);
            public bool IsAtLeast(State state) => order >= state.order;
        }
    }
}
