// Stand-in for Prism.Core's event aggregator (Prism.Events): events are delivered synchronously on the publishing thread.
namespace Prism.Events
{
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public enum ThreadOption
  {
    PublisherThread,
    UIThread,
    BackgroundThread
  }

  public class SubscriptionToken
  {
  }

  public abstract class EventBase
  {
  }

  public class PubSubEvent<TPayload> : EventBase
  {
    private readonly List<Tuple<SubscriptionToken, Action<TPayload>, Predicate<TPayload>>> subscriptions =
      new List<Tuple<SubscriptionToken, Action<TPayload>, Predicate<TPayload>>>();

    public SubscriptionToken Subscribe(Action<TPayload> action)
    {
      return Subscribe(action, ThreadOption.PublisherThread, false, null);
    }

    public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
    {
      return Subscribe(action, threadOption, false, null);
    }

    public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
    {
      return Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive, null);
    }

    public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive,
      Predicate<TPayload> filter)
    {
      var token = new SubscriptionToken();
      lock (subscriptions)
      {
        subscriptions.Add(Tuple.Create(token, action, filter));
      }

      return token;
    }

    public void Unsubscribe(Action<TPayload> subscriber)
    {
      lock (subscriptions)
      {
        subscriptions.RemoveAll(s => s.Item2 == subscriber);
      }
    }

    public void Unsubscribe(SubscriptionToken token)
    {
      lock (subscriptions)
      {
        subscriptions.RemoveAll(s => s.Item1 == token);
      }
    }

    public void Publish(TPayload payload)
    {
      List<Tuple<SubscriptionToken, Action<TPayload>, Predicate<TPayload>>> current;
      lock (subscriptions)
      {
        current = subscriptions.ToList();
      }

      foreach (var subscription in current.Where(s => s.Item3 == null || s.Item3(payload)))
      {
        subscription.Item2(payload);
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
