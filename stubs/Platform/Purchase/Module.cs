// Stand-in for the Forte platform's Prism module base (Lorvomex.Common.PrismLayer.PrismBaseModule); its Unity registration
// helpers (side bars, command plugins) are in stubs/Platform/Cloud/ModuleHelpers.cs.
namespace Lorvomex.Common.PrismLayer
{
  using Prism.Ioc;
  using Prism.Modularity;
  using Unity;

  public partial class PrismBaseModule : IModule
  {
    public PrismBaseModule(IUnityContainer container)
    {
      Container = container;
    }

    protected IUnityContainer Container { get; }

    public virtual void RegisterTypes(IContainerRegistry containerRegistry)
    {
    }

    public virtual void OnInitialized(IContainerProvider containerProvider)
    {
    }
  }
}
