// Stand-in for the Forte platform's application information (PrilaDex.App.Interfaces.IApplicationInfo): the module code
// the application runs as (its product line: TALSAZO Handel, FKF Finanse i Księgowość, H50 Sage 50c) and its name.
namespace PrilaDex.App.Interfaces
{
  using System.Collections.Generic;

  public partial interface IApplicationInfo
  {
    string ModuleCode { get; }

    string ProductNameWithLine { get; }
  }

  public partial class ApplicationInfo : IApplicationInfo
  {
    private static readonly Dictionary<string, string> ProductNames = new Dictionary<string, string>
    {
      { "TALSAZO", "Forte Handel" },
      { "FKF", "Forte Finanse i Księgowość" },
      { "H50", "Sage 50c" }
    };

    public ApplicationInfo(string moduleCode)
    {
      ModuleCode = moduleCode;
    }

    public string ModuleCode { get; }

    public string ProductNameWithLine => ProductNames.TryGetValue(ModuleCode ?? string.Empty, out var name) ? name : ModuleCode;
  }
}
