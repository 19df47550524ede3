/*
 * Stack frame abstraction that exposes the reflected method of the frame.
 */
using System.Reflection;

namespace AppCore.Instrumentation.Diagnostics
{
    public interface IStackFrame
    {
        MethodBase GetMethod();
    }
}
