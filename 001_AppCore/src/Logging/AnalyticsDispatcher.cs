/*
 * Sends each analytics call to every registered engine in the shared list. An engine added later
 * only receives events logged after it was added.
 */
using System.Collections.Generic;
using OloApiClient.Entities;

namespace AppCore.Logging
{
    /// <summary>
    /// Forwards every event to each engine added, in the order they were added.
    /// </summary>
    public class AnalyticsDispatcher : IAnalyticsDispatcher
    {
        private readonly List<IAnalyticsEngine> _engines = new List<IAnalyticsEngine>();

        public void AddAnalayticsEngine(IAnalyticsEngine engine)
        {
            // Null engines and engines already in the list are skipped, so no engine gets the same
            // event twice.
            if (engine != null && !_engines.Contains(engine))
                _engines.Add(engine);
        }

        public void LogTransaction(OrderStatus order, Basket basket, Restaurant restaurant)
        {
            // List.ForEach stops at the first exception, so if one engine throws, the engines
            // after it miss that event.
            _engines.ForEach(engine => engine.LogTransaction(order, basket, restaurant));
        }

        public void LogAddItemToBasket(Basket currentBasket, long productId)
        {
            _engines.ForEach(engine => engine.LogAddItemToBasket(currentBasket, productId));
        }

        public void LogScreenHit(string name)
        {
            _engines.ForEach(engine => engine.LogScreenHit(name));
        }

        public void LogEvent(string category, string action, string label, decimal? value = null)
        {
            _engines.ForEach(engine => engine.LogEvent(category, action, label, value));
        }
    }
}
