// Stand-in for the trade platform's document printing (PrilaDex.Handel.ApplicationLayer.Services.Reports and
// .ViewModels(.Reports)): the report data source base that fills a document's print object (company, additional fields,
// positions), the generator of print objects (a document object and its position objects, each with the additional
// fields as extra members), the report templates kept per document type, and the print / design window models. The
// DevExpress report renderer and designer are not rebuilt: the print model hands the data source to the host.
namespace PrilaDex.Handel.ApplicationLayer.Interfaces.Reports
{
  using System;
  using System.Collections.Generic;
  using System.Dynamic;
  using System.Linq;
  using PrilaDex.Common.Application;

  /// <summary>Pole dodatkowe dokumentu lub pozycji dostępne na wydruku.</summary>
  public partial class DynamicProperty
  {
    public Guid ClasificationGuid { get; set; }
    public string Name { get; set; }
    public string TypeName { get; set; }
  }

  public partial interface IDynamicColumnService
  {
    List<DynamicProperty> GetColumns(Guid definitionClasificationGuid);
  }

  public partial class DynamicColumnService : IDynamicColumnService
  {
    public List<DynamicProperty> GetColumns(Guid definitionClasificationGuid)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<DynamicProperty>().Where(x => x.ClasificationGuid == definitionClasificationGuid).ToList();
      }
    }
  }

  /// <summary>Obiekt wydruku: obiekt bazowy (DTO) z polami dodatkowymi jako dodatkowymi składowymi.</summary>
  public partial class ReportObject : DynamicObject
  {
    public ReportObject(object baseObject)
    {
      BaseObject = baseObject;
    }

    public object BaseObject { get; }

    public Dictionary<string, object> Extra { get; } = new Dictionary<string, object>();

    public object this[string name]
    {
      get { return TryGetMember(name, out var value) ? value : null; }
      set { SetMember(name, value); }
    }

    public override bool TryGetMember(GetMemberBinder binder, out object result)
    {
      return TryGetMember(binder.Name, out result);
    }

    public override bool TrySetMember(SetMemberBinder binder, object value)
    {
      SetMember(binder.Name, value);
      return true;
    }

    private bool TryGetMember(string name, out object result)
    {
      var property = BaseObject.GetType().GetProperty(name);
      if (property != null)
      {
        result = property.GetValue(BaseObject);
        return true;
      }

      return Extra.TryGetValue(name, out result);
    }

    private void SetMember(string name, object value)
    {
      var property = BaseObject.GetType().GetProperty(name);
      if (property != null && property.CanWrite)
      {
        property.SetValue(BaseObject, value);
      }
      else
      {
        Extra[name] = value;
      }
    }
  }

  public partial interface IPrintReportObjectsGenerator<TDocument, TPosition>
  {
    object GetDocumentDataSource(List<DynamicProperty> documentProperties, List<DynamicProperty> positionProperties, Action<dynamic> assignDocumentData, Action<dynamic> assignPositionsData, int positionCount);
  }

  /// <summary>Tworzy obiekt dokumentu i obiekty pozycji wydruku, wypełnia je i zwraca listę z dokumentem (źródło raportu).</summary>
  public partial class PrintReportObjectsGenerator<TDocument, TPosition> : IPrintReportObjectsGenerator<TDocument, TPosition>
    where TDocument : new()
    where TPosition : new()
  {
    public object GetDocumentDataSource(List<DynamicProperty> documentProperties, List<DynamicProperty> positionProperties, Action<dynamic> assignDocumentData, Action<dynamic> assignPositionsData, int positionCount)
    {
      var document = new ReportObject(new TDocument());
      documentProperties.ForEach(x => document[x.Name] = null);
      var positions = Enumerable.Range(0, positionCount).Select(_ => new ReportObject(new TPosition())).ToList();
      positions.ForEach(p => positionProperties.ForEach(x => p[x.Name] = null));
      document.Extra["Positions"] = positions;
      assignDocumentData(document);
      assignPositionsData(positions);
      return new List<object> { document };
    }
  }
}

namespace PrilaDex.Handel.Dal
{
  public partial interface ITradeDbContextFactory
  {
    TradeDbContext Create();
  }

  public partial class TradeDbContextFactory : ITradeDbContextFactory
  {
    public TradeDbContext Create()
    {
      return new TradeDbContext();
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.Services.Reports
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Company.Interfaces.DTO;
  using PrilaDex.Company.Interfaces.Services;
  using PrilaDex.Handel.ApplicationLayer.Interfaces.Reports;
  using PrilaDex.Handel.BusinessLayer.DTO.Report;
  using PrilaDex.Handel.Dal;
  using PrilaDex.Handel.Interfaces.Repositories;
  using PrilaDex.Handel.Interfaces.Repositories.WorkParameters;

  /// <summary>Wspólna część źródeł danych wydruków dokumentów: pola dodatkowe, dane firmy, pozycje.</summary>
  public abstract partial class DocumentDataSourceService
  {
    private readonly IDynamicColumnService dynamicColumnService;
    private readonly ICompanyDataService companyDataService;
    private readonly IAdditionalFieldsRepository additionalFieldsRepository;

    protected DocumentDataSourceService(IDynamicColumnService dynamicColumnService, ICompanyDataService companyDataService, IAdditionalFieldsRepository additionalFieldsRepository, ITradeDbContextFactory tradeDbContextFactory, IWorkParametersRepository workParametersRepository)
    {
      this.dynamicColumnService = dynamicColumnService;
      this.companyDataService = companyDataService;
      this.additionalFieldsRepository = additionalFieldsRepository;
    }

    /// <summary>Wersja programu drukująca dokument (pole wydruku "Wersja").</summary>
    public string ProductVersion { get; private set; }

    protected abstract string DocPositionsClasificationDefinitionGuid { get; }

    protected abstract string DocDefinitionGuid { get; }

    protected virtual string CustomPositionTableSchema => "dbo";

    protected virtual string CustomPositionTableParentIdSchema => "DocumentId";

    protected List<DynamicProperty> GetDocumentDynamicProperties()
    {
      return dynamicColumnService.GetColumns(Guid.Parse(DocDefinitionGuid));
    }

    protected List<DynamicProperty> GetPositionDynamicProperties()
    {
      return dynamicColumnService.GetColumns(Guid.Parse(DocPositionsClasificationDefinitionGuid));
    }

    protected void AssignCompanyData(dynamic documentExtendedInstance)
    {
      var company = companyDataService.GetFullCompanyData().FirstOrDefault() ?? new FullCompanyData();
      documentExtendedInstance.Company = new CompanyDtoForReport
      {
        Name = company.Name,
        Nip = company.Nip,
        City = company.Address?.City,
        PostalCode = company.Address?.PostCode,
        Street = company.Address?.Street,
        HouseNo = company.Address?.HouseNo,
        ApartmentNo = company.Address?.ApartmentNo
      };
    }

    protected string GetProductVersion()
    {
      return ProductVersion = typeof(DocumentDataSourceService).Assembly.GetName().Version.ToString();
    }

    /// <summary>Pola dodatkowe dokumentu jako składowe obiektu wydruku.</summary>
    protected void AssignDataToDocumentExtended(object dataSourceService, dynamic documentExtendedInstance, Dictionary<string, object> values)
    {
      var document = (ReportObject)documentExtendedInstance;
      foreach (var item in values)
      {
        document[item.Key] = item.Value;
      }
    }

    /// <summary>Dane pozycji i ich pola dodatkowe w obiektach pozycji wydruku (w kolejności pozycji).</summary>
    protected void AssignDataToPositionProperties(object dataSourceService, dynamic positionExtendedListInstance, Guid clasificationGuid, List<PositionDtoForReport> positions, int? documentId)
    {
      var targets = (IList<ReportObject>)positionExtendedListInstance;
      for (var i = 0; i < targets.Count && i < positions.Count; i++)
      {
        foreach (var property in typeof(PositionDtoForReport).GetProperties())
        {
          targets[i][property.Name] = property.GetValue(positions[i]);
        }

        if (documentId != null && positions[i].Id != null)
        {
          foreach (var item in additionalFieldsRepository.GetPositionFieldsValues(clasificationGuid, documentId.Value, positions[i].Id.Value))
          {
            targets[i][item.Key] = item.Value;
          }
        }
      }
    }
  }
}

namespace PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates
{
  /// <summary>Szablon wydruku dokumentu (układ raportu .repx).</summary>
  public partial class DocumentReportTemplate
  {
    public int Id { get; set; }
    public string Name { get; set; }
    public ReportTemplateDocumentType DocumentType { get; set; }
    public string Layout { get; set; }
  }
}

namespace PrilaDex.Handel.Interfaces.Providers
{
  using System;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using PrilaDex.Common.Interfaces.CardIndex;

  /// <summary>Funkcje kartotek włączone w programie (KSeF, nowe formularze, widoki kartotek, projektowanie szablonów wydruków).</summary>
  public partial interface IHMFCardIndexFeaturesSwitch : ICardIndexFeaturesSwitch
  {
    bool IsKSefIntegrationAvailable { get; }

    bool IsReportDesignerEnabled { get; }
  }

  /// <summary>Przełączniki funkcji kartotek z konfiguracji firmy (tabela KonfiguracjaFirmy: Klucz, Wartosc).</summary>
  public partial class HMFCardIndexFeaturesSwitch : IHMFCardIndexFeaturesSwitch, ICardIndexViewSelector
  {
    public bool NewFormsCardIndexAvailable => Setting("NoweFormularzeKartotek") == "true";

    public bool IsKSefIntegrationAvailable => Setting("IntegracjaKSeF") == "true";

    public bool IsReportDesignerEnabled => true;

    public CardIndexViewVisibility GetViewVisibility(string cardIndexName)
    {
      return Enum.TryParse(Setting("WidokKartoteki." + cardIndexName), true, out CardIndexViewVisibility visibility)
        ? visibility
        : CardIndexViewVisibility.Hidden;
    }

    private static string Setting(string key)
    {
      var row = CompanyDatabase.Current.Table("KonfiguracjaFirmy").Rows.Cast<DataRow>()
        .FirstOrDefault(r => string.Equals(r["Klucz"] as string, key, StringComparison.OrdinalIgnoreCase));
      return (row?["Wartosc"] as string)?.Trim().ToLowerInvariant();
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Services.Reports
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.Common.Application;
  using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;

  public partial interface IReportTemplateService
  {
    List<DocumentReportTemplate> GetTemplates(ReportTemplateDocumentType documentType);

    void SaveTemplate(DocumentReportTemplate template);
  }

  public partial class ReportTemplateService : IReportTemplateService
  {
    public List<DocumentReportTemplate> GetTemplates(ReportTemplateDocumentType documentType)
    {
      using (var ctxt = new WorkingContext())
      {
        return ctxt.DbContext.Set<DocumentReportTemplate>().Where(x => x.DocumentType == documentType).OrderBy(x => x.Name).ToList();
      }
    }

    public void SaveTemplate(DocumentReportTemplate template)
    {
      using (var ctxt = new WorkingContext())
      {
        var templates = ctxt.DbContext.Set<DocumentReportTemplate>();
        if (template.Id == 0)
        {
          template.Id = ctxt.DbContext.NextId<DocumentReportTemplate>(x => x.Id);
        }

        templates.RemoveAll(x => x.Id == template.Id);
        templates.Add(template);
      }
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.ViewModels
{
  using System.Collections.Generic;
  using System.Linq;
  using PrilaDex.App.Interfaces.Commands;
  using PrilaDex.Common.Interfaces;
  using PrilaDex.Common.Wpf.ViewModel;
  using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;
  using PrilaDex.Handel.Interfaces.Providers;
  using PrilaDex.Handel.Interfaces.Services.Reports;

  /// <summary>Projektowanie szablonów wydruku dokumentów danego typu (projektant raportów to widok hosta).</summary>
  public abstract partial class EditReportTemplateViewModel : ViewModelBase
  {
    private readonly IReportTemplateService reportTemplateService;
    private readonly IShowMessage showMessageService;
    private readonly IHMFCardIndexFeaturesSwitch featuresSwitch;

    protected EditReportTemplateViewModel(IReportTemplateService reportTemplateService, IEnumerable<ICommandPlugin<DocumentReportTemplate>> toolbarCommands, IShowMessage showMessageService, IHMFCardIndexFeaturesSwitch featuresSwitch)
    {
      this.reportTemplateService = reportTemplateService;
      this.showMessageService = showMessageService;
      this.featuresSwitch = featuresSwitch;
      ToolbarCommands = toolbarCommands?.ToList() ?? new List<ICommandPlugin<DocumentReportTemplate>>();
    }

    public List<ICommandPlugin<DocumentReportTemplate>> ToolbarCommands { get; }

    public List<DocumentReportTemplate> Templates => reportTemplateService.GetTemplates(ReportTemplateDocumentType);

    /// <summary>Źródło danych otwarte w projektancie.</summary>
    public object DesignerDataSource { get; private set; }

    protected abstract ReportTemplateDocumentType ReportTemplateDocumentType { get; }

    public abstract object GetReportDataSource();

    /// <summary>Otwiera projektant szablonu z pustym źródłem danych dokumentu.</summary>
    public bool OpenDesigner()
    {
      if (!featuresSwitch.IsReportDesignerEnabled)
      {
        showMessageService.ShowWarning("Projektowanie wydruków jest niedostępne.", null);
        return false;
      }

      DesignerDataSource = GetReportDataSource();
      return true;
    }

    public void SaveTemplate(string name, string layout)
    {
      reportTemplateService.SaveTemplate(new DocumentReportTemplate { Name = name, Layout = layout, DocumentType = ReportTemplateDocumentType });
    }
  }
}

namespace PrilaDex.Handel.ApplicationLayer.ViewModels.Reports
{
  using System.Collections.Generic;
  using PrilaDex.Common.Wpf.ViewModel;
  using PrilaDex.Handel.BusinessLayer.Entities.ReportTemplates;
  using PrilaDex.Handel.Interfaces.Services.Reports;

  /// <summary>Wydruk dokumentu wg wybranego szablonu (renderowanie raportu to widok hosta).</summary>
  public abstract partial class PrintReportInstanceViewModel : ViewModelBase
  {
    private readonly IReportTemplateService reportTemplateService;

    protected PrintReportInstanceViewModel(IReportTemplateService reportTemplateService)
    {
      this.reportTemplateService = reportTemplateService;
    }

    public int DocumentId { get; set; }

    public object AdditionalData { get; set; }

    public List<DocumentReportTemplate> Templates => reportTemplateService.GetTemplates(ReportTemplateDocumentType);

    public DocumentReportTemplate SelectedTemplate { get; set; }

    /// <summary>Źródło danych przekazane do wydruku.</summary>
    public object PrintedDataSource { get; private set; }

    protected abstract ReportTemplateDocumentType ReportTemplateDocumentType { get; }

    public virtual object GetReportDataSourceWithData()
    {
      return null;
    }

    public virtual bool IsValidTemplateChosen(object dataSource, string templateName)
    {
      return true;
    }

    public bool Print()
    {
      if (SelectedTemplate == null)
      {
        return false;
      }

      var dataSource = GetReportDataSourceWithData();
      if (!IsValidTemplateChosen(dataSource, SelectedTemplate.Name))
      {
        return false;
      }

      PrintedDataSource = dataSource;
      return true;
    }
  }
}
