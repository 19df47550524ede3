using System;
using System.Diagnostics;

namespace AppCore.Instrumentation.Metrics
{
    /// <summary>
    /// A named measurement of how long something took, timed from Start to Stop.
    /// </summary>
    public abstract class TimedMetricBase
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public abstract string Name { get; }

        public TimeSpan Elapsed => _stopwatch.Elapsed;

        public void Start() => _stopwatch.Restart();

        public void Stop() => _stopwatch.Stop();
    }
}
