// Stand-in for MvvmCross's main-thread dispatcher abstraction (MvvmCross.Platform.Core).
using System;

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    public static class MvxMainThread
    {
        // Runs the action through the registered dispatcher, or inline when none is registered.
        public static void Run(Action action)
        {
            if (Mvx.TryResolve<IMvxMainThreadDispatcher>(out var dispatcher)) dispatcher.RequestMainThreadAction(action, false);
            else action();
        }
    }
}
