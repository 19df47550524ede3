using MvvmCross.Plugins.Messenger;
using OloApiClient.Entities;

namespace AppCore.Messaging.Messages
{
    /// <summary>
    /// Published after the most recent order was written to the key/value store; Order is null
    /// when it was cleared.
    /// </summary>
    public class MostRecentOrderChangedMessage : MvxMessage
    {
        public MostRecentOrderChangedMessage(object sender, OrderStatus order) : base(sender)
        {
            Order = order;
        }

        public OrderStatus Order { get; }
    }
}
