/*
 * Begin and end calls bracket a metric, with success passed at the end; an HTTP message handler
 * can also be set.
 */
using System.Net.Http;

namespace AppCore.Instrumentation
{
    public interface IInstrumentService
    {
        void BeginRecordingMetric();
        void EndRecordingMetric(bool success);
        void SetMessageHandler(HttpMessageHandler handler);
    }
}
