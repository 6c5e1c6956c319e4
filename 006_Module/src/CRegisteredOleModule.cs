/*
 * Holds a module's identity (id, code, name) and binaries version so it can be passed to a
 * registered-modules service. The other interface members return fixed values: State is
 * Deactivated, RegisteredModuleVersions is an empty list, SystemVersion and PreviousVersion are a
 * default Version, and the readable versions are empty strings. Instances are built either from
 * explicit values or by copying another registered module.
 */
namespace PrilaDex.Forte.HM.Module;

using System;
using System.Collections.Generic;
using Lorvomex.Common.Defs;

public class CRegisteredOleModule : IRegisteredModule2
{
  public CRegisteredOleModule()
  {
  }

  public CRegisteredOleModule(IRegisteredModule srcVer)
  {
    CopyFrom(srcVer);
  }

  public CRegisteredOleModule(Guid id, 
                              string code, 
                              string name,
                              Version version)
  {
    // The raw Guid is wrapped in a CIdentifier because Id is typed as IIdentifier.
    Id = new CIdentifier(id);
    Code = code;
    Name = name;
    BinariesVersion = version;
  }

  public IIdentifier Id
  {
    get;
    set;
  }

  public string Code
  {
    get;
    set;
  }

  public string Name
  {
    get;
    set;
  }

  public Version BinariesVersion
  {
    get;
    set;
  }

  /// <summary>
  /// Version is an alias of BinariesVersion, so reading or writing either one uses the same value.
  /// </summary>
  public Version Version
  {
    get
    {
      return BinariesVersion;
    }
    set
    {
      BinariesVersion = value;
    }
  }

  public RegisteredModuleState State
  {
    get
    {
      return RegisteredModuleState.Deactivated;
    }
    set
    {
      throw new NotImplementedException();
    }
  }

  public IList<IRegisteredModuleVersion> RegisteredModuleVersions
  {
    get
    {
      // Each read builds a new empty list, so items added to the returned list are not kept.
      return new List<IRegisteredModuleVersion>();
    }
  }

  public Version SystemVersion
  {
    get
    {
      return new Version();
    }
    set
    {
      throw new NotImplementedException();
    }
  }

  public string ReadableSystemVersion
  {
    get
    {
      return "";
    }
  }

  public string ReadableVersion
  {
    get
    {
      return "";
    }
  }

  public Version PreviousVersion
  {
    get
    {
      return new Version();
    }
    set
    {
      throw new NotImplementedException();
    }
  }

  public void CopyFrom(object source)
  {
    // Identity comes from any IRegisteredModule. BinariesVersion is copied only when the source
    // also implements IRegisteredModule2; otherwise the current version stays unchanged. A null
    // source, or one implementing neither interface, changes nothing.
    if (source is IRegisteredModule srcReg)
    {
      Id = srcReg.Id;
      Code = srcReg.Code;
      Name = srcReg.Name;
    }

    if (source is IRegisteredModule2 srcVer)
    {
      BinariesVersion = srcVer.BinariesVersion;
    }
  }
}
