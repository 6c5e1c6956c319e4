// Stand-in for the product's sibling assembly Lorvomex.Business.Cloud.Interfaces (not in the repository): the rows of
// the KSeF and SOD card indexes, their repositories and the metadata load parameters of the two lists.
namespace Lorvomex.Business.Cloud.Interfaces.DTO
{
  using System;

  public partial class KSeFCardIndexDTO
  {
    public Guid Guid { get; set; }

    public DateTime? IssueDateKSeF { get; set; }

    public string DocumentNumberKSeF { get; set; }

    public string StatusKSeF { get; set; }

    public string InvoiceBoundType { get; set; }

    public string SchemaVersion { get; set; }
  }

  public partial class SodCloudCardIndexDTO
  {
    public Guid IdDokumentu { get; set; }
  }
}

namespace Lorvomex.Business.Cloud.Interfaces.Repositories
{
  using System.Collections.Generic;
  using Lorvomex.Business.Cloud.Interfaces.DTO;

  public partial interface IKSeFCardIndexRepository
  {
    IList<KSeFCardIndexDTO> GetRows();
  }

  public partial interface ISodCloudCardIndexRepository
  {
    IList<SodCloudCardIndexDTO> GetRows();
  }
}

namespace Lorvomex.Business.Cloud.Interfaces.Metadata.DTO
{
  using System;

  public enum KSeFPeriodType
  {
    Month,
    Period,
    LastDays
  }

  public enum SodCloudPeriodType
  {
    Month,
    Period,
    LastDays
  }

  public partial class MetadataValue<T>
  {
    public T Value { get; set; }

    public T GetValue()
    {
      return Value;
    }
  }

  public partial class KSeFLoadParameters
  {
    public MetadataValue<KSeFPeriodType> PeriodType { get; } = new MetadataValue<KSeFPeriodType>();

    public MetadataValue<int?> LastDays { get; } = new MetadataValue<int?>();

    public MetadataValue<DateTime?> PeriodFrom { get; } = new MetadataValue<DateTime?>();

    public MetadataValue<DateTime?> PeriodTo { get; } = new MetadataValue<DateTime?>();

    public MetadataValue<DateTime?> Period { get; } = new MetadataValue<DateTime?>();

    public string Xml { get; set; }
  }

  public partial class SodCloudLoadParameters
  {
    public MetadataValue<SodCloudPeriodType> PeriodType { get; } = new MetadataValue<SodCloudPeriodType>();

    public MetadataValue<int?> LastDays { get; } = new MetadataValue<int?>();

    public MetadataValue<DateTime?> PeriodFrom { get; } = new MetadataValue<DateTime?>();

    public MetadataValue<DateTime?> PeriodTo { get; } = new MetadataValue<DateTime?>();

    public MetadataValue<DateTime?> Period { get; } = new MetadataValue<DateTime?>();

    public string Xml { get; set; }
  }
}
