/*
 * Analytics engine that also takes more engines added through AddAnalayticsEngine.
 */
using OloApiClient.Entities;

namespace AppCore.Logging
{
    public interface IAnalyticsDispatcher : IAnalyticsEngine
    {
        void AddAnalayticsEngine(IAnalyticsEngine engine);
    }
}
