using AppCore.Data.Entities;
using AppCore.Data.Repositories;
using AppCore.Messaging.Messages;
using MvvmCross.Plugins.Messenger;
using OloApiClient.Entities;

namespace AppCore.Extensions
{
    /// <summary>
    /// The most recent order is kept as an OrderStatus under StoreKey.MostRecentOrder.
    /// </summary>
    public static class KeyValueStoreExtensions
    {
        public static OrderStatus GetMostRecentOrder(this IKeyValueStore store)
        {
            return store.Get<OrderStatus>(KeyValuePair.StoreKey.MostRecentOrder);
        }

        /// <summary>
        /// A null order clears the stored one. Unless silent, a MostRecentOrderChangedMessage is
        /// published after the store is written, so a failed write publishes nothing.
        /// </summary>
        public static void UpdateMostRecentOrder(this IKeyValueStore store, OrderStatus order, IMvxMessenger messenger, bool silent)
        {
            if (order == null)
                store.Remove(KeyValuePair.StoreKey.MostRecentOrder);
            else
                store.Store(KeyValuePair.StoreKey.MostRecentOrder, order);

            if (!silent)
                messenger?.Publish(new MostRecentOrderChangedMessage(store, order));
        }
    }
}
