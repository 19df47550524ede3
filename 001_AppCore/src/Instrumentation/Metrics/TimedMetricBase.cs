namespace AppCore.Instrumentation.Metrics
{
    /// <summary>
    /// A measurement of how long something took.
    /// </summary>
    public abstract class TimedMetricBase
    {
    }
}
