// Replacement for Redbus: an in-process publish/subscribe bus keyed by event type, with subscription tokens.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Redbus.Events
{
    /// <summary>
    /// Handlers are stored per event type and matched on the published object's runtime type, so a
    /// handler for a base type receives no subclass events. Publish copies the handler list under
    /// the lock and calls handlers outside it, in subscription order.
    /// </summary>
    public abstract class EventBase
    {
    }
}

namespace Redbus
{
    using Redbus.Events;
    using Redbus.Interfaces;

    public class SubscriptionToken
    {
        internal SubscriptionToken(Type eventItemType)
        {
            EventItemType = eventItemType;
        }

        public Type EventItemType { get; }
    }

    public class EventBus : IEventBus
    {
        readonly Dictionary<Type, List<KeyValuePair<SubscriptionToken, Action<object>>>> subscriptions = new Dictionary<Type, List<KeyValuePair<SubscriptionToken, Action<object>>>>();

        public SubscriptionToken Subscribe<TEventBase>(Action<TEventBase> action) where TEventBase : EventBase
        {
            if (action == null)
                throw new ArgumentNullException(nameof(action));
            var token = new SubscriptionToken(typeof(TEventBase));
            lock (subscriptions)
            {
                if (!subscriptions.TryGetValue(token.EventItemType, out var list))
                    subscriptions[token.EventItemType] = list = new List<KeyValuePair<SubscriptionToken, Action<object>>>();
                list.Add(new KeyValuePair<SubscriptionToken, Action<object>>(token, e => action((TEventBase)e)));
            }
            return token;
        }

        public void Unsubscribe(SubscriptionToken token)
        {
            if (token == null)
                throw new ArgumentNullException(nameof(token));
            lock (subscriptions)
            {
                if (subscriptions.TryGetValue(token.EventItemType, out var list))
                    list.RemoveAll(s => s.Key == token);
            }
        }

        public void Publish<TEventBase>(TEventBase eventItem) where TEventBase : EventBase
        {
            if (eventItem == null)
                throw new ArgumentNullException(nameof(eventItem));
            List<Action<object>> actions;
            lock (subscriptions)
            {
                actions = subscriptions.TryGetValue(eventItem.GetType(), out var list) ? list.Select(s => s.Value).ToList() : new List<Action<object>>();
            }
            foreach (var action in actions)
                action(eventItem);
        }
    }
}

namespace Redbus.Interfaces
{
    using Redbus.Events;

    public interface IEventBus
    {
        SubscriptionToken Subscribe<TEventBase>(Action<TEventBase> action) where TEventBase : EventBase;
        void Unsubscribe(SubscriptionToken token);
        void Publish<TEventBase>(TEventBase eventItem) where TEventBase : EventBase;
    }
}
