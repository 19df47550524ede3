/*
 * Stack trace abstraction: the number of frames, plus access to each frame by index.
 */
namespace AppCore.Instrumentation.Diagnostics
{
    public interface IStackTrace
    {
        int FrameCount { get; }

        IStackFrame GetFrame(int index);
    }
}
