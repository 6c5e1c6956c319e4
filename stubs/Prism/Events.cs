// Stand-in for Prism.Core's event aggregator (Prism.Events): events are delivered synchronously on the publishing thread.
namespace Prism.Events
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public abstract class EventBase
  {
  }

  public class PubSubEvent<TPayload> : EventBase
  {
    private readonly List<Action<TPayload>> subscriptions = new List<Action<TPayload>>();

    public void Subscribe(Action<TPayload> action)
    {
      lock (subscriptions)
      {
        // Keeps a strong reference and returns nothing, whereas Prism's Subscribe holds a weak
        // reference by default and returns a SubscriptionToken.
        subscriptions.Add(action);
      }
    }

    public void Unsubscribe(Action<TPayload> subscriber)
    {
      lock (subscriptions)
      {
        subscriptions.RemoveAll(s => s == subscriber);
      }
    }

    public void Publish(TPayload payload)
    {
      List<Action<TPayload>> current;
      lock (subscriptions)
      {
        current = subscriptions.ToList();
      }

      foreach (var subscription in current)
      {
        subscription(payload);
      }
    }
  }

  public interface IEventAggregator
  {
    TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
  }

  public class EventAggregator : IEventAggregator
  {
    private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

    public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
    {
      lock (events)
      {
        if (!events.TryGetValue(typeof(TEventType), out var existing))
        {
          existing = new TEventType();
          events[typeof(TEventType)] = existing;
        }

        return (TEventType)existing;
      }
    }
  }
}
