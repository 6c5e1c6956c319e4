// Stand-in for the trade platform's document types and purchase repositories (PrilaDex.Handel.Interfaces.Services,
// PrilaDex.Handel.Dal.Repositories): the document types are read from the company database's table TypyDokumentow
// (Id, Nazwa, Kod, TypBazowy, Typ, Aktywny); the kinds and catalogs repositories hold what the side bars ask.
namespace PrilaDex.Handel.Interfaces.DTO
{
  using PrilaDex.HandelBusinessLayer.Enums;

  public partial class DocumentTypeDTO
  {
    public int Id { get; set; }

    public string Name { get; set; }

    public string Code { get; set; }

    public DocumentBaseTypeEnum BaseType { get; set; }

    public DocumentTypeEnum Type { get; set; }

    public bool Active { get; set; }

    public override string ToString()
    {
      return Name + " (" + Code + ")";
    }
  }
}

namespace PrilaDex.Handel.Interfaces.Services
{
  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Linq;
  using Lorvomex.Common.Company;
  using PrilaDex.Handel.Interfaces.DTO;
  using PrilaDex.HandelBusinessLayer.Enums;

  public partial interface IDocumentTypeRepository
  {
    IEnumerable<DocumentTypeDTO> GetAll();
  }

  public partial class DocumentTypeRepository : IDocumentTypeRepository
  {
    public IEnumerable<DocumentTypeDTO> GetAll()
    {
      return CompanyDatabase.Current.Table("TypyDokumentow").Rows.Cast<DataRow>().Select(r => new DocumentTypeDTO
      {
        Id = Convert.ToInt32(r["Id"]),
        Name = (string)r["Nazwa"],
        Code = (string)r["Kod"],
        BaseType = (DocumentBaseTypeEnum)Convert.ToInt16(r["TypBazowy"]),
        Type = (DocumentTypeEnum)Convert.ToInt16(r["Typ"]),
        Active = Convert.ToBoolean(r["Aktywny"])
      }).ToList();
    }
  }
}

namespace PrilaDex.Handel.Dal.Repositories
{
  using PrilaDex.Common.Interfaces.CardIndex;
  using PrilaDex.Forte.Handel.Purchase.Interfaces.DTO;
  using PrilaDex.Handel.BusinessLayer.Entities.Documents;

  public partial class PurchaseDocumentKindsRepository : ICardIndexKindRepository<PurchaseDocumentKind>
  {
  }

  public partial class PurchaseDocumentRepository : IRepositoryWithCatalogs<PurchaseCardIndexDTO>
  {
  }

  public partial class PurchaseDocumentCatalogsRepository : ICardIndexCatalogRepository<PurchaseCardIndexDTO>
  {
  }
}
