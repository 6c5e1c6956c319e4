// Stand-in for the Forte trade platform services the purchase module calls (PrilaDex.Users.Interfaces.Services.ILoginService,
// PrilaDex.Handel.Interfaces.*, PrilaDex.Handel.ApplicationLayer.*): the logged-on user, the permissions cache, the
// purchase commands. Users and their permissions are read from the company database. The legacy trade (Talsazo) forms
// and context and the card-index feature switches are one stand-in with the offer documents' (stubs/Platform/NewOffers/
// Trade, built into Forte.Platform.Dal). The licence behind the permissions grants nothing (see README).
namespace PrilaDex.Users.Interfaces.DTO
{
  public partial class User
  {
    public int Department { get; set; }
  }
}

namespace PrilaDex.Users.Interfaces.Services
{
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using PrilaDex.Users.Interfaces.DTO;

  public partial class LoginService : ILoginService
  {
    /// <summary>Użytkownik o danym loginie: wiersz tabeli Uzytkownicy (Id, Login, Dzial) bazy firmy, gdy go tam ma.</summary>
    private static User ReadUser(string login)
    {
      var row = CompanyDatabase.Current.Table("Uzytkownicy").Rows.Cast<DataRow>()
        .FirstOrDefault(r => string.Equals(r["Login"] as string, login, System.StringComparison.OrdinalIgnoreCase));
      return row == null ? new User { Login = login } : new User
      {
        Id = System.Convert.ToInt32(row["Id"]),
        Login = (string)row["Login"],
        Department = row.Table.Columns.Contains("Dzial") && row["Dzial"] != System.DBNull.Value ? System.Convert.ToInt32(row["Dzial"]) : 0
      };
    }
  }
}

namespace PrilaDex.Handel.Interfaces
{
  using System.Data;
  using System.Linq;
  using System.Text.RegularExpressions;
  using Lorvomex.Common.Company;
  using PrilaDex.Users.Interfaces.Services;

  public partial interface IPermissionsCacheManager
  {
    bool VerifyAccess(string permission);
  }

  /// <summary>
  /// Prawa zalogowanego użytkownika (tabela UprawnieniaUzytkownikow: UserId, Operacja) i licencja na funkcjonalność,
  /// do której należy operacja; licencja zastępcza nie przyznaje żadnej funkcjonalności.
  /// </summary>
  public partial class PermissionsCacheManager : IPermissionsCacheManager
  {
    private readonly ILoginService loginService;

    public PermissionsCacheManager(ILoginService loginService)
    {
      this.loginService = loginService;
    }

    public bool VerifyAccess(string permission)
    {
      var operation = Regex.Match(permission ?? string.Empty, @"'LorvomexERP'\s*:\s*'([^']*)'").Groups[1].Value;
      var user = loginService.CurrentUser;
      if (user == null || operation.Length == 0)
      {
        return false;
      }

      var granted = CompanyDatabase.Current.Table("UprawnieniaUzytkownikow").Rows.Cast<DataRow>()
        .Any(r => System.Convert.ToInt32(r["UserId"]) == user.Id && (string)r["Operacja"] == operation);
      return granted && Lorvomex.Common.Licencing.FOnlineLicencing.IsOperationLicenced(operation);
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Consts
{
  using System;

  public static partial class Clasifications
  {
    public static readonly Guid PurchaseDocumentsAdditionalFieldsClasificationDefinitionGuid = new Guid("6c1f1e2a-3b5d-4a47-9a0e-1f6f5b2c7d01");

    public static readonly Guid PurchaseDocumentsAdditionalFieldsClasificationGuid = new Guid("6c1f1e2a-3b5d-4a47-9a0e-1f6f5b2c7d02");

    public static readonly Guid PurchaseDocumentsPositionsAdditionalFieldsClasificationDefinitionGuid = new Guid("6c1f1e2a-3b5d-4a47-9a0e-1f6f5b2c7d03");

    public static readonly Guid PurchaseDocumentsPositionsAdditionalFieldsClasificationGuid = new Guid("6c1f1e2a-3b5d-4a47-9a0e-1f6f5b2c7d04");
  }
}

namespace PrilaDex.Handel.Interfaces.Commands.Purchase
{
  using System.Windows.Input;

  public static partial class PurchaseUICommands
  {
    public static readonly RoutedUICommand PrintPurchase = Create("Wydruk", nameof(PrintPurchase));
    public static readonly RoutedUICommand ViewPurchaseDocument = Create("Przeglądaj", nameof(ViewPurchaseDocument));
    public static readonly RoutedUICommand EditPurchase = Create("Edytuj", nameof(EditPurchase));
    public static readonly RoutedUICommand Separator = Create("-", nameof(Separator));
    public static readonly RoutedUICommand SelectAll = Create("Zaznacz wszystkie", nameof(SelectAll));
    public static readonly RoutedUICommand ReverseSelection = Create("Odwróć selekcję", nameof(ReverseSelection));
    public static readonly RoutedUICommand NewPurchase = Create("Nowy dokument", nameof(NewPurchase));
    public static readonly RoutedUICommand CopyToClipboard = Create("Kopiuj do schowka", nameof(CopyToClipboard));
    public static readonly RoutedUICommand PurchaseDocumentAttribution = Create("Dekretacje", nameof(PurchaseDocumentAttribution));
    public static readonly RoutedUICommand NewPurchaseDocumentCommandWithMenu = Create("Nowy", nameof(NewPurchaseDocumentCommandWithMenu));
    public static readonly RoutedUICommand ShowPurchasePositionsCardIndex = Create("Pozycje", nameof(ShowPurchasePositionsCardIndex));
    public static readonly RoutedUICommand ShowPreviewCommand = Create("Podgląd", nameof(ShowPreviewCommand));
    public static readonly RoutedUICommand ViewPurchaseDocumentFromPositionCardIndex = Create("Przeglądaj dokument", nameof(ViewPurchaseDocumentFromPositionCardIndex));

    private static RoutedUICommand Create(string text, string name)
    {
      return new RoutedUICommand(text, name, typeof(PurchaseUICommands));
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.Purchases
{
  public partial interface IPurchaseDocumentRepository
  {
  }
}

namespace PrilaDex.Common.Interfaces.CardIndex
{
  using System.Collections.Generic;
  using System.Threading.Tasks;

  /// <summary>Ostatnio oglądane pozycje kartotek (zakupy, kontrahenci oferty).</summary>
  public partial interface ICardIndexLastViewedItemsRepository
  {
    Task SaveLastViewedItemsAsync(string cardIndexName, int itemId);
  }

  /// <summary>Ostatnio oglądane pozycje kartotek (najnowsza pierwsza).</summary>
  public partial class CardIndexLastViewedItemsRepository : ICardIndexLastViewedItemsRepository
  {
    public List<KeyValuePair<string, int>> Items { get; } = new List<KeyValuePair<string, int>>();

    public Task SaveLastViewedItemsAsync(string cardIndexName, int itemId)
    {
      Items.Remove(new KeyValuePair<string, int>(cardIndexName, itemId));
      Items.Insert(0, new KeyValuePair<string, int>(cardIndexName, itemId));
      return Task.CompletedTask;
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Interfaces
{
  using System;
  using System.Data;
  using Lorvomex.Common.Company;

  public partial interface IKsefInvoiceImportEksportService
  {
    void ImportInvoices();
  }

  /// <summary>Import faktur w formacie KSeF: faktury czekające w tabeli KSeFFaktury bazy firmy (serwer KSeF jest poza zasięgiem).</summary>
  public partial class KsefInvoiceImportEksportService : IKsefInvoiceImportEksportService
  {
    public void ImportInvoices()
    {
      var waiting = CompanyDatabase.Current.Table("KSeFFaktury").Rows.Count;
      Console.WriteLine("  Import KSeF: faktur do zaimportowania: " + waiting);
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Services
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Input;
  using PrilaDex.Common.Interfaces.CardIndex;

  public partial class NewDocumentContext
  {
    public NewDocumentContext(string formName)
    {
      FormName = formName;
    }

    public string FormName { get; }

    public Func<bool> VerifyAccess { get; set; }
  }

  /// <summary>Nowy dokument z kartoteki: formularz dla typu wybranego w menu "Nowy", po sprawdzeniu dostępu.</summary>
  public partial class NewDocumentHelper
  {
    public List<string> Opened { get; } = new List<string>();

    public void ShowNewDocumentForm(CardIndexOperationCommandParam param, NewDocumentContext context)
    {
      if (context.VerifyAccess != null && !context.VerifyAccess())
      {
        return;
      }

      Open(context.FormName + ": nowy " + param?.Operation?.Tag);
    }

    public void ShowNewDocumentFormElseMenu<TDto, TKind>(object sender, ExecutedRoutedEventArgs e, NewDocumentContext context)
    {
      if (e.Parameter is CardIndexOperationCommandParam operationParam)
      {
        ShowNewDocumentForm(operationParam, context);
      }
      else if (context.VerifyAccess == null || context.VerifyAccess())
      {
        Open(context.FormName + ": menu Nowy (" + typeof(TKind).Name + ")");
      }
    }

    private void Open(string form)
    {
      Opened.Add(form);
      Console.WriteLine("  Formularz: " + form);
    }
  }
}
