// Stand-in for the Forte administration application's module controller hooks that the CMN module overrides
// (Lorvomex.Common.Defs: IModuleController, CModule.Controller_StartModule / Controller_StopModule), and for the platform's
// documents repository module, a host module that CMN names as a dependency (PrilaDex.Modules.Documents).
namespace Lorvomex.Common.Defs
{
  /// <summary>Sterownik modułu w aplikacji (uruchamia i zatrzymuje moduł po otwarciu / zamknięciu firmy).</summary>
  public partial interface IModuleController
  {
  }

  public partial class CModule
  {
    protected virtual IResult Controller_StartModule(IModuleController controller)
    {
      return new CResult("Uruchomienie modułu " + ModuleCode);
    }

    protected virtual IResult Controller_StopModule(IModuleController controller)
    {
      return new CResult("Zatrzymanie modułu " + ModuleCode);
    }
  }
}

namespace PrilaDex.Modules.Documents
{
  /// <summary>Moduł repozytorium dokumentów platformy (moduł hosta, instalowany przez aplikację administracyjną przed modułami).</summary>
  public static partial class DocumentsRepositoryModule
  {
    public const string UniqueId = "{4065FE2E-D206-4978-BBC9-B199FE0004CA}";
  }
}

namespace PrilaDex.Modules.DocumentsRepository { internal static class NamespaceMarker { } }
