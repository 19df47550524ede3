/*
 * Disposable sink that logs timed metrics based on TimedMetricBase.
 */
using System;
using AppCore.Instrumentation.Metrics;

namespace AppCore.Instrumentation
{
    public interface IMetricService : IDisposable
    {
        void Log(TimedMetricBase timedMetric);
    }
}
