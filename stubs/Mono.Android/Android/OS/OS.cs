// Stand-in for Android.OS: bundles, build information, the main looper and handlers.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _map = new Dictionary<string, object>();
        public Bundle() { }
        public ICollection<string> KeySet() => new List<string>(_map.Keys);
        public object Get(string key) => _map.TryGetValue(key, out var v) ? v : null;
        public void PutString(string key, string value) => _map[key] = value;
        public string GetString(string key) => Get(key) as string;
        public void PutStringArray(string key, string[] value) => _map[key] = value;
        public string[] GetStringArray(string key) => Get(key) as string[];
        public void PutLong(string key, long value) => _map[key] = value;
        public long GetLong(string key, long defaultValue) => Get(key) is long l ? l : defaultValue;
        public void PutInt(string key, int value) => _map[key] = value;
        public int GetInt(string key, int defaultValue = 0) => Get(key) is int i ? i : defaultValue;
    }

    public enum BuildVersionCodes
    {
        O = 26
    }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)Android.Emulation.Device.SdkInt;
        }
    }

    public sealed class Message : Java.Lang.Object
    {
    }

    /// <summary>The message queue of a thread; only the main thread has one here.</summary>
    public sealed class Looper : Java.Lang.Object
    {
        static Looper _main;
        static readonly object MainGate = new object();
        readonly Thread _thread;
        readonly object _gate = new object();
        readonly SortedDictionary<(long Due, long Seq), Action> _queue = new SortedDictionary<(long, long), Action>();
        long _seq;

        Looper(Thread thread) { _thread = thread; }

        /// <summary>Bound to the first thread that asks for it (the host's thread).</summary>
        public static Looper MainLooper
        {
            get
            {
                lock (MainGate)
                {
                    if (_main == null)
                    {
                        _main = new Looper(Thread.CurrentThread);
                        SynchronizationContext.SetSynchronizationContext(new LooperSynchronizationContext(_main));
                    }
                    return _main;
                }
            }
        }

        /// <summary>Binds the main looper to the calling thread anew (a host or test starting over).</summary>
        internal static void ResetMain() { lock (MainGate) _main = null; var _ = MainLooper; }

        public static Looper MyLooper() => MainLooper.IsCurrentThread ? MainLooper : null;
        public bool IsCurrentThread => Thread.CurrentThread == _thread;

        internal static long Now => Environment.TickCount64;

        internal void Post(Action action, long delayMillis)
        {
            lock (_gate)
            {
                _queue.Add((Now + Math.Max(0, delayMillis), ++_seq), action);
                Monitor.PulseAll(_gate);
            }
        }

        internal bool RunOne()
        {
            Action action = null;
            lock (_gate)
            {
                foreach (var kv in _queue)
                {
                    if (kv.Key.Due <= Now) { action = kv.Value; _queue.Remove(kv.Key); }
                    break;
                }
            }
            if (action == null) return false;
            action();
            return true;
        }

        /// <summary>Waits until a message is due or the time is up.</summary>
        internal void Wait(long until)
        {
            lock (_gate)
            {
                long next = until;
                foreach (var kv in _queue) { next = Math.Min(next, kv.Key.Due); break; }
                var wait = next - Now;
                if (wait > 0) Monitor.Wait(_gate, (int)Math.Min(wait, int.MaxValue));
            }
        }
    }

    internal sealed class LooperSynchronizationContext : SynchronizationContext
    {
        readonly Looper _looper;
        public LooperSynchronizationContext(Looper looper) { _looper = looper; }
        public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state), 0);
        public override void Send(SendOrPostCallback d, object state)
        {
            if (_looper.IsCurrentThread) { d(state); return; }
            using (var done = new ManualResetEventSlim())
            {
                _looper.Post(() => { try { d(state); } finally { done.Set(); } }, 0);
                done.Wait();
            }
        }
        public override SynchronizationContext CreateCopy() => this;
    }

    public class Handler : Java.Lang.Object
    {
        public Handler(Looper looper) { Looper = looper; }
        public Looper Looper { get; }
        public bool Post(Action action) { Looper.Post(action, 0); return true; }
    }
}
