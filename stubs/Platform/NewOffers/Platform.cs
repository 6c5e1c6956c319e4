// Stand-in for the parts of the Forte platform (PrilaDex.Common.*, PrilaDex.App.Interfaces.BasUpdate, PrilaDex.Company.*)
// that the CRM's new-style offer documents (005, ViewModels/NewOffers) call and that need nothing of the trade business
// layer: message boxes with a choice of answers, progress, validation results and attributes, resource strings, the
// change notifications other workstations send (BasUpdate), the company's full data, background tasks of view models.
namespace PrilaDex.Common.Interfaces
{
  public enum PossibleResults
  {
    Ok,
    YesNo,
    YesNoCancel
  }

  public enum MessageType
  {
    Information,
    Warning,
    Error,
    Question
  }

  public partial interface IShowMessage
  {
    MessageResult ShowMessage(string message, string caption, PossibleResults possibleResults, MessageType messageType, MessageResult defaultResult, object owner);
  }

  public partial class ShowMessageService
  {
    public MessageResult ShowMessage(string message, string caption, PossibleResults possibleResults, MessageType messageType, MessageResult defaultResult, object owner)
    {
      if (possibleResults == PossibleResults.Ok)
      {
        ShowMessage(message, caption);
        return MessageResult.None;
      }

      var answer = ShowQuestion(message, caption);
      return possibleResults == PossibleResults.YesNo && answer == MessageResult.Cancel ? defaultResult : answer;
    }
  }

  /// <summary>Postęp długiej operacji (przeliczania pozycji).</summary>
  public partial interface IProgressIndicator
  {
    bool InProgress { get; set; }

    string ProgressStatus { set; }
  }

  /// <summary>Tekst zasobu wg klucza.</summary>
  public partial interface IStringResourceProvider
  {
    string this[string key] { get; }
  }
}

namespace PrilaDex.Common.Interfaces.Validation
{
  using System.Collections.Generic;

  /// <summary>Wynik walidacji dokumentu: błędy blokują zapis, ostrzeżenia nie.</summary>
  public partial class ValidationResult
  {
    public List<string> Errors { get; } = new List<string>();

    public List<string> Warnings { get; } = new List<string>();

    public bool IsValid => Errors.Count == 0;
  }
}

namespace PrilaDex.Common.Wpf.Validation.ErrorInformation
{
  using System.Collections.Generic;

  public enum ErrorSeverity
  {
    Error,
    Warning
  }

  public partial class ValidationErrorInfo
  {
    public string Message { get; set; }

    public string PropertyName { get; set; }

    public ErrorSeverity Severity { get; set; }
  }

  /// <summary>Zbiera błędy i ostrzeżenia walidacji pozycji dla jej właściwości.</summary>
  public partial interface IErrorInfoAppender
  {
    void UpdatePropertyError(string propertyName, string message);

    void UpdatePropertyWarning(string propertyName, string message);
  }

  public partial class ErrorInfoAppender : IErrorInfoAppender
  {
    public List<ValidationErrorInfo> Items { get; } = new List<ValidationErrorInfo>();

    public void UpdatePropertyError(string propertyName, string message)
    {
      Items.Add(new ValidationErrorInfo { PropertyName = propertyName, Message = message, Severity = ErrorSeverity.Error });
    }

    public void UpdatePropertyWarning(string propertyName, string message)
    {
      Items.Add(new ValidationErrorInfo { PropertyName = propertyName, Message = message, Severity = ErrorSeverity.Warning });
    }
  }
}

namespace PrilaDex.Common.Wpf.Attributes
{
  using System;

  /// <summary>Zmiana właściwości oznacza dokument jako zmieniony.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public partial class DirtyCheckAttribute : Attribute
  {
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Validation.Attributes
{
  using System;

  /// <summary>Właściwość wymagana w dokumencie; komunikat to zasób o kluczu <see cref="ErrorMessageFormatKey"/>.</summary>
  [AttributeUsage(AttributeTargets.Property)]
  public partial class DocumentRequiredAttribute : Attribute
  {
    public string ErrorMessageFormatKey { get; set; }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Providers
{
  using System.Collections.Generic;
  using PrilaDex.Common.Interfaces;

  /// <summary>Teksty zasobu "Language" programu handlowego (komunikaty walidacji dokumentów).</summary>
  public partial class StringsProvider : IStringResourceProvider
  {
    private static readonly Dictionary<string, Dictionary<string, string>> Resources = new Dictionary<string, Dictionary<string, string>>
    {
      ["Language"] = new Dictionary<string, string>
      {
        ["Validation_MissingContractorNip"] = "Kontrahent nie ma numeru NIP.",
        ["Validation_MissingCurrency"] = "Nie wybrano waluty.",
        ["Validation_MissingPaymentRegister"] = "Nie wybrano rejestru płatności.",
        ["Validation_MissingPaymentForm"] = "Nie wybrano formy płatności.",
      }
    };

    private readonly Dictionary<string, string> strings;

    public StringsProvider(string resourceName)
    {
      strings = Resources.TryGetValue(resourceName, out var found) ? found : new Dictionary<string, string>();
    }

    public string this[string key] => strings.TryGetValue(key, out var text) ? text : key;
  }

  public static partial class AppResourcesProvider
  {
    public static IStringResourceProvider Language { get; } = new StringsProvider("Language");
  }
}

namespace PrilaDex.App.Interfaces.BasUpdate
{
  using System;
  using System.Collections.Generic;
  using System.Globalization;

  public enum OperationType
  {
    Add,
    Modify,
    Erase,
    Delete
  }

  /// <summary>Powiadomienie o zmianie rekordu (kanał, operacja, rekord, pola) wysłane przez inne stanowisko lub to samo.</summary>
  public partial class BasUpdateInfoEx
  {
    public string Channel { get; set; }

    public OperationType Operation { get; set; }

    public int? RecordId { get; set; }

    public bool isLocalChange { get; set; }

    public Dictionary<string, string> Fields { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public bool HasData()
    {
      return Fields.Count > 0;
    }

    public int? FieldToInt(string field)
    {
      return Fields.TryGetValue(field, out var value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number) ? number : (int?)null;
    }
  }

  /// <summary>Subskrypcje jednego odbiorcy powiadomień (okna dokumentu).</summary>
  public partial interface IBasUpdateHelper : IDisposable
  {
    void Subscribe(Action<BasUpdateInfoEx> handler, string channel);

    void UnSubscribe();
  }

  /// <summary>Kanały powiadomień stanowiska: rozsyła powiadomienie do subskrybentów kanału.</summary>
  public partial interface IBasUpdateSubscription
  {
    IBasUpdateHelper CreateHelper();

    void Publish(BasUpdateInfoEx info);
  }

  public partial class BasUpdateSubscription : IBasUpdateSubscription
  {
    private readonly List<KeyValuePair<string, Action<BasUpdateInfoEx>>> handlers = new List<KeyValuePair<string, Action<BasUpdateInfoEx>>>();

    public IBasUpdateHelper CreateHelper()
    {
      return new BasUpdateHelper(this);
    }

    public void Publish(BasUpdateInfoEx info)
    {
      List<Action<BasUpdateInfoEx>> receivers;
      lock (handlers)
      {
        receivers = handlers.FindAll(h => h.Key == info.Channel).ConvertAll(h => h.Value);
      }

      receivers.ForEach(h => h(info));
    }

    internal void Add(string channel, Action<BasUpdateInfoEx> handler)
    {
      lock (handlers)
      {
        handlers.Add(new KeyValuePair<string, Action<BasUpdateInfoEx>>(channel, handler));
      }
    }

    internal void Remove(Action<BasUpdateInfoEx> handler)
    {
      lock (handlers)
      {
        handlers.RemoveAll(h => h.Value == handler);
      }
    }
  }

  public partial class BasUpdateHelper : IBasUpdateHelper
  {
    private readonly BasUpdateSubscription subscription;
    private readonly List<Action<BasUpdateInfoEx>> subscribed = new List<Action<BasUpdateInfoEx>>();

    public BasUpdateHelper(BasUpdateSubscription subscription)
    {
      this.subscription = subscription;
    }

    public void Subscribe(Action<BasUpdateInfoEx> handler, string channel)
    {
      subscription.Add(channel, handler);
      subscribed.Add(handler);
    }

    public void UnSubscribe()
    {
      subscribed.ForEach(subscription.Remove);
      subscribed.Clear();
    }

    public void Dispose()
    {
      UnSubscribe();
    }
  }
}

namespace PrilaDex.Common.Wpf.ViewModel
{
  using System;
  using System.Threading.Tasks;

  public abstract partial class ViewModelBase
  {
    /// <summary>Błąd zadania tła modelu widoku (host pokazuje go użytkownikowi).</summary>
    public event Action<Exception> TaskFailed;

    /// <summary>Uruchamia zadanie tła na bieżącym harmonogramie zadań.</summary>
    public void StartTask(Task task)
    {
      task.Start();
    }

    public void RunEventOnTaskErrors(Task task)
    {
      if (task.Exception != null)
      {
        TaskFailed?.Invoke(task.Exception.GetBaseException());
      }
    }
  }
}

namespace PrilaDex.Company.Interfaces
{
  /// <summary>Pełne dane firmy (nazwa, NIP, adres) do wydruków.</summary>
  public partial class FullCompanyData
  {
    public string Name { get; set; }

    public string Nip { get; set; }

    public CompanyAddress Address { get; set; } = new CompanyAddress();
  }

  public partial class CompanyAddress
  {
    public string City { get; set; }

    public string PostCode { get; set; }

    public string Street { get; set; }

    public string HouseNo { get; set; }

    public string ApartmentNo { get; set; }
  }
}

namespace PrilaDex.Company.Interfaces.Services
{
  using System.Data;
  using Lorvomex.Common.Company;

  public partial interface ICompanyDataService
  {
    FullCompanyData GetFullCompanyData();
  }

  public partial class CompanyDataService
  {
    /// <summary>Dane firmy z tabeli CompanyData (kolumny Name, Nip, City, PostCode, Street, HouseNo, ApartmentNo).</summary>
    public FullCompanyData GetFullCompanyData()
    {
      var table = CompanyDatabase.Current.Table(TableName);
      var row = table.Rows.Count > 0 ? table.Rows[0] : null;
      string Read(string column) => row != null && table.Columns.Contains(column) && !row.IsNull(column) ? row[column].ToString() : null;
      return new FullCompanyData
      {
        Name = Read("Name"),
        Nip = Read("Nip"),
        Address = new CompanyAddress { City = Read("City"), PostCode = Read("PostCode"), Street = Read("Street"), HouseNo = Read("HouseNo"), ApartmentNo = Read("ApartmentNo") }
      };
    }
  }
}

namespace PrilaDex.Common.Interfaces.CardIndex
{
  using System.Collections.Generic;
  using System.Windows.Input;

  public partial class CardIndexMenuOperation
  {
    public CardIndexMenuOperation()
    {
    }

    public string HeaderInfo { get; set; }

    public int SecondLevel { get; set; }

    public List<CardIndexMenuOperation> CardIndexMenuOperations { get; set; }

    public string InputGestureText { get; set; }

    public KeyGesture HotKey { get; set; }
  }

  /// <summary>Ostatnio oglądane pozycje kartotek (np. kontrahenci) zalogowanego użytkownika.</summary>
  public partial interface ICardIndexLastViewedItemsRepository
  {
    void SaveLastViewedItemsAsync(string cardIndexName, int id);

    IList<int> GetLastViewedItems(string cardIndexName);
  }

  public partial class CardIndexLastViewedItemsRepository : ICardIndexLastViewedItemsRepository
  {
    private const int MaxItems = 10;
    private readonly Dictionary<string, List<int>> items = new Dictionary<string, List<int>>();

    public void SaveLastViewedItemsAsync(string cardIndexName, int id)
    {
      lock (items)
      {
        if (!items.TryGetValue(cardIndexName, out var list))
        {
          items[cardIndexName] = list = new List<int>();
        }

        list.Remove(id);
        list.Insert(0, id);
        if (list.Count > MaxItems)
        {
          list.RemoveAt(MaxItems);
        }
      }
    }

    public IList<int> GetLastViewedItems(string cardIndexName)
    {
      lock (items)
      {
        return items.TryGetValue(cardIndexName, out var list) ? new List<int>(list) : new List<int>();
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.DTO.AdditionalFields
{
  /// <summary>Pole dodatkowe (definicja) dodane do pozycji dokumentu lub z nich usunięte.</summary>
  public partial class AdditionalField
  {
    public string Name { get; set; }

    public string TypeName { get; set; }
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.Sales
{
  /// <summary>Dokument sprzedaży (typ poleceń kartoteki dokumentów sprzedaży).</summary>
  public partial class SaleDocument
  {
    public int Id { get; set; }
  }
}
