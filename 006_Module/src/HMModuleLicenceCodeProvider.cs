/*
 * Exposes the fixed module code and a licence code that is read once, in the constructor, from the
 * registered IModuleLicenceProperties; later changes to those properties are not reflected.
 */
namespace PrilaDex.Forte.HM.Module;

using Handel.Interfaces;
using Unity;

public class HMModuleLicenceCodeProvider : IModuleLicenceCodeProvider
{
  private readonly IUnityContainer _container;
  private readonly string _moduleLicenceCode;
  public string ModuleCode => Constants.ModuleCode;

  public string ModuleLicenceCode => _moduleLicenceCode;

  public HMModuleLicenceCodeProvider(IUnityContainer container)
  {
    _container = container;
    var moduleLicenceProperties = _container.Resolve<IModuleLicenceProperties>();
    _moduleLicenceCode = moduleLicenceProperties.ModuleLicenceCode;
  }
}
