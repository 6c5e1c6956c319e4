// Stand-in for the parts of the Forte platform (PrilaDex.Common.*, PrilaDex.Handel.ApplicationLayer.*, CardIndex)
// that the CRM's new-style offer documents (005, ViewModels/NewOffers) call and that need nothing of the trade business
// layer: message boxes with a choice of answers, progress, validation results and attributes, resource strings.
// BasUpdate, the company's full data and the view models' background tasks are the classic offers' (stubs/Platform/Offers).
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
