/*
 * Wraps System.Diagnostics stack traces behind the instrumentation interfaces: the provider
 * captures a trace, StackTraceAdapter exposes its frame count and frames, and each frame is
 * wrapped in StackFrameAdapter to expose its method.
 */
using System.Diagnostics;
using AppCore.Instrumentation.Diagnostics;
using IStackFrame = AppCore.Instrumentation.Diagnostics.IStackFrame;
using IStackTrace = AppCore.Instrumentation.Diagnostics.IStackTrace;

namespace AppCoreUI.Shared
{
    public class StackTraceProvider : IStackTraceProvider
    {
        public IStackTrace GetStackTrace()
        {
            // Captured here, so frame 0 is GetStackTrace itself, not its caller.
            return new StackTraceAdapter(new StackTrace());
        }
    }

    public class StackTraceAdapter : IStackTrace
    {
        private readonly StackTrace _stackTrace;

        public StackTraceAdapter(StackTrace stackTrace)
        {
            _stackTrace = stackTrace;
        }

        public int FrameCount => _stackTrace.FrameCount;

        public IStackFrame GetFrame(int index)
        {
            // A new wrapper is made per call; nothing is cached.
            return new StackFrameAdapter(_stackTrace.GetFrame(index));
        }
    }

    public class StackFrameAdapter : IStackFrame
    {
        private readonly StackFrame _frame;

        public StackFrameAdapter(StackFrame frame)
        {
            _frame = frame;
        }

        public System.Reflection.MethodBase GetMethod()
        {
            return _frame.GetMethod();
        }
    }
}
