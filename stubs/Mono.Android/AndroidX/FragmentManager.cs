// Stand-in for AndroidX.Fragment.App.FragmentManager and FragmentTransaction: moves fragments through their lifecycle with their host.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Views.Animations;

namespace AndroidX.Fragment.App
{
    public class FragmentManager : Java.Lang.Object
    {
        public const int PopBackStackInclusive = 1;
        readonly FragmentActivity _host;
        internal readonly Fragment Parent;
        internal int State;
        readonly List<Fragment> _added = new List<Fragment>();
        readonly List<Fragment> _active = new List<Fragment>();
        readonly List<FragmentTransaction> _backStack = new List<FragmentTransaction>();
        readonly List<Action> _pending = new List<Action>();
        readonly List<(FragmentLifecycleCallbacks Cb, bool Recursive)> _callbacks = new List<(FragmentLifecycleCallbacks, bool)>();
        bool _executing, _posted;
        int _nextIndex;

        internal FragmentManager(FragmentActivity host) { _host = host; }
        internal FragmentManager(Fragment parent) { Parent = parent; }
        FragmentActivity Host => _host ?? Parent.Activity;

        public interface IBackStackEntry { int Id { get; } string Name { get; } }

        public event EventHandler BackStackChanged;

        public int BackStackEntryCount => _backStack.Count;
        public IList<Fragment> Fragments => _added.ToList();
        internal bool IsAdded(Fragment f) => _added.Contains(f);

        public FragmentTransaction BeginTransaction() => new BackStackRecord(this);
        public Fragment FindFragmentByTag(string tag) => tag == null ? null : _added.LastOrDefault(f => f.Tag == tag) ?? _active.LastOrDefault(f => f.Tag == tag);

        public void RegisterFragmentLifecycleCallbacks(FragmentLifecycleCallbacks cb, bool recursive) => _callbacks.Add((cb, recursive));
        public void UnregisterFragmentLifecycleCallbacks(FragmentLifecycleCallbacks cb) => _callbacks.RemoveAll(c => c.Cb == cb);

        public abstract class FragmentLifecycleCallbacks : Java.Lang.Object
        {
            public virtual void OnFragmentAttached(FragmentManager fm, Fragment f, Context context) { }
            public virtual void OnFragmentCreated(FragmentManager fm, Fragment f, Bundle savedInstanceState) { }
            public virtual void OnFragmentViewCreated(FragmentManager fm, Fragment f, Android.Views.View v, Bundle savedInstanceState) { }
            public virtual void OnFragmentStarted(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentResumed(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentPaused(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentStopped(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentViewDestroyed(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentDestroyed(FragmentManager fm, Fragment f) { }
            public virtual void OnFragmentDetached(FragmentManager fm, Fragment f) { }
        }

        void Notify(Action<FragmentLifecycleCallbacks> a)
        {
            foreach (var c in _callbacks.ToList()) a(c.Cb);
            for (var p = Parent; p?.FragmentManager != null; p = p.FragmentManager.Parent)
                foreach (var c in p.FragmentManager._callbacks.Where(c => c.Recursive).ToList()) a(c.Cb);
        }

        // Pending work runs on the main thread, as Android does; ExecutePendingTransactions runs it now.
        internal void Enqueue(Action a)
        {
            _pending.Add(a);
            if (_posted) return;
            _posted = true;
            Looper.MainLooper.Post(() => { _posted = false; ExecutePendingTransactions(); }, 0);
        }

        public bool ExecutePendingTransactions()
        {
            // A nested call returns false and does nothing. AndroidX throws IllegalStateException
            // when transactions are executed while they are already executing.
            if (_executing) return false;
            bool any = false;
            _executing = true;
            try
            {
                while (_pending.Count > 0)
                {
                    var a = _pending[0];
                    _pending.RemoveAt(0);
                    a();
                    any = true;
                }
            }
            finally { _executing = false; }
            return any;
        }

        public void PopBackStack() => Enqueue(() => Pop(null, 0));
        public void PopBackStack(string name, int flags) => Enqueue(() => Pop(name, flags));
        public bool PopBackStackImmediate() { ExecutePendingTransactions(); return Pop(null, 0); }

        bool Pop(string name, int flags)
        {
            int keep;
            // With a null name the flags are ignored and exactly one entry is popped, whereas
            // AndroidX with PopBackStackInclusive and no name pops the whole stack. With a name
            // and the inclusive flag, only the last entry of that name goes, while AndroidX also
            // pops the entries of the same name directly below it.
            if (name == null) keep = _backStack.Count - 1;
            else
            {
                int i = _backStack.FindLastIndex(r => r.Name == name);
                if (i < 0) return false;
                keep = (flags & PopBackStackInclusive) != 0 ? i : i + 1;
            }
            if (keep < 0 || keep >= _backStack.Count) return false;
            while (_backStack.Count > keep)
            {
                var r = _backStack[_backStack.Count - 1];
                _backStack.RemoveAt(_backStack.Count - 1);
                ((BackStackRecord)r).Run(pop: true);
            }
            RaiseBackStackChanged();
            return true;
        }

        internal void Commit(BackStackRecord r)
        {
            // As on Android, the entry is on the back stack while its operations run; listeners hear of it after.
            if (r.AddedToBackStack) { _backStack.Add(r); r.Index = _nextIndex++; }
            r.Run(pop: false);
            if (r.AddedToBackStack) RaiseBackStackChanged();
        }

        void RaiseBackStackChanged()
        {
            BackStackChanged?.Invoke(this, EventArgs.Empty);
        }

        internal void AddFragment(Fragment f)
        {
            if (f.FragmentManager != null && f.FragmentManager != this) throw new InvalidOperationException($"Fragment {f} is already added to another FragmentManager");
            // Adding a fragment that is already added is accepted silently here; AndroidX throws
            // IllegalStateException for it.
            if (!_added.Contains(f)) _added.Add(f);
            if (!_active.Contains(f)) _active.Add(f);
            f.FragmentManager = this;
            MoveToState(f, State, true);
            if (f.HasOptionsMenu) Host?.InvalidateOptionsMenu();
        }

        internal void RemoveFragment(Fragment f, bool keepOnBackStack)
        {
            if (!_added.Remove(f)) return;
            if (!keepOnBackStack) _active.Remove(f);
            MoveToState(f, keepOnBackStack ? Math.Min(State, Fragment.Created) : Fragment.Initializing, true);
            if (f.HasOptionsMenu) Host?.InvalidateOptionsMenu();
        }

        internal void DispatchState(int state)
        {
            State = state;
            foreach (var f in _active.ToList())
                MoveToState(f, _added.Contains(f) ? state : Math.Min(state, Fragment.Created), false);
        }

        void MoveToState(Fragment f, int target, bool animate)
        {
            if (f.State < target)
            {
                if (f.State < Fragment.Created)
                {
                    f.Activity = Host;
                    f.FragmentManager = this;
                    f.OnAttach(Host);
                    Notify(c => c.OnFragmentAttached(this, f, Host));
                    // A null bundle is always passed here and to the view callbacks, because this
                    // stub saves and restores no fragment state.
                    f.OnCreate(null);
                    f.State = Fragment.Created;
                    Notify(c => c.OnFragmentCreated(this, f, null));
                    f.ChildOrNull?.DispatchState(Fragment.Created);
                }
                if (f.State < Fragment.ViewCreated && target >= Fragment.ViewCreated)
                {
                    ViewGroup container = null;
                    if (f.ContainerId != 0)
                        container = (Parent != null ? Parent.View?.FindViewById(f.ContainerId) : Host.FindViewById(f.ContainerId)) as ViewGroup
                                    ?? throw new ArgumentException($"No view found for id 0x{f.ContainerId:x} for fragment {f}");
                    var view = f.PerformCreateView(container);
                    f.View = view;
                    if (view != null)
                    {
                        if (container != null) container.AddView(view);
                        f.OnViewCreated(view, null);
                        Notify(c => c.OnFragmentViewCreated(this, f, view, null));
                        if (animate) Animate(f, true);
                    }
                    f.OnActivityCreated(null);
                    f.State = Fragment.ViewCreated;
                    f.ChildOrNull?.DispatchState(Fragment.ViewCreated);
                }
                if (f.State < Fragment.Started && target >= Fragment.Started)
                {
                    f.OnStart();
                    f.State = Fragment.Started;
                    f.AfterStart();
                    Notify(c => c.OnFragmentStarted(this, f));
                    f.ChildOrNull?.DispatchState(Fragment.Started);
                }
                if (f.State < Fragment.Resumed && target >= Fragment.Resumed)
                {
                    f.OnResume();
                    f.State = Fragment.Resumed;
                    Notify(c => c.OnFragmentResumed(this, f));
                    f.ChildOrNull?.DispatchState(Fragment.Resumed);
                }
            }
            else if (f.State > target)
            {
                if (f.State > Fragment.Started && target <= Fragment.Started)
                {
                    f.ChildOrNull?.DispatchState(Fragment.Started);
                    f.OnPause();
                    f.State = Fragment.Started;
                    Notify(c => c.OnFragmentPaused(this, f));
                }
                if (f.State > Fragment.ViewCreated && target <= Fragment.ViewCreated)
                {
                    f.ChildOrNull?.DispatchState(Fragment.ViewCreated);
                    f.BeforeStop();
                    f.OnStop();
                    f.State = Fragment.ViewCreated;
                    Notify(c => c.OnFragmentStopped(this, f));
                }
                if (f.State > Fragment.Created && target <= Fragment.Created)
                {
                    f.ChildOrNull?.DispatchState(Fragment.Created);
                    // The view is removed right after its exit animation starts. AndroidX keeps
                    // the view in its container until the exit animation ends.
                    if (animate && f.View != null) Animate(f, false);
                    f.BeforeDestroyView();
                    f.OnDestroyView();
                    var view = f.View;
                    (view?.Parent as ViewGroup)?.RemoveView(view);
                    f.View = null;
                    f.State = Fragment.Created;
                    Notify(c => c.OnFragmentViewDestroyed(this, f));
                }
                if (f.State > Fragment.Initializing && target <= Fragment.Initializing)
                {
                    f.ChildOrNull?.DispatchState(Fragment.Initializing);
                    f.OnDestroy();
                    f.State = Fragment.Initializing;
                    Notify(c => c.OnFragmentDestroyed(this, f));
                    f.OnDetach();
                    Notify(c => c.OnFragmentDetached(this, f));
                    if (!_active.Contains(f)) { f.Activity = null; f.FragmentManager = null; }
                }
            }
        }

        void Animate(Fragment f, bool enter)
        {
            // The transit and animation arguments are always 0, since no transaction here carries
            // a transition or custom animation resource as AndroidX's do.
            var a = f.OnCreateAnimation(0, enter, 0);
            if (a != null) f.View?.StartAnimation(a);
        }

        // Options menus of the added fragments (and their children).
        internal void CreateMenus(IMenu menu, MenuInflater inflater)
        {
            foreach (var f in _added.ToList())
            {
                if (f.HasOptionsMenu) { f.OnCreateOptionsMenu(menu, inflater); f.OnPrepareOptionsMenu(menu); }
                f.ChildOrNull?.CreateMenus(menu, inflater);
            }
        }

        internal bool OptionsItemSelected(IMenuItem item) =>
            _added.ToList().Any(f => (f.HasOptionsMenu && f.OnOptionsItemSelected(item)) || (f.ChildOrNull?.OptionsItemSelected(item) ?? false));
    }

    public abstract class FragmentTransaction : Java.Lang.Object, FragmentManager.IBackStackEntry
    {
        internal enum Cmd { Add, Replace, Remove }
        internal sealed class Op
        {
            public Cmd Cmd; public Fragment Fragment;
            public List<Fragment> Replaced = new List<Fragment>();
        }

        internal readonly List<Op> Ops = new List<Op>();
        bool _committed;
        internal bool AddedToBackStack;
        internal int Index = -1;
        public string Name { get; private set; }
        public int Id => Index;

        FragmentTransaction Do(Cmd cmd, Fragment f, int containerId = 0, string tag = null)
        {
            if (cmd == Cmd.Add || cmd == Cmd.Replace)
            {
                // A new tag or container id simply overwrites the old one. AndroidX throws when a
                // fragment that already has a tag or container id is given a different one.
                if (tag != null) f.Tag = tag;
                if (containerId != 0) f.ContainerId = containerId;
                else if (cmd == Cmd.Replace) throw new ArgumentException("Must use non-zero containerViewId");
            }
            Ops.Add(new Op { Cmd = cmd, Fragment = f });
            return this;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Do(Cmd.Add, fragment, containerViewId, tag);
        public FragmentTransaction Add(Fragment fragment, string tag) => Do(Cmd.Add, fragment, 0, tag);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Do(Cmd.Replace, fragment, containerViewId);
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) => Do(Cmd.Replace, fragment, containerViewId, tag);
        public FragmentTransaction Remove(Fragment fragment) => Do(Cmd.Remove, fragment);
        public FragmentTransaction AddToBackStack(string name) { AddedToBackStack = true; Name = name; return this; }

        internal abstract FragmentManager Manager { get; }

        public int Commit() => CommitInternal();
        /// <summary>
        /// This behaves exactly like Commit: with no saved-state tracking, Commit never throws for
        /// state loss as it does in AndroidX.
        /// </summary>
        public int CommitAllowingStateLoss() => CommitInternal();

        int CommitInternal()
        {
            Check();
            var m = Manager;
            m.Enqueue(() => m.Commit((BackStackRecord)this));
            // The return value is the back stack size before this record is pushed, not the
            // record's own index (Id is set only when it runs). AndroidX returns the entry's id.
            // For example, with two entries queued but not yet run, both commits return the same
            // count.
            return AddedToBackStack ? m.BackStackEntryCount : -1;
        }

        void Check()
        {
            if (_committed) throw new InvalidOperationException("commit already called");
            _committed = true;
        }
    }

    sealed class BackStackRecord : FragmentTransaction
    {
        readonly FragmentManager _fm;
        internal BackStackRecord(FragmentManager fm) { _fm = fm; }
        internal override FragmentManager Manager => _fm;

        internal void Run(bool pop)
        {
            if (!pop)
                foreach (var op in Ops)
                    switch (op.Cmd)
                    {
                        case Cmd.Add: _fm.AddFragment(op.Fragment); break;
                        case Cmd.Replace:
                            op.Replaced.Clear();
                            foreach (var old in _fm.Fragments.Where(x => x.ContainerId == op.Fragment.ContainerId && x != op.Fragment))
                            {
                                op.Replaced.Add(old);
                                _fm.RemoveFragment(old, AddedToBackStack);
                            }
                            _fm.AddFragment(op.Fragment);
                            break;
                        case Cmd.Remove: _fm.RemoveFragment(op.Fragment, AddedToBackStack); break;
                    }
            else
                foreach (var op in Enumerable.Reverse(Ops))
                    switch (op.Cmd)
                    {
                        case Cmd.Add: _fm.RemoveFragment(op.Fragment, false); break;
                        case Cmd.Replace:
                            _fm.RemoveFragment(op.Fragment, false);
                            foreach (var old in op.Replaced) _fm.AddFragment(old);
                            break;
                        case Cmd.Remove: _fm.AddFragment(op.Fragment); break;
                    }
        }
    }
}
