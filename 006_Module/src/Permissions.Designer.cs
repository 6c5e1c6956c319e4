namespace PrilaDex.Forte.HM.Module;

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
[DebuggerNonUserCode]
internal class Permissions
{
  private static ResourceManager resourceMan;

  private static CultureInfo resourceCulture;

  internal Permissions()
  {
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static ResourceManager ResourceManager
  {
    get
    {
      if (resourceMan == null)
      {
        resourceMan = new ResourceManager("PrilaDex.Forte.HM.Module.Permissions", typeof(Permissions).Assembly);
      }

      return resourceMan;
    }
  }

  [EditorBrowsable(EditorBrowsableState.Advanced)]
  internal static CultureInfo Culture
  {
    get
    {
      return resourceCulture;
    }
    set
    {
      resourceCulture = value;
    }
  }

  internal static string TALSAZOOperations
  {
    get
    {
      return ResourceManager.GetString("TALSAZOOperations", resourceCulture);
    }
  }
}
