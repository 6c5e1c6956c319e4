// Stand-in for the Forte shell's module services (PrilaDex.Common.Interfaces / .Application / .Tools, PrilaDex.Handel.Interfaces,
// PrilaDex.App.Interfaces, PrilaDex.Administration.Interfaces): the module container that the host calls PostInitialize on,
// the runtime context (no OLE automation here), the registration helpers and the add-company configuration.
namespace PrilaDex.Common.Interfaces
{
  using System.Collections.Generic;

  public partial interface IModulesContainer
  {
    void Register(object module);
  }

  public partial interface IDeinitializableModule
  {
    void Deinitialize();
  }

  public partial interface IPostInitializableModule
  {
    void PostInitialize();
  }

  public partial interface ILicenceRegisteringModule
  {
    void RegisterLicence();
  }

  public partial interface IRuntimeContext
  {
    bool IsOleAutomationMode { get; }

    bool IsOleAutomationLightMode { get; }

    string ModuleLicenceCode { get; }
  }

  public partial interface ILicencesAdminApp
  {
    bool IsAdministrationApp { get; }
  }

  public partial interface IRegisteredModulesProvider
  {
  }

  public partial interface IFilesService
  {
  }

  /// <summary>Moduły zarejestrowane przez siebie w kontenerze; host woła na nich PostInitialize po inicjalizacji.</summary>
  public partial class ModulesContainer : IModulesContainer
  {
    private readonly List<object> modules = new List<object>();

    public IReadOnlyList<object> Modules => modules;

    public void Register(object module)
    {
      if (module != null && !modules.Contains(module))
      {
        modules.Add(module);
      }
    }
  }

  /// <summary>Kontekst uruchomienia: aplikacja okienkowa, nie automatyzacja OLE.</summary>
  public partial class RuntimeContext : IRuntimeContext
  {
    public bool IsOleAutomationMode { get; set; }

    public bool IsOleAutomationLightMode { get; set; }

    public string ModuleLicenceCode { get; set; }
  }

  public partial class LicencesAdminApp : ILicencesAdminApp
  {
    public bool IsAdministrationApp { get; set; }
  }

  public partial class RegisteredModulesProvider : IRegisteredModulesProvider
  {
  }
}

namespace PrilaDex.Common.Interfaces.Attributes
{
  using System;

  [AttributeUsage(AttributeTargets.Class)]
  public partial class PriorityAttribute : Attribute
  {
    public PriorityAttribute(int priority)
    {
      Priority = priority;
    }

    public int Priority { get; }
  }
}

namespace PrilaDex.Common.Application
{
  using System;
  using Unity;

  public static partial class CommonRegistration
  {
    private static readonly object registrationLock = new object();

    public static bool ThreadSafeIsRegistered<T>(IUnityContainer container)
    {
      lock (registrationLock)
      {
        return container.IsRegistered<T>();
      }
    }
  }

  /// <summary>Zakres inicjalizacji modułu: na czas zakresu <see cref="Current"/> wskazuje inicjalizowany moduł.</summary>
  public partial class ModuleInitializeScope : IDisposable
  {
    private readonly object previous;

    public ModuleInitializeScope(object module)
    {
      previous = Current;
      Current = module;
    }

    public static object Current { get; private set; }

    public void Dispose()
    {
      Current = previous;
    }
  }
}

namespace PrilaDex.Common.Business.Interfaces.RemoteAssist
{
  public partial interface IRemoteAssistProvider
  {
  }
}

namespace PrilaDex.Common.Business.Infrastructure.RemoteAssist
{
  using PrilaDex.Common.Business.Interfaces.RemoteAssist;

  public partial class RemoteAssistProvider : IRemoteAssistProvider
  {
  }
}

namespace PrilaDex.Common.Tools
{
  using PrilaDex.Common.Interfaces;

  public partial class FilesService : IFilesService
  {
  }
}

namespace PrilaDex.Handel.Interfaces
{
  public partial interface IModuleLicenceCodeProvider
  {
    string ModuleCode { get; }

    string ModuleLicenceCode { get; }
  }
}

namespace PrilaDex.App.Interfaces
{
  public partial interface IShellNavigator
  {
  }

  public partial interface IApplicationInfo
  {
  }

}

namespace PrilaDex.Administration.Interfaces
{
  using System.Collections.Generic;

  public enum OperationType
  {
    COM
  }

  public partial interface IAddCompanyConfiguration
  {
    IList<OperationType> AddCompanyAvailableOperations { get; }

    bool CompanyLicencedOptionVisible { get; set; }
  }

  /// <summary>Konfiguracja okna dodawania firmy: dostępne operacje i widoczność opcji firmy licencjonowanej.</summary>
  public partial class AddCompanyConfiguration : IAddCompanyConfiguration
  {
    public IList<OperationType> AddCompanyAvailableOperations { get; } = new List<OperationType> { OperationType.COM };

    public bool CompanyLicencedOptionVisible { get; set; } = true;
  }
}
