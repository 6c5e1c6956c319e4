// Stand-in for the Forte platform's metadata layer (PrilaDex.Common.Metadata.*, PrilaDex.App.Interfaces.Lists), which the
// cloud load-parameter UI services take in their constructors: the contracts only (no caller reaches their members).
namespace PrilaDex.App.Interfaces.Lists
{
  public partial interface IPopupUIService
  {
  }
}

namespace PrilaDex.Common.Metadata.API.Models.Actions.Client
{
  public partial interface IServiceFactory
  {
  }
}

namespace PrilaDex.Common.Metadata.API.Services
{
  public partial interface IDataMetadataService
  {
  }

  public partial interface IMetadataDTOFactory
  {
    T Create<T>(string name, bool withDefaultValues);
  }
}

namespace PrilaDex.Common.Metadata.ApplicationLayer.Server.Repositories
{
  public partial interface IUIMetadataRepository
  {
  }
}
