/*
 * Supplies a stack trace through the IStackTrace abstraction.
 */
namespace AppCore.Instrumentation.Diagnostics
{
    public interface IStackTraceProvider
    {
        IStackTrace GetStackTrace();
    }
}
