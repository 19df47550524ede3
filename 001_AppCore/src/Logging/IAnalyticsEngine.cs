/*
 * Analytics sink for completed orders with their basket and restaurant, items added to a basket,
 * screen views, and general events.
 */
using OloApiClient.Entities;

namespace AppCore.Logging
{
    public interface IAnalyticsEngine
    {
        void LogTransaction(OrderStatus order, Basket basket, Restaurant restaurant);
        void LogAddItemToBasket(Basket currentBasket, long productId);

        void LogScreenHit(string name);
        /// <summary>
        /// General events carry a category, action and label, with an optional decimal value that
        /// defaults to null.
        /// </summary>
        void LogEvent(string category, string action, string label, decimal? value = null);
    }
}
