// Stand-in for the Forte platform's registered-module contracts (Lorvomex.Common.Defs: IRegisteredModule,
// IRegisteredModule2, IRegisteredModuleVersion, RegisteredModuleState).
namespace Lorvomex.Common.Defs
{
  using System;
  using System.Collections.Generic;

  public enum RegisteredModuleState
  {
    Deactivated
  }

  public partial interface IRegisteredModuleVersion
  {
  }

  public partial interface IRegisteredModule
  {
    IIdentifier Id { get; }

    string Code { get; }

    string Name { get; }
  }

  public partial interface IRegisteredModule2 : IRegisteredModule
  {
    Version BinariesVersion { get; }

    Version Version { get; }

    RegisteredModuleState State { get; }

    IList<IRegisteredModuleVersion> RegisteredModuleVersions { get; }

    Version SystemVersion { get; }

    string ReadableSystemVersion { get; }

    string ReadableVersion { get; }

    Version PreviousVersion { get; }

    void CopyFrom(object source);
  }
}
