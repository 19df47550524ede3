namespace AppCore.Instrumentation.Metrics
{
    /// <summary>
    /// A named measurement of how long something took.
    /// </summary>
    public abstract class TimedMetricBase
    {
        public abstract string Name { get; }
    }
}
