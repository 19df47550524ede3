// Stand-in for the MvvmCross messenger plugin (MvvmCross.Plugins.Messenger).
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender ?? throw new ArgumentNullException(nameof(sender));
        }

        public object Sender { get; }
    }

    public enum MvxReference
    {
        Weak,
        Strong
    }

    // Holds the subscription: the messenger keeps only a weak link to the token, so dropping it ends delivery.
    public sealed class MvxSubscriptionToken : IDisposable
    {
        readonly Action _dispose;

        internal MvxSubscriptionToken(Guid id, Action dispose)
        {
            Id = id;
            _dispose = dispose;
        }

        public Guid Id { get; }

        public void Dispose() => _dispose();
    }

    /// <summary>
    /// This interface has only the plain Subscribe; MvvmCross's IMvxMessenger also has
    /// SubscribeOnMainThread, SubscribeOnThreadPoolThread and subscription queries such as
    /// HasSubscriptionsFor.
    /// </summary>
    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessenger : IMvxMessenger
    {
        sealed class Subscription
        {
            public Guid Id;
            public Action<object> Deliver;
            public WeakReference<MvxSubscriptionToken> Token;
            public MvxSubscriptionToken StrongToken;
            public string Tag;
            public bool IsAlive => StrongToken != null || Token.TryGetTarget(out _);
        }

        readonly object _gate = new object();
        readonly Dictionary<Type, List<Subscription>> _subscriptions = new Dictionary<Type, List<Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
            => Add<TMessage>(m => deliveryAction((TMessage)m), reference, tag);

        MvxSubscriptionToken Add<TMessage>(Action<object> deliver, MvxReference reference, string tag)
        {
            var id = Guid.NewGuid();
            var token = new MvxSubscriptionToken(id, () => Remove(typeof(TMessage), id));
            var subscription = new Subscription { Id = id, Deliver = deliver, Token = new WeakReference<MvxSubscriptionToken>(token), Tag = tag };
            if (reference == MvxReference.Strong) subscription.StrongToken = token;
            lock (_gate)
            {
                if (!_subscriptions.TryGetValue(typeof(TMessage), out var list)) _subscriptions[typeof(TMessage)] = list = new List<Subscription>();
                list.Add(subscription);
            }
            return token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage
            => Remove(typeof(TMessage), subscriptionToken.Id);

        void Remove(Type messageType, Guid id)
        {
            lock (_gate)
                if (_subscriptions.TryGetValue(messageType, out var list)) list.RemoveAll(s => s.Id == id);
        }

        // Delivers to the subscribers of the message's type and of its base message types.
        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            // Subscribers to base message types receive the message too in this stub; MvvmCross's
            // Publish looks up only typeof(TMessage), or message.GetType() when TMessage is
            // MvxMessage itself, so a subscription to a base type gets nothing from it.
            if (message == null) throw new ArgumentNullException(nameof(message));
            List<Subscription> targets;
            lock (_gate)
            {
                foreach (var list in _subscriptions.Values) list.RemoveAll(s => !s.IsAlive);
                targets = _subscriptions.Where(kv => kv.Key.IsInstanceOfType(message)).SelectMany(kv => kv.Value).ToList();
            }
            foreach (var s in targets) s.Deliver(message);
        }
    }
}
