// Stand-in for the trade platform's repositories that the CRM's new-style offer documents (005) call: each one queries
// the sets of the in-memory unit of work (PrilaDex.Common.Application.WorkingContext / TradeDbContext).
namespace PrilaDex.Handel.Interfaces.Repositories
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.HandelBusinessLayer.Entities;

  public partial interface ICashRegistryRepository
  {
    IEnumerable<CashRegistry> GetAll();

    IEnumerable<CashRegistry> GetAllForUser(int userId);
  }

  public partial interface IPaymentFormRepository
  {
    IEnumerable<PaymentForm> GetAll();

    PaymentForm GetById(int id);

    PaymentForm GetByKlient(int klient);

    int? GetFormRegisterType(int klient);
  }

  public partial interface IFieldLookupRepository
  {
    IEnumerable<FieldLookup> GetTagLookupByTagOwner(string owner, string tag);
  }

  public partial interface ICurrenciesRepository
  {
    IEnumerable<Currency> GetAll();
  }

  public partial interface ICountryRepository
  {
    IEnumerable<Country> GetAll();
  }

  public partial interface ICityRepository
  {
    IEnumerable<City> GetAll();
  }

  public partial interface IAdditionalFieldsRepository
  {
    Dictionary<string, object> GetDocumentFieldsValues(Guid clasificationGuid, int documentId);

    Dictionary<string, object> GetPositionFieldsValues(Guid clasificationGuid, int documentId, int positionId);

    void SaveDocumentFieldsValues(Guid clasificationGuid, int documentId, Dictionary<string, object> values);
  }

  public partial class CashRegistryRepository : ICashRegistryRepository
  {
    public IEnumerable<CashRegistry> GetAll()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<CashRegistry>().OrderBy(x => x.Id).ToList();
      }
    }

    public IEnumerable<CashRegistry> GetAllForUser(int userId)
    {
      return GetAll().Where(x => x.UserIds.Count == 0 || x.UserIds.Contains(userId)).ToList();
    }
  }

  public partial class PaymentFormRepository : IPaymentFormRepository
  {
    public IEnumerable<PaymentForm> GetAll()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<PaymentForm>().ToList();
      }
    }

    public PaymentForm GetById(int id)
    {
      return GetAll().SingleOrDefault(x => x.Id == id);
    }

    public PaymentForm GetByKlient(int klient)
    {
      return GetAll().FirstOrDefault(x => x.Klient == klient);
    }

    public int? GetFormRegisterType(int klient)
    {
      return GetByKlient(klient)?.RegistryType;
    }
  }

  public partial class FieldLookupRepository : IFieldLookupRepository
  {
    public IEnumerable<FieldLookup> GetTagLookupByTagOwner(string owner, string tag)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<FieldLookup>().Where(x => x.Owner == owner).OrderBy(x => x.Title).ToList();
      }
    }
  }

  public partial class CurrenciesRepository : ICurrenciesRepository
  {
    public IEnumerable<Currency> GetAll()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<Currency>().ToList();
      }
    }
  }

  public partial class CountryRepository : ICountryRepository
  {
    public IEnumerable<Country> GetAll()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<Country>().ToList();
      }
    }
  }

  public partial class CityRepository : ICityRepository
  {
    public IEnumerable<City> GetAll()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<City>().OrderBy(x => x.Title).ToList();
      }
    }
  }

  public partial class AdditionalFieldsRepository : IAdditionalFieldsRepository
  {
    public Dictionary<string, object> GetDocumentFieldsValues(Guid clasificationGuid, int documentId)
    {
      return Values(x => x.ClasificationGuid == clasificationGuid && x.DocumentId == documentId && x.PositionId == null);
    }

    public Dictionary<string, object> GetPositionFieldsValues(Guid clasificationGuid, int documentId, int positionId)
    {
      return Values(x => x.ClasificationGuid == clasificationGuid && x.DocumentId == documentId && x.PositionId == positionId);
    }

    public void SaveDocumentFieldsValues(Guid clasificationGuid, int documentId, Dictionary<string, object> values)
    {
      using (var ctxt = new WorkingContext())
      {
        var set = ctxt.DbContext.Set<AdditionalFieldValue>();
        set.RemoveAll(x => x.ClasificationGuid == clasificationGuid && x.DocumentId == documentId && x.PositionId == null);
        set.AddRange((values ?? new Dictionary<string, object>()).Select(x => new AdditionalFieldValue { ClasificationGuid = clasificationGuid, DocumentId = documentId, FieldName = x.Key, Value = x.Value }));
      }
    }

    private static Dictionary<string, object> Values(Func<AdditionalFieldValue, bool> filter)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<AdditionalFieldValue>().Where(filter).ToDictionary(x => x.FieldName, x => x.Value);
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.Pricing
{
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities.Pricing;

  public partial interface ISellingPriceTypesRepository
  {
    IQueryable<SellingPriceType> GetQueryable(WorkingContext workingContext);

    SellingPriceType GetById(int id);

    bool IsIndividualSelingPriceForContractorActive(int contractorId, int productId);
  }

  public partial class SellingPriceTypesRepository : ISellingPriceTypesRepository
  {
    public IQueryable<SellingPriceType> GetQueryable(WorkingContext workingContext)
    {
      return workingContext.DbContext.Set<SellingPriceType>().AsQueryable();
    }

    public SellingPriceType GetById(int id)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<SellingPriceType>().SingleOrDefault(x => x.Id == id);
      }
    }

    public bool IsIndividualSelingPriceForContractorActive(int contractorId, int productId)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<IndividualSellingPrice>().Any(x => x.ContractorId == contractorId && x.ProductId == productId && x.IsActive);
      }
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Repositories.WorkParameters
{
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.Core.BusinessLayer.Entities.WorkParameters;

  /// <summary>
  /// Parametry pracy. 1100: domyślny typ i rodzaj ceny (2 * typ + 0 brutto / 1 netto); 1101: ceny i rabaty wg kontrahenta (1)
  /// albo wg odbiorcy (0), domyślnie kontrahenta; 1102: ceny wg daty wystawienia (1); 1103: pytaj o adres dostawy (1).
  /// </summary>
  public partial interface IWorkParametersRepository
  {
    WorkParameter GetParameterById(int id);

    bool ContractorPrices();

    bool IssueDatePrices();

    bool CanGetDefaultAddress();
  }

  public partial class WorkParametersRepository : IWorkParametersRepository
  {
    public WorkParameter GetParameterById(int id)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<WorkParameter>().SingleOrDefault(x => x.Id == id);
      }
    }

    public bool ContractorPrices()
    {
      return (GetParameterById(1101)?.NumericValue ?? 1) == 1;
    }

    public bool IssueDatePrices()
    {
      return GetParameterById(1102)?.NumericValue == 1;
    }

    public bool CanGetDefaultAddress()
    {
      return GetParameterById(1103)?.NumericValue == 1;
    }
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Products
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.HandelBusinessLayer.Entities;

  public partial interface IProductRepository
  {
    IQueryable<ProductsShort> GetProductsShortIQueryable();
  }

  public partial interface IVatRatesRepository
  {
    VatRate GetById(int id);

    IEnumerable<VatRate> GetAll(int? countryId);
  }

  public partial class ProductRepository : IProductRepository
  {
    public IQueryable<ProductsShort> GetProductsShortIQueryable()
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<ProductsShort>().ToList().AsQueryable();
      }
    }
  }

  public partial class VatRatesRepository : IVatRatesRepository
  {
    public VatRate GetById(int id)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<VatRate>().SingleOrDefault(x => x.Id == id);
      }
    }

    public IEnumerable<VatRate> GetAll(int? countryId)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<VatRate>().ToList();
      }
    }
  }
}

namespace PrilaDex.Handel.Core.Interfaces.Repositories.Contractors
{
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.HandelBusinessLayer.Entities;

  public partial interface IContractorRepository
  {
    Contractor GetContractor(int id);
  }

  public partial interface IContractorPostOfficeAddressesRepository
  {
    bool DoesContractorHasMoreThanOneAddress(int contractorId);
  }

  public partial class ContractorRepository : IContractorRepository
  {
    public Contractor GetContractor(int id)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<Contractor>().SingleOrDefault(x => x.Id == id);
      }
    }
  }

  public partial class ContractorPostOfficeAddressesRepository : IContractorPostOfficeAddressesRepository
  {
    public bool DoesContractorHasMoreThanOneAddress(int contractorId)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<ContractorPostOfficeAddress>().Count(x => x.ContractorId == contractorId) > 1;
      }
    }
  }
}

namespace PrilaDex.Users.Interfaces.Services
{
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities;
  using PrilaDex.Users.Interfaces.DTO;

  /// <summary>Uprawnienia użytkowników do operacji (zbiór UserPermission bazy firmy), o ile licencja przyznaje ich funkcjonalność.</summary>
  public partial class PermissionsManager : IPermissionsManager
  {
    public PermissionsManager(ILoginService loginService)
    {
      LoginService = loginService;
    }

    public ILoginService LoginService { get; }

    public bool VerifyAccess(User user, string[] operations)
    {
      if (user == null)
      {
        return false;
      }

      using (var ctxt = new WorkingContext())
      {
        var granted = ctxt.DbContext.Set<UserPermission>().Where(x => x.UserId == user.Id).Select(x => x.Operation).ToList();
        return operations.All(o => granted.Contains(o) && Lorvomex.Common.Licencing.FOnlineLicencing.IsOperationLicenced(o));
      }
    }
  }

  public static partial class PermissionsManagerExtensions
  {
    /// <summary>Uprawnienie zalogowanego użytkownika do operacji.</summary>
    public static bool VerifyAccess(this IPermissionsManager permissionsManager, string[] operations)
    {
      return permissionsManager.VerifyAccess((permissionsManager as PermissionsManager)?.LoginService.CurrentUser, operations);
    }
  }
}
