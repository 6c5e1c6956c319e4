// Stand-in for the platform's BasUpdate channel (PrilaDex.App.Interfaces.BasUpdate): the host tells the open windows that
// records of a channel ("ZO" orders, "ZZ" departments/registers...) were added, modified or erased, locally or at another
// workstation. Here the subscription is an in-process hub: Publish hands the notice to every handler of its channel.
// One implementation for the classic offers and the new-style offer documents (005).
namespace PrilaDex.App.Interfaces.BasUpdate
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;

  public enum OperationType
  {
    Add,
    Modify,
    Erase,
    Delete
  }

  public partial class BasUpdateInfoEx
  {
    public BasUpdateInfoEx(OperationType operation, int recordId, bool isLocalChange, IDictionary<string, string> data = null)
    {
      Operation = operation;
      RecordId = recordId;
      isLocalChange = isLocalChange;
      Data = data ?? new Dictionary<string, string>();
    }

    public OperationType Operation { get; }

    public int RecordId { get; }

    public bool isLocalChange { get; }

    public IDictionary<string, string> Data { get; }

    public bool HasData()
    {
      return Data.Count > 0;
    }

    public int ToInt(string field)
    {
      return Data.TryGetValue(field, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;
    }

    public int? FieldToInt(string field)
    {
      return Data.ContainsKey(field) ? ToInt(field) : (int?)null;
    }
  }

  public partial interface IBasUpdateSubscription
  {
    void Subscribe(string channel, Action<BasUpdateInfoEx> handler);

    void Unsubscribe(string channel, Action<BasUpdateInfoEx> handler);

    void Publish(string channel, BasUpdateInfoEx info);
  }

  public partial class BasUpdateSubscription : IBasUpdateSubscription
  {
    private readonly List<KeyValuePair<string, Action<BasUpdateInfoEx>>> handlers = new List<KeyValuePair<string, Action<BasUpdateInfoEx>>>();

    public void Subscribe(string channel, Action<BasUpdateInfoEx> handler)
    {
      handlers.Add(new KeyValuePair<string, Action<BasUpdateInfoEx>>(channel, handler));
    }

    public void Unsubscribe(string channel, Action<BasUpdateInfoEx> handler)
    {
      handlers.RemoveAll(x => x.Key == channel && x.Value == handler);
    }

    public void Publish(string channel, BasUpdateInfoEx info)
    {
      foreach (var handler in handlers.Where(x => x.Key == channel).ToList())
      {
        handler.Value(info);
      }
    }
  }

  public partial interface IBasUpdateHelper : IDisposable
  {
    void Subscribe(Action<BasUpdateInfoEx> handler, string channel);

    void UnSubscribe();
  }

  /// <summary>Subskrypcje jednego okna: UnSubscribe / Dispose odpina wszystkie.</summary>
  public partial class BasUpdateHelper : IBasUpdateHelper, IDisposable
  {
    private readonly IBasUpdateSubscription subscription;
    private readonly List<KeyValuePair<string, Action<BasUpdateInfoEx>>> subscribed = new List<KeyValuePair<string, Action<BasUpdateInfoEx>>>();

    public BasUpdateHelper(IBasUpdateSubscription subscription)
    {
      this.subscription = subscription;
    }

    public void Subscribe(Action<BasUpdateInfoEx> handler, string channel)
    {
      subscription.Subscribe(channel, handler);
      subscribed.Add(new KeyValuePair<string, Action<BasUpdateInfoEx>>(channel, handler));
    }

    public void UnSubscribe()
    {
      foreach (var item in subscribed)
      {
        subscription.Unsubscribe(item.Key, item.Value);
      }

      subscribed.Clear();
    }

    public void Dispose()
    {
      UnSubscribe();
    }
  }
}
